/*
 * Builds the data for one frequency chart from recent lottery draws, using the analysis settings
 * held in App.IndexSumProject. BuildAnalysis cuts a window of draws out of
 * App.AppCoreProject.LotteryData and projects it onto the selected positions. It then picks one
 * private Get_ method from the group of the selected item and sorts the result if the settings ask
 * for ascending order. Each Get_ method counts draws into buckets and returns one SChartResultData
 * per bucket, with the count as YValue and as text in YLabel. Several of them also read the
 * selected item's Name to choose a variant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using zalvaVia;
using zenleNo;
using zenleNo.Structs;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.SSL.Enums;
using zalvaVia.ClassTypes;
using lanleTor;
using LotteryUtilities;
using Patterns;

namespace LotteryChartAnalysis7
{
    /// <summary>
    /// Holds no fields of its own. Every input comes from the shared App settings and data, so a
    /// result reflects their state at the moment BuildAnalysis is called.
    /// </summary>
    internal class AnalysisChartBuilder
    {
        //走势图准备数据
        internal SChartAnalyResult BuildAnalysis()
        {
            // Draws a window of SumDataCount draws that stops DelayDataCount draws before the
            // newest one. For example, with 100 draws, SumDataCount 30 and DelayDataCount 5 the
            // window starts at index 65 and covers indexes 65 to 94. The group of the selected
            // item chooses the counting method. A group with no matching branch leaves ResultData
            // as an empty list.
            List<int> oneCount = new List<int>();
            List<CLottDataItem> frontMuchData = new List<CLottDataItem>();
            SChartAnalyResult analy = new SChartAnalyResult();
            EDataSost dataType;
            string startIssue, endIssue;
            var nData = App.IndexSumProject.AnalyPositionItem;
            // The position list taken from the item's Name is passed to the projection below. It
            // decides which digits of each draw the counting methods see.
            oneCount = (nData.Name).ToAnalyPosition();

            // If SumDataCount plus DelayDataCount is larger than the number of draws, this start
            // index is negative and GetRange throws.
            int newMulCount = App.AppCoreProject.LotteryData.Count - (App.IndexSumProject.SumDataCount + App.IndexSumProject.DelayDataCount);         //摸多少期
            frontMuchData = LotteryExtensions.ProjectNumbersAndTrimIssue(App.AppCoreProject.LotteryData.GetRange(newMulCount, App.IndexSumProject.SumDataCount), oneCount, 7);         //获得摸期彩票数据
            // First and Last need a non-empty window, so SumDataCount must be at least 1.
            startIssue = frontMuchData.First().LottIssue;
            endIssue = frontMuchData.Last().LottIssue;

            var nGroupItem = App.IndexSumProject.AnalyPositionItem.GroupItem;
            // The cast goes through object, so it depends on the run-time type of GroupName and
            // not on its declared type.
            var nGroupName = (EChoiceItemList_Group)(object)nGroupItem.GroupName;
            List<SChartResultData> nResultData = new List<SChartResultData>();

            if (nGroupName == EChoiceItemList_Group.百位号码)
            {
                nResultData = Get_FirstNumber(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.形态走势)
            {
                nResultData = Get_1(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.均值走势)
            {
                nResultData = Get_Average(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.最值走势)
            {
                nResultData = Get_MaxMin(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.大小走势)
            {
                nResultData = Get_4(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.奇偶走势)
            {
                nResultData = Get_5(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.质合走势)
            {
                nResultData = Get_9(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.百位012路)
            {
                nResultData = Get_3(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.四分位走势)
            {
                nResultData = Get_6(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.和尾余数走势)
            {
                nResultData = Get_SumMod(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.跨度走势)
            {
                nResultData = Get_16(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.号码总和走势)
            {
                nResultData = Get_2(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.和尾走势)
            {
                nResultData = Get_13(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.加权和尾走势)
            {
                nResultData = Get_Weighted(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.两两和尾走势)
            {
                nResultData = Get_PairSum(frontMuchData);
            }
            else if (nGroupName == EChoiceItemList_Group.幅度走势)
            {
                nResultData = Get_AdjacentDiff(frontMuchData);
            }

            // The order is changed only for 升序. Otherwise the buckets keep the order their Get_
            // method built, usually by ascending bucket index.
            dataType = App.IndexSumProject.DataSort;
            if (dataType.Equals(EDataSost.升序))
            {
                //数据排序
                nResultData = (from a in nResultData orderby a.YValue select a).ToList();
            }

            nData = App.IndexSumProject.AnalyPositionItem;
            analy.Title = nData.Name.ToDescription();
            analy.StartIssue = startIssue;
            analy.LastIssue = endIssue;
            analy.ResultData = nResultData;
            analy.Error = null;
            return analy;
        }

        /// <summary>
        /// Counts how often each digit 0 to 9 stands in the first projected position. For example,
        /// draws starting 3, 3 and 8 give bucket 3 a count of 2 and bucket 8 a count of 1. A first
        /// digit outside 0 to 9 would index past the list.
        /// </summary>
        private List<SChartResultData> Get_FirstNumber(List<CLottDataItem> pDataSource)
        {
            List<int> lstResult = Enumerable.Range(0, 10).Select(t => 0).ToList();
            for (int i = 0; i < pDataSource.Count; i++)
            {
                lstResult[pDataSource[i].LottNumb[0]] += 1;
            }

            List<SChartResultData> xValue = new List<SChartResultData>();
            for (int i = 0; i < lstResult.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = lstResult[i],
                    YLabel = Convert.ToString(lstResult[i]),
                });
            }
            return xValue;
        }

        /// <summary>
        /// Counts how often each whole-draw pattern occurs, for one of three pattern kinds chosen
        /// by markers in the item's Name. The possible patterns come from GetValueGroup and become
        /// the dictionary keys. A draw whose pattern is not among them is not counted.
        /// </summary>
        private List<SChartResultData> Get_1(List<CLottDataItem> pDataSource)
        {
            List<SChartResultData> xValue;
            string aaa;
            var mass = App.IndexSumProject.AnalyPositionItem;
            aaa = mass.Name.ToString();
            CpApi apiProject = new CpApi();
            string singleType = "";
            // This if chain is repeated below in the same order, so the same marker picks both the
            // pattern kind and the counting rule. When no marker matches, singleType stays empty
            // and no draw is counted.
            if (aaa.Contains(TextResources.e9BdBjhMTt(886)))
            {
                singleType = TextResources.e9BdBjhMTt(1104);
            }
            else if (aaa.Contains(TextResources.e9BdBjhMTt(902)))
            {
                singleType = TextResources.e9BdBjhMTt(1076);
            }
            else if (aaa.Contains(TextResources.e9BdBjhMTt(1084)))
            {
                singleType = TextResources.e9BdBjhMTt(1096);
            }

            mass = App.IndexSumProject.AnalyPositionItem;
            // Passes one copy of singleType for each analyzed position, so a three-position item
            // asks for three-symbol patterns.
            var exceptParamters = Enumerable.Range(0, PublicExtendedFun.ToAnalyPosition(mass.Name).Count).Select(t => singleType).ToList();
            var isNotValue = ((ICpApi)apiProject).GetValueGroup(exceptParamters);

            Dictionary<string, int> sumValue = new Dictionary<string, int>();
            // Dictionary.Add throws if GetValueGroup returns the same pattern twice.
            isNotValue.ForEach(t => sumValue.Add(t, 0));

            if (aaa.Contains(TextResources.e9BdBjhMTt(886)))
            {
                foreach (var item in pDataSource)
                {
                    // Turns each digit into 大 for 5 to 9 or 小 for 0 to 4. Digits 7, 2, 5 become
                    // 大小大.
                    string num = string.Concat(item.LottNumb.Select(t => t >= 5 ? "大" : "小"));
                    if (sumValue.Keys.Contains(num))
                    {
                        sumValue[num] += 1;
                    }
                }
            }
            else if (aaa.Contains(TextResources.e9BdBjhMTt(902)))
            {
                foreach (var item in pDataSource)
                {
                    // Turns each digit into 偶 when even or 奇 when odd. Digits 3, 4, 8 become 奇偶偶.
                    string num = string.Concat(item.LottNumb.Select(t => t % 2 == 0 ? "偶" : "奇"));
                    if (sumValue.Keys.Contains(num))
                    {
                        sumValue[num] += 1;
                    }
                }
            }
            else if (aaa.Contains(TextResources.e9BdBjhMTt(1084)))
            {
                foreach (var item in pDataSource)
                {
                    // Turns each digit into one of two symbols, depending on whether its text
                    // appears in a resource string.
                    string num = string.Concat(item.LottNumb.Select(t => TextResources.e9BdBjhMTt(938).Contains(t.ToString()) ? TextResources.e9BdBjhMTt(250) : TextResources.e9BdBjhMTt(256)));
                    if (sumValue.Keys.Contains(num))
                    {
                        sumValue[num] += 1;
                    }
                }
            }

            xValue = new List<SChartResultData>();
            // Bars come out in the dictionary's enumeration order and not sorted by label.
            foreach (var a in sumValue)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = a.Key,
                    YValue = a.Value,
                    YLabel = a.Value.ToString(),
                });
            }
            return xValue;
        }

        /// <summary>
        /// Counts draws by the mean of their digits, rounded to an integer. Adding 0d makes the
        /// division floating-point. With AwayFromZero, digits 1 and 2 (mean 1.5) go to bucket 2,
        /// and digits 1, 2, 2 (mean 1.67) also go to bucket 2.
        /// </summary>
        private List<SChartResultData> Get_Average(List<CLottDataItem> pDataSource)
        {
            List<int> lstResult = Enumerable.Range(0, 10).Select(t => 0).ToList();
            foreach (var oItem in pDataSource)
            {
                int count = (int)Math.Round(oItem.LottNumb.Sum() / (oItem.LottNumb.Count + 0d), 0, MidpointRounding.AwayFromZero);
                lstResult[count] += 1;
            }

            List<SChartResultData> xValue = new List<SChartResultData>();
            for (int i = 0; i < lstResult.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = lstResult[i],
                    YLabel = Convert.ToString(lstResult[i]),
                });
            }
            return xValue;
        }

        /// <summary>
        /// Counts the largest or the smallest digit of each draw, depending on which marker the
        /// item's Name contains. If neither marker matches, all ten buckets stay at zero.
        /// </summary>
        private List<SChartResultData> Get_MaxMin(List<CLottDataItem> pDataSource)
        {
            List<int> lstResult = Enumerable.Range(0, 10).Select(t => 0).ToList();
            string nAnalyType = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            if (nAnalyType.Contains(TextResources.e9BdBjhMTt(750)))
            {
                foreach (var oItem in pDataSource)
                {
                    lstResult[oItem.LottNumb.Max()] += 1;
                }
            }
            else if (nAnalyType.Contains(TextResources.e9BdBjhMTt(764)))
            {
                foreach (var oItem in pDataSource)
                {
                    lstResult[oItem.LottNumb.Min()] += 1;
                }
            }

            List<SChartResultData> xValue = new List<SChartResultData>();
            for (int i = 0; i < lstResult.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YValue = lstResult[i],
                    YLabel = Convert.ToString(lstResult[i]),
                });
            }
            return xValue;
        }

        /// <summary>
        /// Counts draws by the total of their digits. The bucket count is nine times the digit
        /// count plus one, so three digits give buckets 0 to 27. The size comes from the first
        /// draw, so the window must not be empty.
        /// </summary>
        private List<SChartResultData> Get_2(List<CLottDataItem> pDataSource)
        {
            List<int> lstResult = Enumerable.Range(0, pDataSource.First().LottNumb.Count * 9 + 1).Select(t => 0).ToList();
            int count = 0;
            foreach (var item in pDataSource)
            {
                count = item.LottNumb.Sum();
                lstResult[count] += 1;
            }

            List<SChartResultData> xValue = new List<SChartResultData>();
            for (int i = 0; i < lstResult.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YLabel = Convert.ToString(lstResult[i]),
                    YValue = lstResult[i],
                });
            }
            return xValue;
        }

        /// <summary>
        /// Counts the first digit modulo 3. A first digit of 7 goes to bucket 1 and 9 goes to
        /// bucket 0.
        /// </summary>
        private List<SChartResultData> Get_3(List<CLottDataItem> pDataSource)
        {
            List<int> lstResult = Enumerable.Range(0, 3).Select(t => 0).ToList();
            int modCount = 3;
            int lottMod = 0;

            foreach (var oItem in pDataSource)
            {
                lottMod = oItem.LottNumb.First() % modCount;
                lstResult[lottMod] += 1;
            }

            List<SChartResultData> xValue = new List<SChartResultData>();
            for (int i = 0; i < lstResult.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YLabel = Convert.ToString(lstResult[i]),
                    YValue = lstResult[i],
                });
            }
            return xValue;

        }

        /// <summary>
        /// Bucket 0 is 小 and bucket 1 is 大. With the marker, the last decimal digit of the digit
        /// sum is used: a sum of 17 has last digit 7 and counts as 大. Without it, the first digit
        /// is compared with 5.
        /// </summary>
        private List<SChartResultData> Get_4(List<CLottDataItem> pDataSource)
        {
            List<int> lstResult = Enumerable.Range(0, 2).Select(t => 0).ToList();
            var nAnalyType = App.IndexSumProject.AnalyPositionItem.Name.ToString();

            if (nAnalyType.Contains(TextResources.e9BdBjhMTt(780)))
            {
                foreach (var oItem in pDataSource)
                {
                    int sum = oItem.LottNumb.Sum();
                    // For a non-negative sum, the last character of its text is the sum modulo 10.
                    int count = int.Parse(sum.ToString().Last().ToString()) < 5 ? 0 : 1;
                    lstResult[count] += 1;
                }
            }
            else
            {
                foreach (var oItem in pDataSource)
                {
                    int count = oItem.LottNumb.First() < 5 ? 0 : 1;
                    lstResult[count] += 1;
                }
            }

            List<SChartResultData> xValue = new List<SChartResultData>();
            for (int i = 0; i < lstResult.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i <= 0 ? "小" : "大",
                    YLabel = Convert.ToString(lstResult[i]),
                    YValue = lstResult[i],
                });
            }
            return xValue;

        }

        /// <summary>
        /// Bucket 0 is 偶 and bucket 1 is 奇. The parity tested is either that of the last digit of
        /// the sum, when the marker is present, or that of the first digit.
        /// </summary>
        private List<SChartResultData> Get_5(List<CLottDataItem> pDataSource)
        {
            List<int> lstResult = Enumerable.Range(0, 2).Select(t => 0).ToList();
            var nAnalyType = App.IndexSumProject.AnalyPositionItem.Name.ToString();

            if (nAnalyType.Contains(TextResources.e9BdBjhMTt(780)))
            {
                foreach (var oItem in pDataSource)
                {
                    int sum = oItem.LottNumb.Sum();
                    int count = int.Parse(sum.ToString().Last().ToString()) % 2 == 0 ? 0 : 1;
                    lstResult[count] += 1;
                }
            }
            else
            {
                foreach (var oItem in pDataSource)
                {
                    int count = oItem.LottNumb.First() % 2 == 0 ? 0 : 1;
                    lstResult[count] += 1;
                }
            }

            List<SChartResultData> xValue = new List<SChartResultData>();
            for (int i = 0; i < lstResult.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i <= 0 ? "偶" : "奇",
                    YLabel = Convert.ToString(lstResult[i]),
                    YValue = lstResult[i],
                });
            }
            return xValue;
        }

        /// <summary>
        /// Counts the first digit modulo 4 or 5. The modulus is 5 unless the Name contains 组合4码.
        /// For example, a first digit of 8 goes to bucket 0 with modulus 4 and to bucket 3 with
        /// modulus 5.
        /// </summary>
        private List<SChartResultData> Get_6(List<CLottDataItem> pDataSource)
        {
            int count = 5;             //组合4码=4，组合5码=5

            var nGroupName = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            if (nGroupName.Contains("组合4码"))
            {
                count = 4;
            }

            else if (nGroupName.Contains("组合5码"))
            {
                count = 5;
            }

            List<int> lstHapp = Enumerable.Range(0, count).Select(t => 0).ToList();

            int lottMod = 0;
            foreach (var oItem in pDataSource)
            {
                lottMod = oItem.LottNumb.First() % count;
                lstHapp[lottMod] += 1;
            }

            List<SChartResultData> xValue = new List<SChartResultData>();
            for (int i = 0; i < lstHapp.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YLabel = Convert.ToString(lstHapp[i]),
                    YValue = lstHapp[i],
                });
            }
            return xValue;

        }

        /// <summary>
        /// Counts the last digit of the digit sum modulo 3, 4 or 5. The marker is checked before
        /// the 组合4码 and 组合5码 texts, and 5 is the default. A sum of 17 with modulus 3 gives 7 % 3 =
        /// 1.
        /// </summary>
        private List<SChartResultData> Get_SumMod(List<CLottDataItem> pDataSource)
        {
            int count = 5;

            var nGroupName = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            if (nGroupName.Contains(TextResources.e9BdBjhMTt(794)))
            {
                count = 3;
            }
            else if (nGroupName.Contains("组合4码"))
            {
                count = 4;
            }
            else if (nGroupName.Contains("组合5码"))
            {
                count = 5;
            }

            List<int> lstHapp = Enumerable.Range(0, count).Select(t => 0).ToList();

            int lottMod = 0;
            foreach (var oItem in pDataSource)
            {
                int sum = oItem.LottNumb.Sum();
                lottMod = int.Parse(sum.ToString().Last().ToString()) % count;
                lstHapp[lottMod] += 1;
            }

            List<SChartResultData> xValue = new List<SChartResultData>();
            for (int i = 0; i < lstHapp.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YLabel = Convert.ToString(lstHapp[i]),
                    YValue = lstHapp[i],
                });
            }
            return xValue;
        }

        /// <summary>
        /// Splits draws into two buckets, depending on whether a digit's text appears in a resource
        /// string. Bucket 0 holds the matches. With the marker, the digit tested is the last digit
        /// of the sum; without it, the first digit.
        /// </summary>
        private List<SChartResultData> Get_9(List<CLottDataItem> pDataSource)
        {
            List<int> lstResult = Enumerable.Range(0, 2).Select(t => 0).ToList();
            List<SChartResultData> xValue = new List<SChartResultData>();
            string nAnalyType = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            int count;
            if (nAnalyType.Contains(TextResources.e9BdBjhMTt(780)))
            {
                foreach (var item in pDataSource)
                {
                    int sum = item.LottNumb.Sum();
                    string last = sum.ToString().Last().ToString();
                    count = TextResources.e9BdBjhMTt(326).Contains(last) ? 0 : 1;
                    lstResult[count] += 1;
                }
            }
            else
            {
                foreach (var oItem in pDataSource)
                {
                    string numbers = TextResources.e9BdBjhMTt(326);
                    // A single digit turned to text is one character, so Contains here tests set
                    // membership.
                    count = numbers.Contains(oItem.LottNumb.First().ToString()) ? 0 : 1;
                    lstResult[count] += 1;
                }
            }
            for (int i = 0; i < lstResult.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i <= 0 ? TextResources.e9BdBjhMTt(256) : TextResources.e9BdBjhMTt(250),
                    YLabel = Convert.ToString(lstResult[i]),
                    YValue = lstResult[i],
                });
            }
            return xValue;
        }

        /// <summary>
        /// Counts the last digit of the digit sum. A sum of 23 goes to bucket 3. The result always
        /// lies in 0 to 9.
        /// </summary>
        private List<SChartResultData> Get_13(List<CLottDataItem> pDataSource)
        {
            List<int> lstResult = Enumerable.Range(0, 10).Select(t => 0).ToList();
            List<SChartResultData> xValue = new List<SChartResultData>();
            int nShopsCount;

            foreach (var oItem in pDataSource)
            {
                nShopsCount = oItem.LottNumb.Sum();
                char bbb = (nShopsCount.ToString().Last());
                int NnnB = int.Parse(bbb.ToString());
                lstResult[NnnB] += 1;
            }

            for (int i = 0; i < lstResult.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YLabel = Convert.ToString(lstResult[i]),
                    YValue = lstResult[i],
                });
            }
            return xValue;
        }

        /// <summary>
        /// Counts the last digit of a position-weighted sum. With the marker the weights rise 1, 2,
        /// 3 from the first digit; otherwise they fall from the digit count down to 1. Digits 2, 0,
        /// 9 give 2 + 0 + 27 = 29, bucket 9, in the first case. They give 6 + 0 + 9 = 15, bucket 5,
        /// in the second.
        /// </summary>
        private List<SChartResultData> Get_Weighted(List<CLottDataItem> pDataSource)
        {
            List<int> lstResult = Enumerable.Range(0, 10).Select(t => 0).ToList();
            int weighted;
            var nAnalyType = App.IndexSumProject.AnalyPositionItem.Name.ToString();
            if (nAnalyType.Contains(TextResources.e9BdBjhMTt(808)))
            {
                foreach (var oItem in pDataSource)
                {
                    weighted = 0;
                    for (int k = 0; k < oItem.LottNumb.Count; k++)
                    {
                        weighted += oItem.LottNumb[k] * (k + 1);
                    }
                    lstResult[int.Parse(weighted.ToString().Last().ToString())] += 1;
                }
            }
            else
            {
                foreach (var oItem in pDataSource)
                {
                    weighted = 0;
                    int numbCount = oItem.LottNumb.Count;
                    for (int k = 0; k < numbCount; k++)
                    {
                        // numbCount + 1 - (k + 1) equals numbCount - k, so the first digit gets
                        // the highest weight.
                        weighted += oItem.LottNumb[k] * (numbCount + 1 - (k + 1));
                    }
                    lstResult[int.Parse(weighted.ToString().Last().ToString())] += 1;
                }
            }

            List<SChartResultData> xValue = new List<SChartResultData>();
            for (int i = 0; i < lstResult.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YLabel = Convert.ToString(lstResult[i]),
                    YValue = lstResult[i],
                });
            }
            return xValue;
        }

        /// <summary>
        /// Adds the sums of the first and second pairs, which equals first + 2 × second + third,
        /// and counts its last digit. Digits 4, 7, 9 give 11 + 16 = 27, bucket 7. Draws need at
        /// least three digits.
        /// </summary>
        private List<SChartResultData> Get_PairSum(List<CLottDataItem> pDataSource)
        {
            List<int> lstResult = Enumerable.Range(0, 10).Select(t => 0).ToList();
            int lastDigit = 0;

            foreach (var oItem in pDataSource)
            {
                int firstPair = oItem.LottNumb[0] + oItem.LottNumb[1];
                int secondPair = oItem.LottNumb[1] + oItem.LottNumb[2];
                int total = firstPair + secondPair;
                lastDigit = int.Parse(total.ToString().Last().ToString());
                lstResult[lastDigit] += 1;
            }

            List<SChartResultData> xValue = new List<SChartResultData>();
            for (int i = 0; i < lstResult.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YLabel = Convert.ToString(lstResult[i]),
                    YValue = lstResult[i],
                });
            }
            return xValue;
        }

        /// <summary>
        /// Each neighbour difference is taken modulo 10, adding 10 when the left digit is smaller.
        /// Each difference is therefore in 0 to 9, and their absolute difference fits the ten
        /// buckets. Digits 2, 7, 3 give 5 and 4, bucket 1.
        /// </summary>
        private List<SChartResultData> Get_AdjacentDiff(List<CLottDataItem> pDataSource)
        {
            List<int> lstResult = Enumerable.Range(0, 10).Select(t => 0).ToList();
            int diff = 0;

            foreach (var oItem in pDataSource)
            {
                var lottNumb = oItem.LottNumb;
                int firstDiff = lottNumb[0] < lottNumb[1] ? lottNumb[0] + 10 - lottNumb[1] : lottNumb[0] - lottNumb[1];
                int secondDiff = lottNumb[1] < lottNumb[2] ? lottNumb[1] + 10 - lottNumb[2] : lottNumb[1] - lottNumb[2];
                diff = Math.Abs(firstDiff - secondDiff);
                lstResult[diff] += 1;
            }

            List<SChartResultData> xValue = new List<SChartResultData>();
            for (int i = 0; i < lstResult.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YLabel = Convert.ToString(lstResult[i]),
                    YValue = lstResult[i],
                });
            }
            return xValue;
        }

        /// <summary>
        /// Counts the span, the largest digit minus the smallest. Digits 1, 8, 4 give 7. For digits
        /// 0 to 9 the span stays within the ten buckets.
        /// </summary>
        private List<SChartResultData> Get_16(List<CLottDataItem> pDataSource)
        {
            List<int> lstResult = Enumerable.Range(0, 10).Select(t => 0).ToList();
            // The query is deferred and runs once, during the foreach below.
            var data = from a in (pDataSource) select new { A = a.LottNumb.Max(), B = a.LottNumb.Min() };


            foreach (var oItem in data)
            {
                var count = oItem.A - oItem.B;
                lstResult[count] += 1;
            }
            List<SChartResultData> xValue = new List<SChartResultData>();
            for (int i = 0; i < lstResult.Count; i++)
            {
                xValue.Add(new SChartResultData
                {
                    XLabel = i.ToString(),
                    YLabel = Convert.ToString(lstResult[i]),
                    YValue = lstResult[i],
                });
            }
            return xValue;
        }
    }
}
