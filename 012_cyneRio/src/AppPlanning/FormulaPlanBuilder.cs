/*
 * Runs a formula over a series of analysed draws and splits it into successive plans. Each plan
 * spans up to PlanCycle issues and has one seeded random forecast. A plan is checked draw by draw
 * and closed as won or lost, and a new one opens at the next draw. One extra pass past the data
 * records the plan still open. The working plan is the only state carried between passes, and the
 * returned list holds clones in draw order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using zenleNo.Classs;
using zenleNo.K3.Enums;
namespace AppPlanning
{
    /// <summary>
    /// 计划
    /// </summary>
    class FormulaPlanBuilder
    {
        #region   BuildPlans 内部方法 根据公式生成多期对应的计划
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<CPlanData> BuildPlans(Object obj)
        {
            CFormulaSearchData E_FormulaSearchData = ((CFormulaSearchData)obj);
            List<CPlanData> PlanDataList = new List<CPlanData>();
            string lastIssue = string.Empty;
            var PlanData = (CPlanData)null;
            // This loop runs Count + 1 times. The last pass (i == Count) has no draw to check and
            // only records the open plan.
            for (int i = 0;
                 i < E_FormulaSearchData.LottAnalyData.Count + 1;
                 i++)
            {
                // A null PlanData means no plan is active, so a new one starts at draw i with
                // Index 0 and IsWin unknown.
                if (PlanData == null)
                {
                    PlanData = new CPlanData
                          {
                              PlanIssues = new List < string > (),
                                                                          ForecastValue =new List<string>(),
                                          IsWin = null,
                                                                          Index = 0
                                                                      };
                    // Collects the issues of draws i to i + PlanCycle - 1. Once k runs past the
                    // data, the rest are generated and the loop stops. Example: with PlanCycle 3
                    // and 5 draws, the plan opened at i = 3 takes draws 3 and 4 and generates one
                    // more issue.
                    for (int k = i; k < i + E_FormulaSearchData.PlanCycle; k++)
                    {
                        if (k < E_FormulaSearchData.LottAnalyData.Count)
                        {
                            PlanData.PlanIssues.Add(
                                E_FormulaSearchData.LottAnalyData[k].SourceLottIssue);
                        }
                                                                          else
                        {
                            //进入这里说明当前期小于计划周期
                            lastIssue = PlanData.PlanIssues.Count >= 1
                                            ? PlanData.PlanIssues.Last() //使用计划最后一期期号
                                                                     : E_FormulaSearchData.LottAnalyData.Last()
                                            .SourceLottIssue;
                                                                              // Generation starts from the last collected issue,
                                                                              // or from the final draw's issue when none was
                                                                              // collected, and asks GenerateCodes for the
                                                                              // PlanCycle - Count issues still missing.
                                                                              PlanData.PlanIssues = PlanData.PlanIssues.Concat(
                                IssueGeneration.PlanRenderHelpers.GenerateCodes
                                (
                                      E_FormulaSearchData.LottType,
                                      lastIssue,
                                      0,
                                      E_FormulaSearchData.PlanCycle - PlanData.PlanIssues.Count
                                )).ToList();                                                                                                                break;
                        }
                    }

                    // The seed depends only on SearchCode and the last three digits of the plan's
                    // first issue. PickRandomNumbers then uses it to choose CodeCount numbers from
                    // AllLottNumb.
                    var intSeed = PlanMath.NumberHelpers.ComputeSeed(E_FormulaSearchData.SearchCode,
                        DigitUtils.IssueFormatter.GetLastDigits(
                            PlanData.PlanIssues.First(), 3));
                    var rnd = new Random(intSeed);
                    PlanData.ForecastValue = PlanMath.NumberHelpers.PickRandomNumbers(
                        E_FormulaSearchData.AllLottNumb,
                        rnd,
                        E_FormulaSearchData.CodeCount);
                                                              }

                // Index counts the passes this plan has seen and is 1 on its opening pass.
                PlanData.Index += 1;
                if (i < E_FormulaSearchData.LottAnalyData.Count)
                {
                    bool IsWin = false;
                                                              if (
                        E_FormulaSearchData.ChoiceItemGroup.Equals(EChoiceItemList_Group.BallStyle))
                                                              {
                        var count = 0;
                                          // When ChoiceItemName matches neither resource string,
                                          // the int.MaxValue threshold keeps count >= code_num
                                          // false.
                                          var code_num = int.MaxValue;
                        foreach (var item in PlanData.ForecastValue)
                        {
                            // Every occurrence in the draw of each forecast number is counted, so
                            // a number drawn twice adds 2.
                            count +=
                                E_FormulaSearchData.LottAnalyData[i]
                                                  .AnalyLottNumbTrans.FindAll(a => a == item)
                                                  .Count;
                                          }

                        if (
                            E_FormulaSearchData.ChoiceItemName.ToString()
                                              .Contains(Resources.ResourceStrings.GetString(1720)))
                        {
                            code_num = 1;
                                              }
                                                                                                                  else
                        if (
                            E_FormulaSearchData.ChoiceItemName.ToString()
                                              .Contains(Resources.ResourceStrings.GetString(1734)))
                        {
                            code_num = 2;
                                              }

                        // The >= is applied before ==, so this reads (count >= code_num) ==
                        // IsSure, and with IsSure false the plan wins when the threshold is
                        // missed. Example: code_num 2, count 1 and IsSure false give true.
                        IsWin = count >= code_num == E_FormulaSearchData.IsSure;
                                          }
                                                              else
                    if (
                        E_FormulaSearchData.ChoiceItemGroup.Equals(
                            EChoiceItemList_Group.PairStyle))
                                                              {
                        // Here the threshold is the number of entries in the draw, so with IsSure
                        // true the matches must cover the whole draw.
                        var codenum =
                            E_FormulaSearchData.LottAnalyData[i].AnalyLottNumbTrans.Count;
                        var count = 0;
                                          foreach (var item in PlanData.ForecastValue)
                        {
                            count +=
                                E_FormulaSearchData.LottAnalyData[i]
                                                  .AnalyLottNumbTrans.FindAll(a => a == item)
                                                  .Count;
                                          }

                        IsWin = count >= codenum == E_FormulaSearchData.IsSure;
                                          }
                                                              else
                    {
                        // Any other group wins on at least one distinct shared number. The result
                        // is again flipped when IsSure is false.
                        IsWin = PlanData.ForecastValue
                                        .Intersect(
                                            E_FormulaSearchData.LottAnalyData[i]
                                                              .AnalyLottNumbTrans)
                                        .Count() >= 1 == E_FormulaSearchData.IsSure;
                                          }

                    // A win closes the plan early. The deciding draw's issue and numbers are
                    // recorded, a clone is stored, and PlanData is cleared so the next pass opens
                    // a new plan.
                    if (IsWin)
                    {
                        PlanData.IsWin = true;
                        PlanData.LastIssue = E_FormulaSearchData.LottAnalyData[i].SourceLottIssue;
                        PlanData.LastNumb = E_FormulaSearchData.LottAnalyData[i].SourceLottNumb;
                        PlanData.LastNumb_Analy = E_FormulaSearchData.LottAnalyData[i].AnalyLottNumb;
                        PlanDataList.Add((CPlanData)PlanData.Clone());
                                          PlanData = null;
                    }
                    else if (PlanData.Index >= E_FormulaSearchData.PlanCycle)
                    {
                        // Reaching PlanCycle checks without a win closes the plan as lost,
                        // recorded the same way.
                        PlanData.IsWin = false;
                        PlanData.LastIssue = E_FormulaSearchData.LottAnalyData[i].SourceLottIssue;
                        PlanData.LastNumb = E_FormulaSearchData.LottAnalyData[i].SourceLottNumb;
                        PlanData.LastNumb_Analy = E_FormulaSearchData.LottAnalyData[i].AnalyLottNumb;
                        PlanDataList.Add((CPlanData)PlanData.Clone());
                                          PlanData = null;
                    }
                }
                                                              else
                {
                    //公式外数据
                    PlanData.LastIssue = PlanData.PlanIssues[PlanData.Index - 1];
                                          // The open plan is stored with IsWin still null and
                                          // LastIssue set to its Index-th issue. In the 5-draw,
                                          // PlanCycle 3 example, Index is 3 here, which points at
                                          // the generated issue.
                                          PlanDataList.Add((CPlanData)PlanData.Clone());
                }
            }

            // The list always ends with the unfinished plan from the extra pass, because that pass
            // opens a plan if none is active.
            return PlanDataList;
        }

        #endregion

    }
}
