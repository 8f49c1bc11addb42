/*
 * Builds the rows of a five-position hot/cold chart from a list of draws and stores them in the
 * shared project data under the chosen chart item. For each draw, each position keeps a running
 * array of eleven values. AnalyHelper.SetMissList derives each new array from the previous draw's
 * array and also returns the bind data for that draw. After the draws, the code adds line-path
 * data, then five recommendation rows, either reused from the last result or freshly defaulted,
 * then three summary rows computed from the per-position arrays. The finished rows replace the
 * contents of the existing list in AnalyDataDic rather than the list itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.C11X5.Enums;
using zenleNo.Classs;
using zenleNo.C11X5.Classs;
using zalvaVia;

namespace elvaDex.ChartAllSee.C11X5
{
    /// <summary>
    /// 数据分析-冷热排行
    /// </summary>
    class FiveChartAnaly
    {
        /// <summary>
        /// 开始数据分析
        /// </summary>
        /// <param name="eChoiceItem">选择项目</param>
        /// <param name="waitData">待处理的数据源</param>
        internal void StartAnaly(EChoiceAnalyChart eChoiceItem ,List<CLottDataItem> waitData)
        {
            //第一步：准备好数据集合
            List<CFiveChart> ale_ResultChart = new List<CFiveChart>();                                                          //计算结果
            // The eleven number labels are "01" to "11". A label's index equals the drawn number
            // minus one, which is how balNumb picks it below.
            List<string> ale_NumberList = Enumerable.Range(1, 11).Select(a =>a.ToString().PadLeft(2,'0')).ToList();            //号码区
            CFiveChart _FunResultChart = new CFiveChart();                                                                      //计算时临时保存
            // Each list starts with one all-zero array so that Last() has a previous row for the
            // first draw. This seed is removed after the loop.
            List<int[]> BalsA_Missing = new List<int[]> { new int[11] }; //以数组形式，保存开奖数据
            List<int[]> BalsB_Missing = new List<int[]> { new int[11] }; //以数组形式，保存开奖数据
            List<int[]> BalsC_Missing = new List<int[]> { new int[11] }; //以数组形式，保存开奖数据
            List<int[]> BalsD_Missing = new List<int[]> { new int[11] }; //以数组形式，保存开奖数据
            List<int[]> BalsE_Missing = new List<int[]> { new int[11] }; //以数组形式，保存开奖数据
            int[] Percents = new int[11];//每位前进的概率和
            ChartBindData _FunBindData = new ChartBindData();
            #region 第二步：分析开始

            foreach (var item in waitData)
            {
                // A new chart object is needed for each draw, because reusing one instance would
                // make every added row the same object.
                _FunResultChart = new CFiveChart();
                _FunResultChart.LottNumb = AnalyHelper.GetFormatLottery(item, 6, true);

                /*冷热分析*/ 
                int balNumb = item.LottNumb[0] - 1;
                // balNumb turns the drawn number at position 0 into an index, so a drawn 7 gives
                // 6. Last().ToArray() passes a copy, so SetMissList cannot change the array
                // already stored for the previous draw. The returned array becomes the last row
                // for the next draw.
                Percents = AnalyHelper.SetMissList(ale_NumberList, BalsA_Missing.Last().ToArray(), balNumb, out _FunBindData);
                BalsA_Missing.Add(Percents);
                _FunResultChart.NumbersA = _FunBindData;
                // The same step repeats for positions 1 to 4, each with its own list, so the five
                // positions never share running state.
                balNumb = item.LottNumb[1] - 1;
                Percents = AnalyHelper.SetMissList(ale_NumberList, BalsB_Missing.Last().ToArray(), balNumb, out _FunBindData);
                BalsB_Missing.Add(Percents);
                _FunResultChart.NumbersB = _FunBindData;
                balNumb = item.LottNumb[2] - 1;
                Percents = AnalyHelper.SetMissList(ale_NumberList, BalsC_Missing.Last().ToArray(), balNumb, out _FunBindData);
                BalsC_Missing.Add(Percents);
                _FunResultChart.NumbersC = _FunBindData;
                balNumb = item.LottNumb[3] - 1;
                Percents = AnalyHelper.SetMissList(ale_NumberList, BalsD_Missing.Last().ToArray(), balNumb, out _FunBindData);
                BalsD_Missing.Add(Percents);
                _FunResultChart.NumbersD = _FunBindData;
                balNumb = item.LottNumb[4] - 1;
                Percents = AnalyHelper.SetMissList(ale_NumberList, BalsE_Missing.Last().ToArray(), balNumb, out _FunBindData);
                BalsE_Missing.Add(Percents);
                _FunResultChart.NumbersE = _FunBindData;
                //数据依次加入数据集合
                ale_ResultChart.Add(_FunResultChart);
            }
            // Once the seed is dropped, each list holds exactly one array per draw, in draw order,
            // and the summary rows are computed from these.
            BalsA_Missing.RemoveAt(0);//删除第一个统一数组
            BalsB_Missing.RemoveAt(0);
            BalsC_Missing.RemoveAt(0);
            BalsD_Missing.RemoveAt(0);
            BalsE_Missing.RemoveAt(0);
            //计算路线之前准备折线图的基数据
            AnalyHelper.SetChartLinePath(ale_ResultChart.Select(a => a.NumbersA).ToArray(), 1);
            AnalyHelper.SetChartLinePath(ale_ResultChart.Select(a => a.NumbersB).ToArray(), 1);
            AnalyHelper.SetChartLinePath(ale_ResultChart.Select(a => a.NumbersC).ToArray(), 1);
            AnalyHelper.SetChartLinePath(ale_ResultChart.Select(a => a.NumbersD).ToArray(), 1);
            AnalyHelper.SetChartLinePath(ale_ResultChart.Select(a => a.NumbersE).ToArray(), 1);
            
            #endregion

            #region 第三步：追加默认和自定义数据
            // A previous result built by this method ends with five recommendation rows followed
            // by three summary rows, so its last eight rows hold both. The check reads that list
            // before it is cleared at the end of the method.
            if (zalvaVia.App.AllSeeProject.IsUserRecord && zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count >= 8) //沿用上次结果中的5条推荐数据
            {
                // For a Count of 20 the loop runs i = 12 to 16, copying the five recommendation
                // rows and skipping the summary rows at 17 to 19. Cloning keeps the new rows from
                // being the same objects as the old ones.
                for (int i = zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 8; i < zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Count - 3; i++)
                {
                    ale_ResultChart.Add((CFiveChart)(((CFiveChart)zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem][i]).Clone()));
                }
            }
            else
            {
                // One default recommendation row is made per position label, used when there is no
                // user record or the previous result has fewer than eight rows.
                List<string> intList = new List<string> { "万", "千", "百", "十", "个" };
                List<int> i2z = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int i = 0; i < 5; i++)//追加5条默认值
                {
                    _FunResultChart = new CFiveChart();
                    _FunResultChart.LottNumb = new ChartLottNumber { Nmuber = $"{intList[i]}位推荐号码", IsMerge = true };
                    _FunResultChart.NumbersA = AnalyHelper.ForecastFormat(i2z, true);
                    _FunResultChart.NumbersB = AnalyHelper.ForecastFormat(i2z, true);
                    _FunResultChart.NumbersC = AnalyHelper.ForecastFormat(i2z, true);
                    _FunResultChart.NumbersD = AnalyHelper.ForecastFormat(i2z, true);
                    _FunResultChart.NumbersE = AnalyHelper.ForecastFormat(i2z, true);
                    ale_ResultChart.Add(_FunResultChart);
                }
            }
            #endregion

            #region 追加统计数据
            //------统计数据
            _FunResultChart = new CFiveChart();
            // The summary rows are built from the per-position arrays, not from the bind data.
            // They are appended last so the final three rows are always these, which the reuse
            // branch above depends on.
            _FunResultChart.LottNumb = new ChartLottNumber { Nmuber = "出现次数", IsMerge = true };
            _FunResultChart.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(BalsA_Missing));
            _FunResultChart.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(BalsB_Missing));
            _FunResultChart.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(BalsC_Missing));
            _FunResultChart.NumbersD = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(BalsD_Missing));
            _FunResultChart.NumbersE = AnalyHelper.SumDataFormat(AnalyHelper.GetIndexCount(BalsE_Missing));
            ale_ResultChart.Add(_FunResultChart);
            _FunResultChart = new CFiveChart();
            _FunResultChart.LottNumb = new ChartLottNumber { Nmuber = "最大连出", IsMerge = true };
            _FunResultChart.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(BalsA_Missing));
            _FunResultChart.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(BalsB_Missing));
            _FunResultChart.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(BalsC_Missing));
            _FunResultChart.NumbersD = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(BalsD_Missing));
            _FunResultChart.NumbersE = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxConnect(BalsE_Missing));
            ale_ResultChart.Add(_FunResultChart);
            _FunResultChart = new CFiveChart();
            _FunResultChart.LottNumb = new ChartLottNumber { Nmuber = "最大遗漏", IsMerge = true };
            _FunResultChart.NumbersA = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(BalsA_Missing));
            _FunResultChart.NumbersB = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(BalsB_Missing));
            _FunResultChart.NumbersC = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(BalsC_Missing));
            _FunResultChart.NumbersD = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(BalsD_Missing));
            _FunResultChart.NumbersE = AnalyHelper.SumDataFormat(AnalyHelper.GetMaxMissing(BalsE_Missing));
            ale_ResultChart.Add(_FunResultChart);
            #endregion
            //结果返回
            zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Clear();
            // The existing list is cleared and refilled in place, so anything holding a reference
            // to AnalyDataDic[eChoiceItem] sees the new rows.
            for (int i = 0; i < ale_ResultChart.Count; i++)
            {
                zalvaVia.App.AllSeeProject.AnalyDataDic[eChoiceItem].Add(ale_ResultChart[i]);
            }

        }




    }
}
