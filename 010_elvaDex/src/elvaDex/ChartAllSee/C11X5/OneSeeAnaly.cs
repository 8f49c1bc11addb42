/*
 * Builds the data rows for the chart of the first drawn number of each C11X5 draw and stores them
 * in the shared per-chart list. StartAnaly walks the draws in order and, for each one, turns the
 * first number into a column index in eight groups: the number itself, big or small, odd or even,
 * prime or composite, remainders by 3, 4 and 5, and the gap to the previous draw. Each group keeps
 * a running list of rows, and each new row is built from the previous one, so the draws must be
 * processed in sequence. After the draw rows come five forecast rows, either newly built or copied
 * from the last stored result, and then three summary rows. The finished list replaces the
 * contents of AllSeeProject.AnalyDataDic for the chosen chart.
 */
namespace elvaDex.ChartAllSee.C11X5
{
    using System.Linq;
    using zenleNo.Classs;

    using System.Collections.Generic;
    using zenleNo.C11X5.Enums;
    using static zalvaVia.App;
    using zenleNo.C11X5.Classs;

    /// <summary>
    /// C11X5第一位分析图类
    /// </summary>
    internal class OneSeeAnaly
    {
        /// <summary>
        /// 开始计算并绑定数据
        /// </summary>
        /// <param name="eChoiceItem"></param>
        /// <param name="waitData"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData)
        {
            /*                         获得行标题数据                      */
            /*一行不重复标题*/
            var nRowTitle = Enumerable.Range(0, 11).Select(a => a.ToString()).ToList();//数值Title ;
            // Titles "01".."11" label the eleven possible numbers; the "0".."10" titles above
            // label the gap group, whose values run from 0 to 10.
            var nRowTitle1 = Enumerable.Range(1, 11).Select(a => a.ToString().PadLeft(2, '0')).ToList();//数值Title ;
            var nRowBigTitle = new List<string>() { "大号", "小号" };//大小标题 
            var nRowOddTitle = new List<string>() { "单号", "双号" };//单双标题 
            var nRowPrimeTitle = new List<string>() { "质数", "合数" };//质合标题 
            var nRowRoadTitle1 = new List<string>() { "路0", "路1", "路2" };//012路标题
            var nRowDivisFourTitle = new List<string>() { "路0", "路1", "路2", "路3" };//除四余数标题
            var nRowDivisFiveTitle = new List<string>() { "路0", "路1", "路2", "路3", "路4" };//除五余数标题
   
            // Each history list starts with one all-zero row, so Last() still gives a previous row
            // for the first draw; SetMissList takes that previous row and the hit column and
            // returns the next row.
            var lastLineData = new List<int[]>() { new int[11] };//数值库
            var lastBigLineData = new List<int[]>() { new int[2] };//大小库
            var lastOddLineData = new List<int[]>() { new int[2] };//双号库
            var lastPrimeLineData = new List<int[]>() { new int[2] };//质数库
            var lastRoadData = new List<int[]>() { new int[3] };//路数库
            var lastDivisFourData = new List<int[]>() { new int[4] };//除四余数库
            var lastDivisFiveData = new List<int[]>() { new int[5] };//除五余数库
            var lastRangeData = new List<int[]>() { new int[11] };//前后期差距库
            var lastNumber = 0;
            
            /*所有数据信息*/
            var chartDataSource = waitData.Select(itm =>
            {
                // The lambda changes the shared history lists and lastNumber, so it depends on
                // ToList running it exactly once per draw, in draw order.
                var eaInfo = new CPositionAnaly();
                eaInfo.LottNumb = AnalyHelper.GetFormatLottery(itm, 6, true);//处理Merge数据
                // Numbers 1..11 map to columns 0..10 under the "01".."11" titles, e.g. 7 gives
                // column 6, titled "07".
                var dataStatus = itm.LottNumb[0] - 1;
                // ToArray passes a new array rather than the stored previous row, so SetMissList
                // cannot change that row through this argument.
                var rowNumbLine = AnalyHelper.SetMissList(nRowTitle1, lastLineData.Last().ToArray(), dataStatus, out ChartBindData tempBind);
                lastLineData.Add(rowNumbLine);
                eaInfo.PositonNumber = tempBind;

                // A number of 6 or more maps to column 0, which is titled "大号", and smaller
                // numbers map to "小号". Keep the title order in step with this test.
                dataStatus = (itm.LottNumb.First() >= 6 ? 0 : 1);
                var rowBigLine = AnalyHelper.SetMissList(nRowBigTitle, lastBigLineData.Last().ToArray(), dataStatus, out ChartBindData tempBind1);
                lastBigLineData.Add(rowBigLine);
                eaInfo.SizeThan = tempBind1;

                // Odd numbers go to column 0 ("单号") and even numbers to column 1, e.g. 9 gives 0
                // and 4 gives 1.
                dataStatus = (itm.LottNumb.First() % 2 == 1 ? 0 : 1);
                var rowOddLine = AnalyHelper.SetMissList(nRowOddTitle, lastOddLineData.Last().ToArray(), dataStatus, out ChartBindData tempBind2);
                lastOddLineData.Add(rowOddLine);
                eaInfo.SingleDoubleThan = tempBind2;

                // Because the list includes 1, the numbers 1, 2, 3, 5, 7 and 11 count as "质数" and
                // 4, 6, 8, 9 and 10 as "合数".
                var primeNumberlst = new[] { 1, 2, 3, 5, 7, 11 };
                dataStatus = (primeNumberlst.Contains(itm.LottNumb.First()) ? 0 : 1);
                var rowPrimeLine = AnalyHelper.SetMissList(nRowPrimeTitle, lastPrimeLineData.Last().ToArray(), dataStatus, out ChartBindData tempBind3);
                lastPrimeLineData.Add(rowPrimeLine);
                eaInfo.PrimeNumberThan = tempBind3;

                // The remainder is the column index directly, e.g. 11 % 3 = 2 gives "路2".
                dataStatus = (itm.LottNumb.First() % 3);
                var roadData1 = AnalyHelper.SetMissList(nRowRoadTitle1, lastRoadData.Last().ToArray(), dataStatus, out ChartBindData tempBind4);
                lastRoadData.Add(roadData1);
                eaInfo.OneTwoThreeRoad = tempBind4;

                // For example, 11 % 4 = 3 gives "路3" and 8 % 4 = 0 gives "路0".
                dataStatus = (itm.LottNumb.First() % 4);
                var roadData2 = AnalyHelper.SetMissList(nRowDivisFourTitle, lastDivisFourData.Last().ToArray(), dataStatus, out ChartBindData tempBind5);
                lastDivisFourData.Add(roadData2);
                eaInfo.DivisFourMore = tempBind5;

                // For example, 10 % 5 = 0 gives "路0" and 7 % 5 = 2 gives "路2".
                dataStatus = (itm.LottNumb.First() % 5);
                var roadData3 = AnalyHelper.SetMissList(nRowDivisFiveTitle, lastDivisFiveData.Last().ToArray(), dataStatus, out ChartBindData tempBind6);
                lastDivisFiveData.Add(roadData3);
                eaInfo.DivisFiveMore = tempBind6;

                // The gap is the absolute difference to the previous first number, 0 to 10, and
                // matches the eleven "0".."10" titles. For the first draw lastNumber is still 0,
                // so the gap equals the number itself, e.g. 7 gives column 7, and 11 wraps to 0.
                dataStatus = System.Math.Abs(lastNumber - itm.LottNumb[0]) % nRowTitle.Count;
                var rangeData = AnalyHelper.SetMissList(nRowTitle, lastRangeData.Last().ToArray(), dataStatus, out ChartBindData tempBind7);
                lastRangeData.Add(rangeData);
                eaInfo.NumberRange = tempBind7;
                // This is updated only after the gap is computed; updating it earlier would make
                // every gap 0.
                lastNumber = itm.LottNumb[0];
                return eaInfo;   
            }).ToList();

            
            /*去掉第一行数据，第一行没有前期数据*/
            lastLineData.RemoveAt(0);
            lastBigLineData.RemoveAt(0);
            lastOddLineData.RemoveAt(0);
            lastPrimeLineData.RemoveAt(0);
            lastRoadData.RemoveAt(0);
            lastDivisFourData.RemoveAt(0);
            lastDivisFiveData.RemoveAt(0);
            lastRangeData.RemoveAt(0);

            /*处理数据*/
            AnalyHelper.SetChartLinePath(chartDataSource.Select(m => m.PositonNumber).ToArray(), 1);
            AnalyHelper.SetChartLinePath(chartDataSource.Select(m => m.NumberRange).ToArray(), 1);

            /*处理数据记录*/
            if (AllSeeProject.IsUserRecord && AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                var recordCount = AllSeeProject.AnalyDataDic[eChoiceItem].Count;
                // The loop copies indices count-8 to count-4, which are the five stored forecast
                // rows, e.g. a count of 40 gives 32 to 36. The three summary rows are skipped
                // because they are rebuilt below.
                for (var i = recordCount - 8; i < recordCount - 3; i++)
                {
                    // Each forecast row is re-added as a Clone rather than the stored instance,
                    // because the stored list is cleared and refilled at the end.
                    chartDataSource.Add((CPositionAnaly)((CPositionAnaly)AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }
            }
            else
            {
                // Five forecast rows are built, one for each label in this list.
                var Rowrnalyname = new List<string>()
                    {
                        "第1位前三项",
                        "第2位前三项",
                        "第3位前三项",
                        "第4位前三项",
                        "第5位前三项"
                    };
                // Each group gets the first n values, where n is its column count: 2 for
                // big/small, odd/even and prime/composite, and 3, 4 and 5 for the remainder
                // groups.
                var Rowforecast = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (var i = 0; i < 5; i++)
                {
                    var positoninfo = new CPositionAnaly();
                    positoninfo.LottNumb = new ChartLottNumber { Nmuber = string.Format("第{0}位走势", Rowrnalyname[i]), IsMerge = true };
                    positoninfo.PositonNumber = AnalyHelper.ForecastFormat(Rowforecast, true);
                    positoninfo.SizeThan = AnalyHelper.ForecastFormat(Rowforecast.Take(2).ToList(), true);
                    positoninfo.SingleDoubleThan = AnalyHelper.ForecastFormat(Rowforecast.Take(2).ToList(), true);
                    positoninfo.PrimeNumberThan = AnalyHelper.ForecastFormat(Rowforecast.Take(2).ToList(), true);
                    positoninfo.OneTwoThreeRoad = AnalyHelper.ForecastFormat(Rowforecast.Take(3).ToList(), true);
                    positoninfo.DivisFourMore = AnalyHelper.ForecastFormat(Rowforecast.Take(4).ToList(), true);
                    positoninfo.DivisFiveMore = AnalyHelper.ForecastFormat(Rowforecast.Take(5).ToList(), true);
                    positoninfo.NumberRange = AnalyHelper.ForecastFormat(Rowforecast, true);
                    chartDataSource.Add(positoninfo);
                }
            }

            // The three summary rows below are built from the per-draw history lists with their
            // seed rows already removed, so the all-zero starter row never adds to any total.
            var SumInfo = new CPositionAnaly();
            SumInfo.LottNumb = new ChartLottNumber { Nmuber = "数量求和", IsMerge = true };
            // The eight groups are each passed to GetIndexCount in turn, in the same order as the
            // fields of the draw rows.
            SumInfo.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lastLineData));
            SumInfo.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lastBigLineData));
            SumInfo.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lastOddLineData));
            SumInfo.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lastPrimeLineData));
            SumInfo.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lastRoadData));
            SumInfo.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lastDivisFourData));
            SumInfo.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lastDivisFiveData));
            SumInfo.NumberRange = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(lastRangeData));
            chartDataSource.Add(SumInfo);

            // This row uses GetMaxConnect on the same eight history lists.
            var ConnetInfo = new CPositionAnaly();
            ConnetInfo.LottNumb = new ChartLottNumber { Nmuber = "相邻连数", IsMerge = true };
            ConnetInfo.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lastLineData));
            ConnetInfo.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lastBigLineData));
            ConnetInfo.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lastOddLineData));
            ConnetInfo.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lastPrimeLineData));
            ConnetInfo.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lastRoadData));
            ConnetInfo.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lastDivisFourData));
            ConnetInfo.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lastDivisFiveData));
            ConnetInfo.NumberRange = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(lastRangeData));
            chartDataSource.Add(ConnetInfo);

            // This row uses GetMaxMissing on the same eight history lists.
            var CutInfo = new CPositionAnaly();
            CutInfo.LottNumb = new ChartLottNumber { Nmuber = "连续遗漏", IsMerge = true };
            CutInfo.PositonNumber = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lastLineData));
            CutInfo.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lastBigLineData));
            CutInfo.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lastOddLineData));
            CutInfo.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lastPrimeLineData));
            CutInfo.OneTwoThreeRoad = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lastRoadData));
            CutInfo.DivisFourMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lastDivisFourData));
            CutInfo.DivisFiveMore = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lastDivisFiveData));
            CutInfo.NumberRange = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(lastRangeData));
            chartDataSource.Add(CutInfo);

            // The clear must follow the record branch, which reads the old list, and must come
            // before the refill.
            AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            // The stored list now holds the draw rows, then the five forecast rows, then the three
            // summary rows; this is the layout the record branch expects on the next call.
            for (var i = 0; i < chartDataSource.Count; i++)
            {
                AllSeeProject.AnalyDataDic[eChoiceItem].Add(chartDataSource[i]);
            }
        }


    }
}
