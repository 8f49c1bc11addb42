/*
 * Builds the row list for a three-number trend chart from a list of draws and stores it under the
 * chosen chart key in App.AllSeeProject.AnalyDataDic. StartAnaly creates label lists and
 * per-column miss histories, each history seeded with one zeroed array. SetThreeTrend then turns
 * every draw into one row and appends the next miss array to each history. SetOldHotTable,
 * SetForecast, SetConnect and SetLave then append, in that order, five old-hot rows, a forecast
 * row, a max-connect row and a max-miss row. The stored list is read back by SetOldHotTable on the
 * next run, so this append order decides which rows get reused.
 */
using zalvaVia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using zenleNo.SSL.Classs;
using zenleNo.Classs;
using zenleNo.SSL.Enums;

namespace elvaDex.ChartAllSee.SSL
{
    /// <summary>
    /// Keeps no fields; every working list is a local of StartAnaly and is handed down to the
    /// helper methods by parameter.
    /// </summary>
    class ThreeSeeAnaly 
    {


        /// <summary>
        /// 开始分析
        /// </summary>
        /// <param name="eChoiceItem"></param>
        /// <param name="waitData"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem, List<CLottDataItem> waitData) 
        {

            // Column labels "0" to "9". spaceHash labels both the span column and the sum-tail
            // column, since both values fall in 0..9.
            List<string> lottHash = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            List<string> spaceHash = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            // Four labels, one per possible count 0..3 of qualifying numbers in a three-number
            // draw; the count is used as the index. The three four-label lists hold the same
            // strings.
            List<string> fitAnaly = new List<string>() 
            {
                "≤5号≥5号","2偶1奇", "2奇1偶", "3奇"
            };

            List<string> singleDoubleThan = new List<string>() 
            {
                "≤5号≥5号","2偶1奇", "2奇1偶", "3奇"
            };

            List<string> primeNumberThan = new List<string>() 
            {
                "≤5号≥5号","2偶1奇", "2奇1偶", "3奇"
            };

            // Indexed by the number of distinct values minus one, so a draw maps to entry 0, 1 or
            // 2.
            List<string> threeForm = new List<string>() 
            {
                "3连势", "2连势", "1连势"
            };
            //形成表冷热的集合
            List<CFitsAnaly> fAnalyList = new List<CFitsAnaly>();
            // Only a placeholder: SetThreeTrend replaces it with a fresh row for each draw, so
            // after the call it refers to the last draw's row.
            CFitsAnaly fAnaly = new CFitsAnaly();

            // Each history starts with one zeroed array so the first draw has a Last() to build
            // on. Array lengths must match the label counts (10, 4 or 3). SetThreeTrend removes
            // this seed after its loop, leaving one array per draw.
            List<int[]> singleHashLave = new List<int[]>() 
            {
                new int[10]
            };
            List<int[]> spaceLave = new List<int[]>()
            {
                new int[10]
            };
            List<int[]> sumTialLave = new List<int[]>()
            {
                new int[10]
            };
            List<int[]> sizeThanLave = new List<int[]>()
            {
                new int[4]
            };
            List<int[]> singleDoubleThanLave = new List<int[]>()
            {
                new int[4]
            };

            List<int[]> primeNumberThanLave = new List<int[]>()
            {
                    new int[4]
            };



            List<int[]> fitLaveThanLave = new List<int[]>()
            {
                new int[3]
            };

            //素数
            int[] primeNumber = { 1, 2, 3, 5, 7 };


            ChartBindData chartBindData = new ChartBindData();

            // Starts empty and is overwritten by every helper call inside SetThreeTrend.
            int[] lastDatas = { };
            //三同号走势
            SetThreeTrend(waitData, fAnalyList, ref fAnaly, singleHashLave,
                          lottHash, spaceHash,
                          ref chartBindData,
                         primeNumber,
                          sizeThanLave, fitAnaly,
                          singleDoubleThanLave, singleDoubleThan,
                          primeNumberThanLave, primeNumberThan,
                          spaceLave,
                          sumTialLave,
                          
                          fitLaveThanLave, threeForm,
                          ref lastDatas);





            //旧冷热表
            SetOldHotTable(eChoiceItem, fAnalyList);
            //预测
            SetForecast(fAnalyList, singleHashLave, sizeThanLave, spaceLave,
                        sumTialLave, singleDoubleThanLave, primeNumberThanLave, fitLaveThanLave);

            //连出
            SetConnect(eChoiceItem, fAnalyList, singleHashLave, sizeThanLave, spaceLave,
                       sumTialLave, singleDoubleThanLave, primeNumberThanLave, fitLaveThanLave);

            //遗漏
            SetLave(eChoiceItem, fAnalyList, singleHashLave, sizeThanLave, spaceLave,
                      sumTialLave, singleDoubleThanLave, primeNumberThanLave, fitLaveThanLave);


            // The clear runs only after SetOldHotTable has read the previous contents. Clearing
            // earlier would leave fewer than 8 entries, so the placeholder rows would always be
            // used.
            App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            for (int i = 0; i < fAnalyList.Count; i++)
            {
                // The stored layout is draw rows, then five old-hot rows, then forecast,
                // max-connect and max-miss rows. The next run relies on this layout when it reuses
                // rows.
                App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(fAnalyList[i]);
            }


        }

