/*
 * Builds the rows of the special-number trend chart for one chart choice from a list of draws and
 * stores them in the shared App.AllSeeProject.AnalyDataDic entry for that choice. StartAnaly takes
 * the last number of each draw as the special number and sorts it seven ways: colour, size,
 * odd/even, tail size, tail odd/even, digit-sum size and digit-sum odd/even. For each way, it
 * passes the class index and the previous row of that category's history to
 * AnalyHelper.SetMissList, which returns both the next history row and the cell shown for the
 * draw. After the draw rows come five forecast rows, either copied from the previously stored
 * result or built fresh, and then three summary rows computed from the seven histories.
 */
using zenleNo.Classs;
using zenleNo.LHC.Classs;
using zenleNo.LHC.Enums;
using static zalvaVia.App;
using zalvaVia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace elvaDex.ChartAllSee.LHC
{
    /// <summary>
    /// 特碼走勢頁面-分析數據
    /// </summary>
    internal class TeSeeAnaly
    {
        /// <summary>
        /// 開始 分析
        /// </summary>
        /// <param name="waitData"></param>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            // Colour groups are matched as two-digit, zero-padded strings, so a number must be
            // padded the same way before lookup, as the loop does.
            List<string> red = new List<string>() { "01", "02", "07", "08", "12", "13", "18", "19", "23", "24", "29", "30", "34", "35", "40", "45", "46" };
            List<string> blue = new List<string>() { "03", "04", "09", "10", "14", "15", "20", "25", "26", "31", "36", "37", "41", "42", "47", "48" };
            List<string> green = new List<string>() { "05", "06", "11", "16", "17", "21", "22", "27", "28", "32", "33", "38", "39", "43", "44", "49" };
            // Label lists passed to SetMissList, matching the widths of the seed rows below: three
            // entries for colour, two for each binary category.
            List<string> sizeStyle = new List<string> { "A", "B", "C" };
            List<string> colorStyle = new List<string> { "A", "B" };
            List<string> oddStyle = new List<string> { "A", "B" };

            List<CFitsAnaly> analyDatas = new List<CFitsAnaly>();
            CFitsAnaly resultItem = new CFitsAnaly();
            // Each history starts with one all-zero row so that the first draw has a previous row
            // to pass to SetMissList; these seed rows are removed after the loop.
            List<int[]> numberColor = new List<int[]> { new int[3] };
            List<int[]> sizeColor = new List<int[]> { new int[2] };
            List<int[]> singleDoubleColor = new List<int[]> { new int[2] };
            List<int[]> tailBigSmallColor = new List<int[]> { new int[2] };
            List<int[]> tailSingleDoubleColor = new List<int[]> { new int[2] };
            List<int[]> sumBigSmallColor = new List<int[]> { new int[2] };
            List<int[]> sumSingleDoubleColor = new List<int[]> { new int[2] };
            int[] footValue = new int[] { };
            ChartBindData suggestResult = new ChartBindData();

            foreach (var item in waitData)
            {
                resultItem = new CFitsAnaly();
                // GetFormatLottery with 7 and false formats the draw for the number column, and
                // NmuberSum is then set to the special number, zero-padded to two digits.
                resultItem.LottNumb = AnalyHelper.GetFormatLottery(item, 7, false);
                resultItem.LottNumb.NmuberSum = item.LottNumb.Last().ToString().PadLeft(2, '0');
                // The special number is the draw's last number; for example, 7 becomes "07" before
                // the colour lookup, and 23 maps to red, index 0.
                var _codeColorValue = this.GetoldCodeColor(item.LottNumb.Last().ToString().PadLeft(2, '0'), red, blue, green);
                // SetMissList gets a copy of the previous history row (via ToArray) and the
                // current class index, returns the next row, and hands back the display cell
                // through suggestResult; every category below repeats this pattern.
                footValue = AnalyHelper.SetMissList(sizeStyle, numberColor.Last().ToArray(), _codeColorValue, out suggestResult);
                numberColor.Add(footValue);

                resultItem.CodeColor = suggestResult;

                //特別號碼值
                _codeColorValue = item.LottNumb.Last() >= 25 ? 0 : 1;
                // Size uses index 0 when the special number is 25 or more and 1 otherwise, so 23
                // lands in slot 1 of the two-slot row.
                footValue = AnalyHelper.SetMissList(colorStyle, sizeColor.Last().ToArray(), _codeColorValue, out suggestResult);
                sizeColor.Add(footValue);

                resultItem.CodeSize = suggestResult;

                // Odd numbers take index 0 and even numbers 1; 23 gives 0.
                _codeColorValue = item.LottNumb.Last() % 2 == 1 ? 0 : 1;
                footValue = AnalyHelper.SetMissList(oddStyle, singleDoubleColor.Last().ToArray(), _codeColorValue, out suggestResult);
                singleDoubleColor.Add(footValue);

                resultItem.CodeSingleDouble = suggestResult;

                //尾數特別號碼值
                _codeColorValue = (int.Parse(item.LottNumb.Last().ToString().Last().ToString())) >= 5 ? 0 : 1;
                // The tail is the last decimal character of the special number, with index 0 for
                // tails 5 to 9 and 1 for tails 0 to 4; 23 has tail 3 and gives 1. Parsing single
                // characters assumes a non-negative number, since int.Parse throws on a minus
                // sign.
                footValue = AnalyHelper.SetMissList(colorStyle, tailBigSmallColor.Last().ToArray(), _codeColorValue, out suggestResult);
                tailBigSmallColor.Add(footValue);

                resultItem.TailSize = suggestResult;

                // Tail odd/even follows the same rule of 0 for odd; tail 3 gives 0.
                _codeColorValue = (int.Parse(item.LottNumb.Last().ToString().Last().ToString()) % 2 == 1) ? 0 : 1;
                footValue = AnalyHelper.SetMissList(oddStyle, tailSingleDoubleColor.Last().ToArray(), _codeColorValue, out suggestResult);
                tailSingleDoubleColor.Add(footValue);

                resultItem.TailSingleDouble = suggestResult;

                //和特別號碼值
                _codeColorValue = item.LottNumb.Last().ToString().Select(k => int.Parse(k.ToString())).Sum() >= 7 ? 0 : 1;
                // The digit sum adds the decimal digits of the unpadded number and gives 0 when
                // the sum is 7 or more; 23 sums to 5 and gives 1, while 7 sums to 7 and gives 0.
                footValue = AnalyHelper.SetMissList(colorStyle, sumBigSmallColor.Last().ToArray(), _codeColorValue, out suggestResult);
                sumBigSmallColor.Add(footValue);
                resultItem.SumSize = suggestResult;

                // Digit-sum parity uses 0 for an odd sum; the sum 5 from 23 gives 0.
                _codeColorValue = (item.LottNumb.Last().ToString().Select(k => int.Parse(k.ToString())).Sum() % 2 == 1) ? 0 : 1;
                footValue = AnalyHelper.SetMissList(oddStyle, sumSingleDoubleColor.Last().ToArray(), _codeColorValue, out suggestResult);
                sumSingleDoubleColor.Add(footValue);

                resultItem.SumSingleDouble = suggestResult;

                analyDatas.Add(resultItem);
            }

            // Dropping the seed rows makes row i of each history match draw i; this is safe even
            // for an empty waitData, because each list still holds its seed.
            numberColor.RemoveAt(0);
            sizeColor.RemoveAt(0);
            singleDoubleColor.RemoveAt(0);
            tailBigSmallColor.RemoveAt(0);
            tailSingleDoubleColor.RemoveAt(0);
            sumBigSmallColor.RemoveAt(0);
            sumSingleDoubleColor.RemoveAt(0);

            // When this method built the stored list, its last eight rows are the five forecast
            // rows followed by the three summary rows, so indexes Count-8 through Count-4 pick the
            // five earlier forecast rows and skip the summaries. They are added as Clone copies
            // and are read before the stored list is cleared below.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                for (var k = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; k < (App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3); k++)
                {
                    analyDatas.Add((CFitsAnaly)(((CFitsAnaly)App.AllSeeProject.AnalyDataDic[eChoiceItem][k]).Clone()));
                }
            }
            else
            {
                // Fresh forecast rows: five labelled rows, each filled through ForecastFormat with
                // indexes 0 to 2 for colour and only 0 and 1 for the two-slot categories.
                List<string> showName = new List<string> { "一連", "二連", "三連和", "三連和", "五連和" };
                List<int> messItem = new List<int> { 0, 1, 2 };

                for (var k = 0; k < 5; k++)
                {
                    resultItem = new CFitsAnaly();
                    // The label wraps this row's showName entry in a fixed prefix and suffix, and
                    // IsMerge is set as on every row that is not a draw.
                    resultItem.LottNumb = new ChartLottNumber() { Nmuber = string.Format("近{0}◊", showName[k]), IsMerge = true };
                    resultItem.CodeColor = AnalyHelper.ForecastFormat(messItem, true);
                    resultItem.CodeSize = AnalyHelper.ForecastFormat(messItem.Take(2).ToList(), true);
                    resultItem.CodeSingleDouble = AnalyHelper.ForecastFormat(messItem.Take(2).ToList(), true);
                    resultItem.TailSize = AnalyHelper.ForecastFormat(messItem.Take(2).ToList(), true);
                    resultItem.TailSingleDouble = AnalyHelper.ForecastFormat(messItem.Take(2).ToList(), true);
                    resultItem.SumSize = AnalyHelper.ForecastFormat(messItem.Take(2).ToList(), true);
                    resultItem.SumSingleDouble = AnalyHelper.ForecastFormat(messItem.Take(2).ToList(), true);
                    analyDatas.Add(resultItem);
                }
            }

            // Three summary rows follow, each applying one AnalyHelper aggregate to all seven
            // histories and formatting it with SumDataFormat: GetIndexCount here, then
            // GetMaxConnect, then GetMaxMissing.
            resultItem = new CFitsAnaly();
            resultItem.LottNumb = new ChartLottNumber() { Nmuber = "展开指数", IsMerge = true };
            resultItem.CodeColor = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(numberColor));
            resultItem.CodeSize = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sizeColor));
            resultItem.CodeSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(singleDoubleColor));
            resultItem.TailSize = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(tailBigSmallColor));
            resultItem.TailSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(tailSingleDoubleColor));
            resultItem.SumSize = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumBigSmallColor));
            resultItem.SumSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumSingleDoubleColor));
            analyDatas.Add(resultItem);

            resultItem = new CFitsAnaly();
            resultItem.LottNumb = new ChartLottNumber() { Nmuber = "最大連碼", IsMerge = true };
            resultItem.CodeColor = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(numberColor));
            resultItem.CodeSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sizeColor));
            resultItem.CodeSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(singleDoubleColor));
            resultItem.TailSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(tailBigSmallColor));
            resultItem.TailSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(tailSingleDoubleColor));
            resultItem.SumSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumBigSmallColor));
            resultItem.SumSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumSingleDoubleColor));
            analyDatas.Add(resultItem);

            resultItem = new CFitsAnaly();
            resultItem.LottNumb = new ChartLottNumber() { Nmuber = "最大遺漏", IsMerge = true };
            resultItem.CodeColor = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(numberColor));
            resultItem.CodeSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sizeColor));
            resultItem.CodeSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(singleDoubleColor));
            resultItem.TailSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(tailBigSmallColor));
            resultItem.TailSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(tailSingleDoubleColor));
            resultItem.SumSize = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumBigSmallColor));
            resultItem.SumSingleDouble = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumSingleDoubleColor));
            analyDatas.Add(resultItem);

            // The stored list is emptied and refilled in place rather than replaced, so the same
            // list object stays in the dictionary. The final order is draw rows, five forecast
            // rows, then three summary rows, which the copy step above relies on.
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (var k = 0; k < analyDatas.Count; k++)
            {
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(analyDatas[k]);
            }
        }

        /// <summary>
        /// Returns 0, 1 or 2 when the string is in the red, blue or green list, checked in that
        /// order, and -1 when it is in none, for example an unpadded "7".
        /// </summary>
        private int GetoldCodeColor(string number, List<string> red, List<string> blue, List<string> green)
        {
            if (red.Contains(number))
            {
                return 0;
            }
            else if (blue.Contains(number))
            {
                return 1;
            }
            else if (green.Contains(number))
            {
                return 2;
            }
            return -1;
        }
    }
}
