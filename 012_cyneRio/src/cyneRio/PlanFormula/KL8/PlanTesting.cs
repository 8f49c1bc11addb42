/*
 * Back-tests a KL8 plan over the analysed draws. Each plan covers PlanCycle issues and gets a
 * forecast picked from AllLottNumb by a Random seeded from SearchCode and the plan's first issue.
 * It is checked draw by draw until it hits or PlanCycle draws pass, then a clone goes into the
 * result and the next plan starts at the following draw. The loop runs one step past the last
 * draw, so the plan still open at the end is returned too, with IsWin null. It reads
 * AnalyLottNumbTrans and AllLottNumb, so BirthAllLottery.FormatLottData must have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;

namespace cyneRio.PlanFormula.KL8
{

    /// <summary>
    /// 计划测试
    /// </summary>
    internal class PlanTesting
    {
        /// <summary>
        /// 按计划周期回测预测结果
        /// </summary>
        /// <param name="searchData"></param>
        /// <returns></returns>
        internal static List<CPlanData> PlanTest(CFormulaSearchData searchData)
        {
            List<CPlanData> _planList = new List<CPlanData>();
            Random _random = new Random(searchData.SearchCode);
            string _lastIssue = string.Empty;
            CPlanData _planData = null;

            bool _isWin;
            int _count, _minCount;

            // The bound is LottAnalyData.Count inclusive. The final step has no draw to check and
            // only closes out the open plan.
            for (int i = 0; i < searchData.LottAnalyData.Count + 1; i++)
            {
                if (_planData == null)
                {
                    _planData = new CPlanData() { PlanIssues = new List<string>(), ForecastValue = new List<string>(), IsWin = null, Index = 0 };

                    // The planned issues are the next PlanCycle draws. When known draws run out,
                    // FunHelper.GetNetIssueList continues after the last issue collected, or after
                    // the last draw if none were collected. With PlanCycle 3 starting at the
                    // second-to-last draw, 2 issues are known and 1 more is requested.
                    for (int j = i; j < i + searchData.PlanCycle; j++)
                    {
                        if (j < searchData.LottAnalyData.Count)
                        {
                            _planData.PlanIssues.Add(searchData.LottAnalyData[j].SourceLottIssue);
                        }
                        else
                        {
                            _lastIssue = _planData.PlanIssues.Count >= 1 ? _planData.PlanIssues.Last() : searchData.LottAnalyData.Last().SourceLottIssue;
                            _planData.PlanIssues = _planData.PlanIssues.Concat(FunHelper.GetNetIssueList(searchData.LottType, _lastIssue, 0, searchData.PlanCycle - _planData.PlanIssues.Count)).ToList();
                            break;
                        }
                    }

                    // The seed depends only on SearchCode and the plan's first issue, so repeating
                    // a search repeats the same forecasts.
                    _count = SearchHelper.GetRandomSeed(searchData.SearchCode, ExtendedFun.ToEndInt(_planData.PlanIssues.First(), 3));
                    _random = new Random(_count);
                    _planData.ForecastValue = SearchHelper.GetRandomNumb(searchData.AllLottNumb, _random, searchData.CodeCount);
                }

                // Index counts the draws this plan has been checked against, starting at 1. On the
                // extra final step it points one past the draws actually checked.
                _planData.Index++;

                if (i < searchData.LottAnalyData.Count)
                {
                    _isWin = false;
                    _count = 0;

                    if (searchData.ChoiceItemGroup.Equals(zenleNo.KL8.Enums.EChoiceItemList_Group.任选))
                    {
                        // Starting at int.MaxValue means a name not listed below never reaches the
                        // hit threshold.
                        _minCount = int.MaxValue;

                        switch ((zenleNo.KL8.Enums.EChoiceItemList)searchData.ChoiceItemName)
                        {
                            case zenleNo.KL8.Enums.EChoiceItemList.任选_任选一:
                                _minCount = 1;
                                break;
                            case zenleNo.KL8.Enums.EChoiceItemList.任选_任选二:
                                _minCount = 2;
                                break;
                            case zenleNo.KL8.Enums.EChoiceItemList.任选_任选三中二:
                                _minCount = 2;
                                break;
                            case zenleNo.KL8.Enums.EChoiceItemList.任选_任选四中二:
                                _minCount = 2;
                                break;
                            case zenleNo.KL8.Enums.EChoiceItemList.任选_任选三:
                                _minCount = 3;
                                break;
                            case zenleNo.KL8.Enums.EChoiceItemList.任选_任选四中三:
                                _minCount = 3;
                                break;
                            case zenleNo.KL8.Enums.EChoiceItemList.任选_任选四:
                                _minCount = 4;
                                break;
                            case zenleNo.KL8.Enums.EChoiceItemList.任选_任选五中四:
                                _minCount = 4;
                                break;
                            case zenleNo.KL8.Enums.EChoiceItemList.任选_任选五:
                                _minCount = 5;
                                break;
                            case zenleNo.KL8.Enums.EChoiceItemList.任选_任选十:
                                _minCount = 10;
                                break;
                        }

                        foreach (string item in _planData.ForecastValue)
                        {
                            // Counts every forecast value found among the draw's labels. For
                            // example, forecast 03,17,45 against a draw holding 03 and 45 gives 2,
                            // which meets the threshold of every item set to 2.
                            _count += searchData.LottAnalyData[i].AnalyLottNumbTrans.FindAll(n => n == item).Count;
                        }

                        // IsSure reverses the test: when it is false, a draw that stays below the
                        // threshold counts as the win.
                        _isWin = (_count >= _minCount) == searchData.IsSure;
                    }
                    else
                    {
                        // The other groups win on any shared label. WinCount is then stored as 0
                        // because _count is reset here.
                        _count = _planData.ForecastValue.Intersect(searchData.LottAnalyData[i].AnalyLottNumbTrans).Count();
                        _isWin = (_count >= 1) == searchData.IsSure;
                        _count = 0;
                    }

                    // A plan ends at its first win, or as a loss once Index reaches PlanCycle.
                    // Clearing _planData makes the next step open a new plan at the following
                    // draw.
                    if (_isWin)
                    {
                        _planData.IsWin = true;
                        _planData.WinCount = _count;
                        _planData.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
                        _planData.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
                        _planData.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
                        _planList.Add((CPlanData)_planData.Clone());
                        _planData = null;
                    }
                    else if (_planData.Index >= searchData.PlanCycle)
                    {
                        _planData.IsWin = false;
                        _planData.WinCount = 0;
                        _planData.LastIssue = searchData.LottAnalyData[i].SourceLottIssue;
                        _planData.LastNumb = searchData.LottAnalyData[i].SourceLottNumb;
                        _planData.LastNumb_Analy = searchData.LottAnalyData[i].AnalyLottNumb;
                        _planList.Add((CPlanData)_planData.Clone());
                        _planData = null;
                    }
                }
                else
                {
                    // The unfinished plan reports the issue at position Index−1 of its PlanIssues,
                    // which is the next issue it would be checked against. IsWin stays null.
                    _planData.LastIssue = _planData.PlanIssues[_planData.Index - 1];
                    _planList.Add((CPlanData)_planData.Clone());
                }
            }
            return _planList;
        }
    }
}
