/*
 * Searches numbered candidate formulas for ones whose back-tested record over recent draws meets
 * the user's filters. SearchIndex stores the PlanSearch in a field, builds analysis data from the
 * last AnalyIssueCount draws and lets the game group's BirthAllLottery reformat it.
 * StartFormulaSearch then tests one formula code per step through that group's PlanTesting, scores
 * it in ResultTesting against the filters via OptionTesting, and keeps those that pass.
 * StartSearch runs that search without a practical attempt cap, writes a frequency summary of the
 * kept forecasts to ForecastSum and sorts the results by hit rate. Both fields are set only in
 * SearchIndex, so the other methods rely on it having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using zalvaVia;
using zenleNo.Enums;
using zenleNo.Structs;
using zenleNo.Classs;
using System.Threading;
using zenleNo.SSC.Enums;

namespace cyneRio.PlanFormula
{
    internal class FormulaSearch
    {
        /// <summary>
        /// Same object as the PlanSearch passed to SearchIndex, so results and counters written
        /// here are seen by the caller.
        /// </summary>
        PlanSearch _planSearchSetUp;    //搜索设置
        /// <summary>
        /// Inputs for the current search; its SearchCode is the code of the formula being tested
        /// and advances by one per step.
        /// </summary>
        CFormulaSearchData _searchData;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void StartSearch(EGameTypeGroup gameGroup, PlanSearch planSearch)
        {
            // With int.MaxValue as the cap, the attempt limit plays no practical part; the search
            // ends on reaching SearchFormulaCount results or when SearchState is false.
            this.SearchIndex(gameGroup, planSearch, int.MaxValue);

            // For the LongHu group the summary is per position: for each forecast position it
            // counts every single character of that position's forecast across all results, e.g.
            // position-0 forecasts "AB" and "A" give A:2 and B:1.
            if (planSearch.ChoiceItemGroupName.Equals(EChoiceItemList_Group.LongHu))
            {
                Dictionary<string, int> countData = new Dictionary<string, int>();
                List<string> countDataList = new List<string>();
                StringBuilder sb = new StringBuilder();

                int resultCount = 0;
                // The position count comes from the first result; with no results it stays 0 and
                // the summary is empty.
                if (_planSearchSetUp.SearchResult.Count >= 1)
                    if (_planSearchSetUp.SearchResult[0].ForecastValue.Count >= 1)
                    {
                        resultCount = _planSearchSetUp.SearchResult.First().ForecastValue.Count();
                    }
                for (int i = 0; i < resultCount; i++)
                {
                    countData.Clear();
                    for (int searchIndex = 0; searchIndex < this._planSearchSetUp.SearchResult.Count; searchIndex++)
                    {
                        SSearchResultItem resultItem = _planSearchSetUp.SearchResult[searchIndex];
                        foreach (string winValue in resultItem.ForecastValue[i].Select(x => x.ToString()).ToList())
                        {
                            if (countData.Keys.Contains(winValue))
                            {
                                countData[winValue]++;
                            }
                            else
                            {
                                countData[winValue] = 1;
                            }
                        }
                    }
                    sb.Clear();
                    // The block heading uses the i-th character of the fixed label text, so the
                    // position count must not exceed that text's length.
                    sb.Append(string.Format("{0}龙：{1}", "龙虎斗某个位置统计：".ToCharArray()[i].ToString(), Environment.NewLine));
                    foreach (KeyValuePair<string, int> item in countData.OrderByDescending(x => x.Value))
                    {
                        sb.Append(string.Format("{0}:{1}次{2}", item.Key, item.Value, Environment.NewLine));
                    }
                    countDataList.Add(sb.ToString());
                }
                // Blocks are joined by a newline, and since each block already ends with one, a
                // blank line separates them.
                _planSearchSetUp.ForecastSum = string.Join(Environment.NewLine, countDataList);
            }
            else
            {
                // Otherwise each whole forecast value is counted across all results, e.g.
                // forecasts [3, 5] and [5, 8] give 5:2次, 3:1次 and 8:1次, most frequent first.
                Dictionary<string, int> countData = new Dictionary<string, int>();
                StringBuilder sb = new StringBuilder();
                for (int searchIndex = 0; searchIndex < this._planSearchSetUp.SearchResult.Count; searchIndex++)
                {
                    for (int resultIndex = 0; resultIndex < this._planSearchSetUp.SearchResult[searchIndex].ForecastValue.Count; resultIndex++)
                    {
                        if (countData.Keys.Contains(this._planSearchSetUp.SearchResult[searchIndex].ForecastValue[resultIndex]))
                        {
                            countData[this._planSearchSetUp.SearchResult[searchIndex].ForecastValue[resultIndex]]++;
                        }
                        else
                        {
                            countData[this._planSearchSetUp.SearchResult[searchIndex].ForecastValue[resultIndex]] = 1;
                        }
                    }
                }
                foreach (KeyValuePair<string, int> item in countData.OrderByDescending(x => x.Value))
                {
                    sb.Append(string.Format("{0}:{1}次{2}", item.Key, item.Value, Environment.NewLine));
                }
                _planSearchSetUp.ForecastSum = sb.ToString();
            }
            // Sorting happens after the summary, which does not depend on result order; callers
            // then see the highest hit rate first.
            this._planSearchSetUp.SearchResult = this._planSearchSetUp.SearchResult.OrderByDescending(x => x.YesRate).ToList();
            GC.Collect();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SearchIndex(EGameTypeGroup gameGroup, PlanSearch planSearch, int maxSearchCount)
        {
            // Stored before anything else because the step loop and ResultTesting read the
            // settings only through this field.
            this._planSearchSetUp = planSearch;
            // Set on entry so the step loop runs until another stop condition or until SearchState
            // becomes false.
            this._planSearchSetUp.SearchState = true;
            this._planSearchSetUp.SearchResult.Clear();
            this._planSearchSetUp.SearchResultCount = 0;   //搜索结果计数
            List<int> anlyPosition = planSearch.ChoiceItemName.ToAnalyPosition();
            // Keeps the last AnalyIssueCount draws: with 1000 draws and AnalyIssueCount 200 it
            // skips 800, and if AnalyIssueCount exceeds the draw count the negative skip keeps
            // every draw.
            List<CLottAnalyData> analyLottData = App.AppCoreProject.LotteryData.Skip(App.AppCoreProject.LotteryData.Count - planSearch.AnalyIssueCount).ToList().GetAnalyLottData(anlyPosition);

            // The first formula code is random, from 5202 up to but not including 1626962649,
            // seeded from the clock, so separate searches usually start at different points; later
            // codes follow it one by one.
            this._searchData = new CFormulaSearchData()
            {
                LottType = App.AppCoreProject.GameType,
                ChoiceItemGroup = planSearch.ChoiceItemGroupName,
                ChoiceItemName = planSearch.ChoiceItemName,
                LottAnalyData = analyLottData,
                SearchCode = new Random((int)DateTime.Now.Ticks).Next(5202, 1626962649),
                CodeCount = planSearch.CodeCount,
                PlanCycle = planSearch.PlanCycle,
                IsSure = planSearch.IsSure
            };

            // Each group's FormatLottData returns the data that replaces _searchData; a group not
            // listed keeps the data as built.
            switch (gameGroup)
            {
                case EGameTypeGroup.SSC:
                    _searchData = new SSC.BirthAllLottery().FormatLottData(_searchData);
                    break;
                case EGameTypeGroup.PK10:
                    _searchData = new PK10.BirthAllLottery().FormatLottData(_searchData);
                    break;
                case EGameTypeGroup.C11X5:
                    _searchData = new C11X5.BirthAllLottery().FormatLottData(_searchData);
                    break;
                case EGameTypeGroup.K3:
                    _searchData = new K3.BirthAllLottery().FormatLottData(_searchData);
                    break;
                case EGameTypeGroup.KL10:
                    _searchData = new KL10.BirthAllLottery().FormatLottData(_searchData);
                    break;
                case EGameTypeGroup.KL8:
                    _searchData = new KL8.BirthAllLottery().FormatLottData(_searchData);
                    break;
                case EGameTypeGroup.XY28:
                    _searchData = new XY28.BirthAllLottery().FormatLottData(_searchData);
                    break;
                case EGameTypeGroup.SSL:
                    _searchData = new SSL.BirthAllLottery().FormatLottData(_searchData);
                    break;
                case EGameTypeGroup.LHC:
                    _searchData = new LHC.BirthAllLottery().FormatLottData(_searchData);
                    break;
            }

            StartFormulaSearch(gameGroup, maxSearchCount);
        }

#pragma warning disable
        /// <summary>
        /// 开始数据公式搜索
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartFormulaSearch(EGameTypeGroup gameGroup, int maxSearchCount)
        {
            SSearchResultItem resultItem = new SSearchResultItem();
            // Counts steps so that every 15th step sleeps 5 ms: the counter goes from 1 to 15,
            // sleeps, then resets to 0.
            int dosteInt = 0;
            List<CPlanData> searchResult = new List<CPlanData>();
            for (int searchCodeIndex = 0; ; searchCodeIndex++)
            {
                // A cap of zero or less tests nothing.
                if (searchCodeIndex >= maxSearchCount)
                {
                    break;
                }
                dosteInt++;
                if (dosteInt >= 15)
                {
                    dosteInt = 0;
                    Thread.Sleep(5);
                }
                // PlanTest back-tests the formula numbered by _searchData.SearchCode; for a group
                // not listed, the previous list is reused, and that list starts empty.
                switch (gameGroup)
                {
                    case EGameTypeGroup.SSC:
                        searchResult = SSC.PlanTesting.PlanTest(_searchData);
                        break;
                    case EGameTypeGroup.PK10:
                        searchResult = PK10.PlanTesting.PlanTest(_searchData);
                        break;
                    case EGameTypeGroup.C11X5:
                        searchResult = C11X5.PlanTesting.PlanTest(_searchData);
                        break;
                    case EGameTypeGroup.K3:
                        searchResult = K3.PlanTesting.PlanTest(_searchData);
                        break;
                    case EGameTypeGroup.KL10:
                        searchResult = KL10.PlanTesting.PlanTest(_searchData);
                        break;
                    case EGameTypeGroup.KL8:
                        searchResult = KL8.PlanTesting.PlanTest(_searchData);
                        break;
                    case EGameTypeGroup.XY28:
                        searchResult = XY28.PlanTesting.PlanTest(_searchData);
                        break;
                    case EGameTypeGroup.SSL:
                        searchResult = SSL.PlanTesting.PlanTest(_searchData);
                        break;
                    case EGameTypeGroup.LHC:
                        searchResult = LHC.PlanTesting.PlanTest(_searchData);
                        break;
                }

                // An empty test list is skipped, because ResultTesting reads its last entry.
                if (searchResult.Count >= 1)
                {
                    // 判断结果 
                    if (ResultTesting(searchResult, out resultItem))
                    {
                        this._planSearchSetUp.SearchResult.Add(resultItem);
                        // SearchResultCount mirrors the list size for readers of the PlanSearch.
                        this._planSearchSetUp.SearchResultCount = this._planSearchSetUp.SearchResult.Count;
                        Thread.Sleep(1);
                    }
                }
                // The code advances whether or not the formula was kept; the kept item already
                // holds its own code, so this does not shift its FormulaCode.
                _searchData.SearchCode++;
                //判断已有公式数量
                if (this._planSearchSetUp.SearchResult.Count >= this._planSearchSetUp.SearchFormulaCount || this._planSearchSetUp.SearchState == false)
                {
                    break;
                }
            }
        }
#pragma warning restore

        /// <summary>
        /// 结果统计
        /// </summary>
        /// <param name="searchResultItem">结果预测集</param>
        /// <param name="resultItem">预测结果</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ResultTesting(List<CPlanData> searchResultItem, out SSearchResultItem resultItem)
        {
            // Entries with a null IsWin are left out of the completed cycles.
            int completeCycle = searchResultItem.Where(x => x.IsWin != null).Count();
            string defSplit = _searchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.LongHu) ? "/" : " ";
            // Hit rate in percent over completed cycles, e.g. 6 wins in 8 completed cycles gives
            // 75; with no completed cycles this is 0/0, which is NaN, and the comparison below
            // turns it into 0.
            double yesRate = (double)searchResultItem.Where(x => x.IsWin == true).Count() / completeCycle * 100;
            // ExcessIssue is the last entry's PlanIssues count minus its Index plus one, e.g. 3
            // issues at Index 1 give 3; the forecast and its text come from the last entry, joined
            // with the separator chosen above.
            resultItem = new SSearchResultItem()
            {
                Guid = Guid.NewGuid().ToString(),
                FormulaCode = this._searchData.SearchCode,
                StartIssue = this._searchData.LottAnalyData.First().SourceLottIssue,
                CompleteCycle = completeCycle,
                YesRate = yesRate > 0 ? yesRate : 0,
                ExcessIssue = searchResultItem.Last().PlanIssues.Count - searchResultItem.Last().Index + 1,
                MaxRightCycle = searchResultItem.GetMaxCycle(true),
                NowRightCycle = searchResultItem.GetNowCycle(true),
                MaxErrorCycle = searchResultItem.GetMaxCycle(false),
                NowErrorCycle = searchResultItem.GetNowCycle(false),
                ForecastValue = searchResultItem.Last().ForecastValue,
                ForecastValueTxt = string.Join(defSplit, searchResultItem.Last().ForecastValue),
            };

            // Each enabled filter is checked in turn, and the first one that fails rejects the
            // formula; disabled filters are ignored, and with none enabled every scored formula is
            // kept.
            if (this._planSearchSetUp.CompleteCycle.IsUse)
            {
                if (!OptionTesting(this._planSearchSetUp.CompleteCycle.Option, this._planSearchSetUp.CompleteCycle.Values, resultItem.CompleteCycle))
                {
                    return false;
                }
            }
            // For a search run from DefaultFormulaSearch, this is the hit-rate floor that drops by
            // 20 on each pass.
            if (this._planSearchSetUp.YesRate.IsUse)
            {
                if (!OptionTesting(this._planSearchSetUp.YesRate.Option, this._planSearchSetUp.YesRate.Values, resultItem.YesRate))
                {
                    return false;
                }
            }
            if (this._planSearchSetUp.ExcessIssue.IsUse)
            {
                if (!OptionTesting(this._planSearchSetUp.ExcessIssue.Option, this._planSearchSetUp.ExcessIssue.Values, resultItem.ExcessIssue))
                {
                    return false;
                }
            }
            if (this._planSearchSetUp.MaxRightCycle.IsUse)
            {
                if (!OptionTesting(this._planSearchSetUp.MaxRightCycle.Option, this._planSearchSetUp.MaxRightCycle.Values, resultItem.MaxRightCycle))
                {
                    return false;
                }
            }
            if (this._planSearchSetUp.NowRightCycle.IsUse)
            {
                if (!OptionTesting(this._planSearchSetUp.NowRightCycle.Option, this._planSearchSetUp.NowRightCycle.Values, resultItem.NowRightCycle))
                {
                    return false;
                }
            }
            if (this._planSearchSetUp.MaxErrorCycle.IsUse)
            {
                if (!OptionTesting(this._planSearchSetUp.MaxErrorCycle.Option, this._planSearchSetUp.MaxErrorCycle.Values, resultItem.MaxErrorCycle))
                {
                    return false;
                }
            }
            if (this._planSearchSetUp.NowErrorCycle.IsUse)
            {
                if (!OptionTesting(this._planSearchSetUp.NowErrorCycle.Option, this._planSearchSetUp.NowErrorCycle.Values, resultItem.NowErrorCycle))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 公式适应性检测
        /// </summary>
        /// <param name="option"></param>
        /// <param name="setUpValue"></param>
        /// <param name="testValue"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool OptionTesting(EPlanSearchOption eOption, int setUpValue, double testValue)
        {
            // Integer settings are compared against double metrics, e.g. BigAndEqual with 60
            // accepts a hit rate of 62.5, and SmallAndEqual with 3 rejects 4.
            switch (eOption)
            {
                // Equal needs an exact match, so a fractional hit rate never equals an integer
                // setting.
                case EPlanSearchOption.Equal:
                    if (testValue != setUpValue)
                    {
                        return false;
                    }
                    break;
                case EPlanSearchOption.SmallAndEqual:
                    if (!(testValue <= setUpValue))
                    {
                        return false;
                    }
                    break;
                case EPlanSearchOption.BigAndEqual:
                    if (!(testValue >= setUpValue))
                    {
                        return false;
                    }
                    break;
                // Any other option rejects the value.
                default:
                    return false;
            }
            return true;
        }
    }
}