        #region 不可或缺的方法
        #region 旧冷梯表

        /// <summary>
        /// 设置旧冷热表
        /// </summary>
        /// <param name="eChoiceItem"></param>
        /// <param name="fAnalyList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetOldHotTable(EChoiceAnalyChart eChoiceItem, List<CFitsAnaly> fAnalyList) 
        {
            //获取历史数据
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8)
            {
                //读取上一次生成的数据
                for (int i = App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8;
                                        i < App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    // The loop runs from Count-8 up to Count-4, which is five entries, skipping
                    // the last three. For example, with Count 20 it copies indices 12..16 and
                    // skips the forecast, connect and miss rows at 17..19. Each row is cloned so
                    // the new list holds its own instances rather than the ones that are about to
                    // be cleared.
                    fAnalyList.Add((CFitsAnaly)((CFitsAnaly)App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone());
                }

            }
            else 
            {
                // Fallback when recording is off or fewer than 8 rows are stored: five fixed
                // placeholder rows, one per name here.
                List<string> aalotteryNumber = new List<string>() 
                {
                    "旧冷温", "旧温冷", "旧温热", "旧热温", "旧极热"
                };
                // The full 0..9 list feeds the ten-wide columns. Take(4) and Take(3) cut it to the
                // widths of the four-label columns and the three-label column.
                List<int> hotList = new List<int>() 
                {
                    0,1,2,3,4,5,6,7,8,9
                };
                for (int i = 0; i < 5; i++)
                {
                    CFitsAnaly fAnaly = new CFitsAnaly();
                    // The label is made by inserting each name into a fixed format pattern.
                    // IsMerge is set as on the other summary rows.
                    fAnaly.LottNumb = new ChartLottNumber() 
                    {
                        Nmuber = string.Format("1*{0}0*4", aalotteryNumber[i]),
                        IsMerge = true
                    };
                    fAnaly.LottNumbHash = AnalyHelper.ForecastFormat(hotList, true);
                    fAnaly.Spacing = AnalyHelper.ForecastFormat(hotList,true);
                    fAnaly.SumTial = AnalyHelper.ForecastFormat(hotList, true);
                    fAnaly.SizeThan = AnalyHelper.ForecastFormat(hotList.Take(4).ToList(),true);
                    fAnaly.SingleDoubleThan = AnalyHelper.ForecastFormat(hotList.Take(4).ToList(), true);
                    fAnaly.PrimeNumberThan = AnalyHelper.ForecastFormat(hotList.Take(4).ToList(), true);
                    fAnaly.ThreeForm = AnalyHelper.ForecastFormat(hotList.Take(3).ToList(), true);
                    fAnalyList.Add(fAnaly);
                }
            }
        }
        /// <summary>
        /// 设置预测
        /// </summary>
        /// <param name="fAnalyList"></param>
        /// <param name="singleHashLave"></param>
        /// <param name="sizeThanLave"></param>
        /// <param name="spaceLave"></param>
        /// <param name="sumTialLave"></param>
        /// <param name="singleDoubleThanLave"></param>
        /// <param name="primeNumberThanLave"></param>
        /// <param name="fitLaveThanLave"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetForecast(List<CFitsAnaly> fAnalyList, List<int[]> singleHashLave,
                       List<int[]> sizeThanLave, List<int[]> spaceLave,
                       List<int[]> sumTialLave, List<int[]> singleDoubleThanLave, List<int[]> primeNumberThanLave, List<int[]> fitLaveThanLave)
        {
            //增加一个预测行
            CFitsAnaly lastFAnaly = new CFitsAnaly()
            {
                LottNumb = new ChartLottNumber() 
                {
                    Nmuber = "预测",
                    IsMerge = true
                }
            };

            // Each column's value comes from its whole miss history, which by now holds one array
            // per draw, passed through GetIndexCount and then SumDataFormat.
            lastFAnaly.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(singleHashLave));
            lastFAnaly.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(spaceLave));
            lastFAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sumTialLave));
            lastFAnaly.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(sizeThanLave));
            lastFAnaly.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(singleDoubleThanLave));
            lastFAnaly.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(primeNumberThanLave));
            // The ThreeForm column reads fitLaveThanLave, the same list SetThreeTrend filled under
            // the name fLaveThanLave.
            lastFAnaly.ThreeForm = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(fitLaveThanLave));

            fAnalyList.Add(lastFAnaly);
        }
        #endregion

        #region 连出表

        /// <summary>
        /// 设置连出表
        /// </summary>
        /// <param name="eChoiceItem"></param>
        /// <param name="fAnalyList"></param>
        /// <param name="singleHashLave"></param>
        /// <param name="sizeThanLave"></param>
        /// <param name="spaceLave"></param>
        /// <param name="sumTialLave"></param>
        /// <param name="singleDoubleThanLave"></param>
        /// <param name="primeNumberThanLave"></param>
        /// <param name="fitLaveThanLave"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetConnect(EChoiceAnalyChart eChoiceItem,List<CFitsAnaly> fAnalyList, List<int[]> singleHashLave,
                      List<int[]> sizeThanLave, List<int[]> spaceLave,
                       List<int[]> sumTialLave, List<int[]> singleDoubleThanLave, List<int[]> primeNumberThanLave, List<int[]> fitLaveThanLave)
        {

            //增加一个最大连出
            CFitsAnaly lastaLaveFAnaly = new CFitsAnaly();
            lastaLaveFAnaly.LottNumb = new ChartLottNumber() 
            {
                Nmuber = Message.MaxConnect,
                IsMerge = true
            };

            // Same column-to-history pairing as the forecast row, but each history is reduced with
            // GetMaxConnect instead of GetIndexCount.
            lastaLaveFAnaly.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(singleHashLave));
            lastaLaveFAnaly.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(spaceLave));
            lastaLaveFAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sumTialLave));
            lastaLaveFAnaly.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(sizeThanLave));
            lastaLaveFAnaly.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(singleDoubleThanLave));
            lastaLaveFAnaly.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(primeNumberThanLave));
            lastaLaveFAnaly.ThreeForm = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(fitLaveThanLave));

            fAnalyList.Add(lastaLaveFAnaly);
        }

        #endregion

        #region 遗漏
        /// <summary>
        /// 设置遗漏表
        /// </summary>
        /// <param name="eChoiceItem"></param>
        /// <param name="fAnalyList"></param>
        /// <param name="singleHashLave"></param>
        /// <param name="sizeThanLave"></param>
        /// <param name="spaceLave"></param>
        /// <param name="sumTialLave"></param>
        /// <param name="singleDoubleThanLave"></param>
        /// <param name="primeNumberThanLave"></param>
        /// <param name="fitLaveThanLave"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetLave(EChoiceAnalyChart eChoiceItem, List<CFitsAnaly> fAnalyList, List<int[]> singleHashLave,
                      List<int[]> sizeThanLave, List<int[]> spaceLave,
                       List<int[]> sumTialLave, List<int[]> singleDoubleThanLave, List<int[]> primeNumberThanLave, List<int[]> fitLaveThanLave)
        {

            //增加一个最大遗漏
            CFitsAnaly lastaLaveFAnaly = new CFitsAnaly();
            lastaLaveFAnaly.LottNumb = new ChartLottNumber() 
            {
                Nmuber = Message.MaxMiss,
                IsMerge = true
            };

            // Same pairing again, reduced with GetMaxMissing. This row is appended last, so it
            // ends up as the final stored entry.
            lastaLaveFAnaly.LottNumbHash = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(singleHashLave));
            lastaLaveFAnaly.Spacing = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(spaceLave));
            lastaLaveFAnaly.SumTial = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sumTialLave));
            lastaLaveFAnaly.SizeThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(sizeThanLave));
            lastaLaveFAnaly.SingleDoubleThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(singleDoubleThanLave));
            lastaLaveFAnaly.PrimeNumberThan = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(primeNumberThanLave));
            lastaLaveFAnaly.ThreeForm = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(fitLaveThanLave));

            fAnalyList.Add(lastaLaveFAnaly);
        }
        #endregion

        #endregion


        #region 三同号
        /// <summary>
        /// 增加三同号数据
        /// </summary>
        /// <param name="waitData"></param>
        /// <param name="fAnalyList"></param>
        /// <param name="fAnaly"></param>
        /// <param name="singleHashLave"></param>
        /// <param name="lottHash"></param>
        /// <param name="spaceHash"></param>
        /// <param name="chartBindData"></param>
        /// <param name="primeNumbers"></param>
        /// <param name="sizeThanLave"></param>
        /// <param name="fitAnaly"></param>
        /// <param name="singleDoubleThanLave"></param>
        /// <param name="singleDoubleThan"></param>
        /// <param name="primeNumberThanLave"></param>
        /// <param name="primeNumberThan"></param>
        /// <param name="spaceLave"></param>
        /// <param name="sumTialLave"></param>
        /// <param name="fLaveThanLave"></param>
        /// <param name="threeForm"></param>
        /// <param name="lastDatas"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetThreeTrend(List<CLottDataItem> waitData, List<CFitsAnaly> fAnalyList, ref CFitsAnaly fAnaly,
                        List<int[]> singleHashLave, List<string> lottHash, List<string> spaceHash,
                        ref ChartBindData chartBindData,  int[] primeNumbers, List<int[]> sizeThanLave, List<string> fitAnaly,
                        List<int[]> singleDoubleThanLave, List<string> singleDoubleThan,
                        List<int[]> primeNumberThanLave, List<string> primeNumberThan


                     , List<int[]> spaceLave, List<int[]> sumTialLave,

                        List<int[]> fLaveThanLave, List<string> threeForm,
                        ref int[] lastDatas)
        {



            #region 数据处理
            // Each draw adds one row and exactly one new array to each of the seven histories.
            // This keeps the histories aligned index by index with the draw rows.
            foreach (var item in waitData)
            {

                // A new instance is needed on each pass because the row is added to the list;
                // reusing one object would make every entry the same row.
                fAnaly = new CFitsAnaly();

                //赋彩中号
                fAnaly.LottNumb = AnalyHelper.GetFormatLottery(item, 7, false, null);
                //单选
                lastDatas = AnalyHelper.SetLottNumbHash(lottHash, singleHashLave.Last().ToArray(), item.LottNumb, out chartBindData);

                // The helper was given a copy of the previous array (LINQ ToArray), so the
                // returned array can be appended as a new entry without changing the earlier one.
                singleHashLave.Add(lastDatas);
                fAnaly.LottNumbHash = chartBindData;


                //各项所占数量
                int num = item.LottNumb.FindAll(a => a >= 5).Count;
                //大小
                lastDatas = AnalyHelper.SetMissList(fitAnaly, sizeThanLave.Last().ToArray(), num, out chartBindData);
                // The index is the count of numbers ≥5. For example, 2,5,8 gives 2, which selects
                // the third of the four labels.
                sizeThanLave.Add(lastDatas);
                fAnaly.SizeThan = chartBindData;



                //奇偶数
                num = item.LottNumb.FindAll(a => a % 2 == 1).Count;
                // The index is the count of odd numbers. For example, 3,4,7 gives 2.
                lastDatas = AnalyHelper.SetMissList(singleDoubleThan, singleDoubleThanLave.Last().ToArray(), num, out chartBindData);
                singleDoubleThanLave.Add(lastDatas);
                fAnaly.SingleDoubleThan = chartBindData;


                //质合数
                num = item.LottNumb.FindAll(a =>primeNumbers.Contains(a)).Count;
                // The index is the count of numbers found in primeNumbers {1,2,3,5,7}. For
                // example, 1,4,9 gives 1, because 1 is in that set.
                lastDatas = AnalyHelper.SetMissList(primeNumberThan, primeNumberThanLave.Last().ToArray(), num, out chartBindData);
                primeNumberThanLave.Add(lastDatas);
                fAnaly.PrimeNumberThan = chartBindData;

                //跨度
                num =item.LottNumb.Max()-item.LottNumb.Min();
                // The span is max minus min. For example, 2,5,8 gives 6, an index into the 0..9
                // labels.
                lastDatas = AnalyHelper.SetMissList(spaceHash, spaceLave.Last().ToArray(), num, out chartBindData);
                spaceLave.Add(lastDatas);
                fAnaly.Spacing = chartBindData;


                //和尾
                num = int.Parse(item.LottNumb.Sum().ToString().Last().ToString());
                // The sum tail is the last character of the sum's decimal text. For example, 9,8,7
                // sums to 24, giving "4" and so 4.
                lastDatas = AnalyHelper.SetMissList(spaceHash, sumTialLave.Last().ToArray(), num, out chartBindData);
                sumTialLave.Add(lastDatas);
                fAnaly.SumTial = chartBindData;



                //连势
                num = item.LottNumb.Distinct().Count() - 1;
                // Distinct count minus one: 3,3,3 gives 0, 1,1,2 gives 1 and 1,2,3 gives 2,
                // matching the three threeForm labels.
                lastDatas = AnalyHelper.SetMissList(threeForm, fLaveThanLave.Last().ToArray(), num, out chartBindData);
                fLaveThanLave.Add(lastDatas);
                fAnaly.ThreeForm = chartBindData;

                // Rows are appended in draw order, so draw rows come before any summary row added
                // later.
                fAnalyList.Add(fAnaly);
            }

            // Drops the zeroed seed so each history has exactly one array per draw. If waitData is
            // empty, all seven histories end up empty.
            singleHashLave.RemoveAt(0);
            spaceLave.RemoveAt(0);
            sumTialLave.RemoveAt(0);
            sizeThanLave.RemoveAt(0);
            singleDoubleThanLave.RemoveAt(0);
            primeNumberThanLave.RemoveAt(0);
            fLaveThanLave.RemoveAt(0);
            #endregion

            #region 设置走势图
            // Runs before any old-hot or summary row is added, so the line paths cover only the
            // draw rows' Spacing and SumTial cells.
            AnalyHelper.SetChartLinePath(fAnalyList.Select(a => a.Spacing).ToArray(), 1);
            AnalyHelper.SetChartLinePath(fAnalyList.Select(a => a.SumTial).ToArray(), 1);

            #endregion
        }

        #endregion

    }
}
