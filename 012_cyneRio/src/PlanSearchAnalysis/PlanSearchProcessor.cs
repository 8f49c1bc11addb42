/*
 * Runs a formula search over recent draw data for one game group and tallies the forecasts of the
 * plans that pass the user's filters. RunSearch stores the PlanSearch in PlanSearchObj and builds
 * a CFormulaSearchData from the latest draws, which a group-specific analyzer then prepares.
 * Search_Core_Testing then repeatedly builds plans, scores them through CountToResult and
 * VerifySearchData, and appends passing items to PlanSearchObj.SearchResult.
 * ComputeForecastSummary runs that search with no practical iteration cap, counts how often each
 * forecast value occurs among the results, writes the text into ForecastSum and sorts the results
 * by accuracy. Both fields are set only by RunSearch, so the private methods depend on it having
 * run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using zalvaVia;
using lanleTor.Logic;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.SSC.Enums;
using zenleNo.Structs;

namespace PlanSearchAnalysis
{
    /// <summary>
    /// 查找方案辅助模块
    /// </summary>
    internal class PlanSearchProcessor
    {
        /// <summary>
        /// 查找方案的主对象
        /// </summary>
        private PlanSearch PlanSearchObj;

        /// <summary>
        /// 采集类型
        /// </summary>
        private CFormulaSearchData SearchData;

        /// <summary>
        /// 查找方案并统计预测值
        /// </summary>
        /// <param name="gameGroup"></param>
        /// <param name="planSearch"></param>
        internal void ComputeForecastSummary(EGameTypeGroup gameGroup, PlanSearch planSearch)
        {
            // With maxCount at int.MaxValue, the search loop ends only when SearchResult reaches
            // SearchFormulaCount or SearchState is set to false.
            RunSearch(gameGroup, planSearch, int.MaxValue);

            // Single-code plans get a separate tally per forecast position, counting individual
            // characters; every other group counts whole forecast strings across all positions.
            if (planSearch.ChoiceItemGroupName.Equals(EChoiceItemList_Group.SingleCode))
            {
                Dictionary<string, int> dict = new Dictionary<string, int>();
                List<string> planForecast = new List<string>();
                List<string> lis = new List<string>();
                StringBuilder sb = new StringBuilder();
                int col = 0;
                SSearchResultItem item;
                SSearchResultItem searchResult;

                //判断方案位置值的个数
                if (PlanSearchObj.SearchResult.Count >= 1)
                {
                    // The number of columns is taken from the first result only; every later
                    // result is assumed to have at least that many ForecastValue entries, or
                    // indexing it at column j throws. With no results, col stays 0 and ForecastSum
                    // becomes an empty join.
                    item = PlanSearchObj.SearchResult[0];
                    if (item.ForecastValue.Count >= 1)
                    {
                        col = PlanSearchObj.SearchResult.First().ForecastValue.Count();
                    }
                }

                for (int j = 0; j < col; j++)
                {
                    // The dictionary is reused, so it must be cleared for each column; otherwise
                    // counts from earlier positions would leak into this one.
                    dict.Clear();
                    for (int x = 0; x < PlanSearchObj.SearchResult.Count; x++)
                    {
                        searchResult = PlanSearchObj.SearchResult[x];
                        string temp = searchResult.ForecastValue[j];
                        // Each character of the forecast string is counted on its own. For
                        // example, if column 0 holds "13" in one result and "35" in another, the
                        // tally is 3:2, 1:1, 5:1.
                        lis = temp.Select(a => a.ToString()).ToList();
                        foreach (string key in lis)
                        {
                            if (dict.Keys.Contains(key))
                            {
                                dict[key] = dict[key] + 1;
                            }
                            else
                            {
                                dict[key] = 1;
                            }
                        }
                    }

                    sb.Clear();
                    // The j-th character of resource string 1310 is formatted into the header for
                    // column j, so that string must be at least col characters long.
                    sb.Append(string.Format(Resources.ResourceStrings.GetString(1288), Resources.ResourceStrings.GetString(1310)[j].ToString(), Environment.NewLine));
                    // Entries are listed in descending order of count; entries with equal counts
                    // keep no guaranteed relative order beyond what the sort preserves from
                    // dictionary enumeration.
                    foreach (var kv in dict.OrderByDescending(entry => entry.Value))
                    {
                        sb.Append(string.Format(Resources.ResourceStrings.GetString(1324), kv.Key, kv.Value, Environment.NewLine));
                    }
                    planForecast.Add(sb.ToString());
                }

                PlanSearchObj.ForecastSum = string.Join(Environment.NewLine, planForecast);
            }
            else
            {
                // Here each forecast string is counted as one key, whatever position it came from.
                // Two results forecasting "12" in different slots add 2 to the same key.
                Dictionary<string, int> dict = new Dictionary<string, int>();
                StringBuilder sbResult = new StringBuilder();
                SSearchResultItem searchResult;

                for (int x = 0; x < PlanSearchObj.SearchResult.Count; x++)
                {
                    for (int y = 0; y < PlanSearchObj.SearchResult[x].ForecastValue.Count; y++)
                    {
                        searchResult = PlanSearchObj.SearchResult[x];
                        string s = searchResult.ForecastValue[y];
                        if (dict.Keys.Contains(s))
                        {
                            dict[s] = dict[s] + 1;
                        }
                        else
                        {
                            dict[s] = 1;
                        }
                    }
                }

                foreach (var kv in dict.OrderByDescending(entry => entry.Value))
                {
                    sbResult.Append(string.Format(Resources.ResourceStrings.GetString(1324), kv.Key, kv.Value, Environment.NewLine));
                }
                PlanSearchObj.ForecastSum = sbResult.ToString();
            }

            //排序
            PlanSearchObj.SearchResult = PlanSearchObj.SearchResult.OrderByDescending(a => a.YesRate).ToList();
            // Sorting happens after the tally, so the summary text is independent of result order;
            // the list handed back is ordered from highest to lowest YesRate.
            GC.Collect();
        }

        /// <summary>
        /// 开始搜索对象
        /// </summary>
        /// <param name="gameGroup"></param>
        /// <param name="planSearch"></param>
        /// <param name="maxCount"></param>
        internal void RunSearch(EGameTypeGroup gameGroup, PlanSearch planSearch, int maxCount)
        {
            #region 数据查证
            // The PlanSearch object is kept as shared state; Search_Core_Testing and CountToResult
            // read its filters, limits and SearchState through this field.
            PlanSearchObj = planSearch;
            PlanSearchObj.SearchState = true;
            // Results and their count are reset so that each run starts empty. The object is
            // reused across searches and otherwise would accumulate items from earlier runs.
            PlanSearchObj.SearchResult.Clear();
            PlanSearchObj.SearchResultCount = 0;

            List<int> posision = planSearch.ChoiceItemName.ToAnalyPosition();
            // Skipping Count minus AnalyIssueCount keeps only the newest AnalyIssueCount draws. If
            // AnalyIssueCount is at least the number of draws, the skip count is zero or negative
            // and every draw is kept.
            List<CLottDataItem> linqDataItem = zalvaVia.App.AppCoreProject.LotteryData.Skip(zalvaVia.App.AppCoreProject.LotteryData.Count - planSearch.AnalyIssueCount).ToList();
            List<CLottAnalyData> analyData = DigitUtils.IssueFormatter.ToAnalyData(linqDataItem, posision);

            SearchData = new CFormulaSearchData();
            SearchData.LottType = zalvaVia.App.AppCoreProject.GameType;
            SearchData.ChoiceItemGroup = planSearch.ChoiceItemGroupName;
            SearchData.ChoiceItemName = planSearch.ChoiceItemName;
            SearchData.LottAnalyData = analyData;
            // A clock-seeded random starting code; Search_Core_Testing adds 1 to it after every
            // attempt, so each attempt in a run uses a distinct consecutive code.
            SearchData.SearchCode = new Random((int)DateTime.Now.Ticks).Next(5202, 1626962649);
            SearchData.CodeCount = planSearch.CodeCount;
            SearchData.PlanCycle = planSearch.PlanCycle;
            SearchData.IsSure = planSearch.IsSure;
            #endregion

            // Each game group has its own analyzer that returns a replacement CFormulaSearchData.
            // An unmatched group leaves SearchData as built above.
            switch (gameGroup)
            {
                case EGameTypeGroup.Lottery:
                    SearchData = new LotteryFormulaAnalysis2.LotteryFormulaAnalyzer().AnalyzeFormula(SearchData);
                    break;
                case EGameTypeGroup.BJPK10:
                    SearchData = new LotteryFormulaSearch.FormulaSearchRunner().RunFormulaSearch(SearchData);
                    break;
                case EGameTypeGroup.CQSC:
                    SearchData = new LotteryFormulaAnalysis.FormulaSearchProcessor().ApplyChoiceGroup(SearchData);
                    break;
                case EGameTypeGroup.CQSF:
                    SearchData = new LotteryAnalysis3.LottoFormulaAnalyzer().BuildFormulaSearch(SearchData);
                    break;
                case EGameTypeGroup.PLW:
                    SearchData = new LottoAnalysis.LottoFormulaAnalyzer().BuildSearchData(SearchData);
                    break;
                case EGameTypeGroup.FT:
                    SearchData = new LotteryAnalysis.LotteryFormulaProcessor().CreateFormulaData(SearchData);
                    break;
                case EGameTypeGroup.MHZZ:
                    SearchData = new LotteryFormulaSearch2.FormulaSearchProcessor().RunSearch(SearchData);
                    break;
                case EGameTypeGroup.SSCDZX:
                    SearchData = new LotteryFormulaSearch3.FormulaSearchProcessor().RunSearch(SearchData);
                    break;
                case EGameTypeGroup.SSCHZX:
                    SearchData = new LotteryAnalysis2.LotteryFormulaProcessor().ApplyFormula(SearchData);
                    break;
                default:
                    break;
            }
            Search_Core_Testing(gameGroup, maxCount);
        }

        /// <summary>
        /// 开始验算是否达到要求的参数
        /// </summary>
        /// <param name="gameGroup"></param>
        /// <param name="maxCount"></param>
        private void Search_Core_Testing(EGameTypeGroup gameGroup, int maxCount)
        {
            // dataItem starts empty, and the switch below leaves it unchanged for an unmatched
            // group, so such a group never produces a result and runs until maxCount or a stop.
            SSearchResultItem item = default(SSearchResultItem);
            int sleepCount = 0;
            List<CPlanData> dataItem = new List<CPlanData>();
            int j = 0;
            bool isResult;

            while (j < maxCount)
            {
                j++;
                // Every 15 attempts the loop sleeps 5 ms, so a long or unbounded search does not
                // keep a core fully busy.
                sleepCount++;
                if (sleepCount >= 15)
                {
                    sleepCount = 0;
                    Thread.Sleep(5);
                }

                //根据不同的彩种，取得预测信息
                switch (gameGroup)
                {
                    case EGameTypeGroup.Lottery:
                        dataItem = LottoPlanning.PlanBuilder.BuildPlans(SearchData);
                        break;
                    case EGameTypeGroup.BJPK10:
                        dataItem = LotteryPlanning4.PlanBuilder.BuildPlans(SearchData);
                        break;
                    case EGameTypeGroup.CQSC:
                        dataItem = LotteryPlanning2.PlanBuilder.BuildPlans(SearchData);
                        break;
                    case EGameTypeGroup.CQSF:
                        dataItem = AppPlanning.FormulaPlanBuilder.BuildPlans(SearchData);
                        break;
                    case EGameTypeGroup.PLW:
                        dataItem = ForecastPlanning.PlanBuilder.BuildPlans(SearchData);
                        break;
                    case EGameTypeGroup.FT:
                        dataItem = LotteryPlanning6.PlanGenerator.BuildPlans(SearchData);
                        break;
                    case EGameTypeGroup.MHZZ:
                        dataItem = PlanForecasting.PlanSearcher.BuildPlans(SearchData);
                        break;
                    case EGameTypeGroup.SSCDZX:
                        dataItem = LotteryPlanning.PlanBuilder.BuildPlans(SearchData);
                        break;
                    case EGameTypeGroup.SSCHZX:
                        dataItem = LotteryPlanning3.PlanBuilder.BuildPlans(SearchData);
                        break;
                    default:
                        break;
                }

                //验算方案，符合要求的加入结果
                if (dataItem.Count >= 1)
                {
                    isResult = CountToResult(dataItem, out item);
                    if (isResult)
                    {
                        PlanSearchObj.SearchResult.Add(item);
                        PlanSearchObj.SearchResultCount = PlanSearchObj.SearchResult.Count;
                        // The result count is mirrored into SearchResultCount right after each
                        // add, so a reader polling that property sees progress during the run.
                        Thread.Sleep(1);
                    }
                }

                //更改搜索次数
                SearchData.SearchCode += 1;

                // Both exit checks run after the attempt, so at least one attempt is made. The
                // result cap is also checked before SearchState, so reaching the cap ends the run
                // even if no stop was requested.
                if (PlanSearchObj.SearchResult.Count >= PlanSearchObj.SearchFormulaCount)
                {
                    return;
                }
                if (!PlanSearchObj.SearchState)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 计算得到结果
        /// </summary>
        /// <param name="planData"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool CountToResult(List<CPlanData> planData, out SSearchResultItem item)
        {
            /*完成周期数*/
            int CompleteCycleItem = planData.Where(o => o.IsWin != null).Count();
            // The display separator follows the choice group: a comma for single-code plans,
            // otherwise a vertical bar, used for ForecastValueTxt below.
            string CompleteCycleLink = SearchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.SingleCode) ? "," : "|";
            /*累计准确率*/
            double YesRateItem = (planData.Where(o => o.IsWin != null && (bool)o.IsWin).Count() / (double)CompleteCycleItem) * 100;

            // Plans with a null IsWin are left out of the completed cycles and the accuracy. If
            // none are complete, 0/0 gives NaN, and because NaN > 0 is false, YesRate is stored as
            // 0. Otherwise, 7 wins in 10 completed cycles gives 70.
            item = new SSearchResultItem
            {
                Guid = System.Guid.NewGuid().ToString("D"),
                FormulaCode = SearchData.SearchCode,
                StartIssue = SearchData.LottAnalyData.First().SourceLottIssue,
                CompleteCycle = CompleteCycleItem,
                YesRate = YesRateItem > 0 ? YesRateItem : 0,
                ExcessIssue = planData.Last().PlanIssues.Count - (planData.Last().Index - 1),
                MaxRightCycle = PlanMath.NumberHelpers.LongestWinStreak(planData, true),
                NowRightCycle = PlanMath.NumberHelpers.CurrentStreak(planData, true),
                MaxErrorCycle = PlanMath.NumberHelpers.LongestWinStreak(planData, false),
                NowErrorCycle = PlanMath.NumberHelpers.CurrentStreak(planData, false),
                ForecastValue = planData.Last().ForecastValue,
                ForecastValueTxt = string.Join(CompleteCycleLink, planData.Last().ForecastValue),
            };

            // The item is always built and returned through the out parameter, even when a filter
            // rejects it; only the return value decides whether the caller stores it. Filters are
            // checked in a fixed order and the first failure returns false at once.
            bool isItemResult = false;
            // A filter takes part only when its IsUse flag is set; with no flags set, every scored
            // plan passes.
            if (PlanSearchObj.CompleteCycle.IsUse)
            {
                isItemResult = VerifySearchData(
                        PlanSearchObj.CompleteCycle.Option
                        , PlanSearchObj.CompleteCycle.Values
                        , item.CompleteCycle
                        );
                if (isItemResult == false) { return false; }
            }

            if (PlanSearchObj.YesRate.IsUse)
            {
                isItemResult = VerifySearchData(
                        PlanSearchObj.YesRate.Option
                        , PlanSearchObj.YesRate.Values
                        , item.YesRate
                    );
                if (isItemResult == false) { return false; }
            }
            if (PlanSearchObj.ExcessIssue.IsUse)
            {
                isItemResult = VerifySearchData(
                    PlanSearchObj.ExcessIssue.Option
                    , PlanSearchObj.ExcessIssue.Values
                    , item.ExcessIssue
                    );
                if (isItemResult == false) { return false; }
            }
            if (PlanSearchObj.MaxRightCycle.IsUse)
            {
                isItemResult = VerifySearchData(
                    PlanSearchObj.MaxRightCycle.Option
                    , PlanSearchObj.MaxRightCycle.Values
                    , item.MaxRightCycle
                    );
                if (isItemResult == false) { return false; }
            }
            if (PlanSearchObj.NowRightCycle.IsUse)
            {
                isItemResult = VerifySearchData(
                    PlanSearchObj.NowRightCycle.Option
                    , PlanSearchObj.NowRightCycle.Values
                    , item.NowRightCycle
                    );
                if (isItemResult == false) { return false; }
            }
            if (PlanSearchObj.MaxErrorCycle.IsUse)
            {
                isItemResult = VerifySearchData(
                    PlanSearchObj.MaxErrorCycle.Option
                    , PlanSearchObj.MaxErrorCycle.Values
                    , item.MaxErrorCycle
                    );
                if (isItemResult == false) { return false; }
            }
            if (PlanSearchObj.NowErrorCycle.IsUse)
            {
                isItemResult = VerifySearchData(
                    PlanSearchObj.NowErrorCycle.Option
                    , PlanSearchObj.NowErrorCycle.Values
                    , item.NowErrorCycle
                    );
                if (isItemResult == false) { return false; }
            }
            return true;
        }

        /// <summary>
        /// 开始验算选码
        /// </summary>
        /// <param name="option"></param>
        /// <param name="value"></param>
        /// <param name="actual"></param>
        /// <returns></returns>
        private bool VerifySearchData(EPlanSearchOption option, int value, double actual)
        {
            // The threshold is an int while the actual value is a double, so for YesRate an Equal
            // filter passes only when the rate is exactly a whole number, such as 50 from 5 wins
            // in 10 completed cycles.
            switch (option)
            {
                case EPlanSearchOption.Equal:
                    if (actual != value)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                case EPlanSearchOption.Greater:
                    if (actual > value)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                // GreaterEqual passes when actual is at least value. For example, a value of 3
                // accepts 3.0 and 4.5 and rejects 2.9.
                case EPlanSearchOption.GreaterEqual:
                    if (actual < value)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                default:
                    // An option not covered by this switch always rejects the plan, so
                    // CountToResult returns false for it.
                    return false;
            }
        }
    }


}
