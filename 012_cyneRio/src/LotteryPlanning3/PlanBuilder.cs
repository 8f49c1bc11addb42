/*
 * Replays a formula search over its analysed draw history and cuts it into consecutive plans, each
 * a set of forecast numbers held for up to PlanCycle issues. A plan opens at the current draw and
 * takes its issue numbers from the history, generating more once the history runs out. Its
 * forecast comes from a Random seeded by the search code and the plan's first issue, so the same
 * inputs give the same forecasts. Each draw is tested against the forecast by a rule picked from
 * ChoiceItemGroup and ChoiceItemName: a fit closes the plan as won, and reaching the cycle closes
 * it as lost. An extra pass after the last draw adds one unsettled plan with IsWin left null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IssueGeneration;
using zenleNo.Classs;
using zenleNo.LHC.Enums;
using PlanMath;


namespace LotteryPlanning3
{
    class PlanBuilder
    {
        #region 公式掃描

        /// <summary>
        /// Takes a CFormulaSearchData passed as object and returns the settled plans in history
        /// order followed by exactly one unsettled plan; the loop runs to Count inclusive so that
        /// its last pass has no draw to test.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<CPlanData> BuildPlanDataList(object formulaData)
        {
            List<CPlanData> normalPlaDataList = new List<CPlanData>(); // 結構化結算後的計劃數據 - 可以是中或不中

            // 亂數集 - 種子
            Random rnd = new Random((int)((zenleNo.Classs.CFormulaSearchData)formulaData).SearchCode);
            int tempRndCode = 0;
            int tempCount;
            string tempIssue = string.Empty;

            // The open plan; null means this iteration starts a new one at index i.
            CPlanData tempPlanData = null;
            for (int i = 0; i <= ((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData.Count; i++)  // 以開獎盤來做切分計劃數據 - 當前的期號作為起始期
            {
                if (tempPlanData == null)  // 若當前計劃數據為空 - 建立計劃數據
                {
                    tempPlanData = new CPlanData()
                    {
                        PlanIssues = new List<string>(),
                        ForecastValue = new List<string>(),
                        IsWin = null,
                        Index = 0,
                    };

                    // Collects PlanCycle issues starting at i; e.g. with 10 draws, PlanCycle 3 and
                    // i 9, it takes draw 9's issue and then asks for 2 generated ones.
                    for (int k = i; k < i + ((zenleNo.Classs.CFormulaSearchData)formulaData).PlanCycle; k++)  // 依照設定的計劃單週期 - 計劃的期號集合
                    {
                        // 若計劃已超越既有的期號 - 需自行生成期號集合
                        if (k < ((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData.Count)
                        {
                            tempPlanData.PlanIssues.Add(((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[k].SourceLottIssue);
                        }
                        else
                        {
                            tempIssue = tempPlanData.PlanIssues.Count >= 1 ? tempPlanData.PlanIssues.Last() : ((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData.Last().SourceLottIssue;
                            // Generation starts from the plan's last collected issue, or from the
                            // history's last issue when none was collected, and appends every
                            // missing issue at once, so the loop breaks.
                            tempPlanData.PlanIssues = tempPlanData.PlanIssues.Concat(PlanRenderHelpers.GenerateCodes(((zenleNo.Classs.CFormulaSearchData)formulaData).LottType, tempIssue, 0, ((zenleNo.Classs.CFormulaSearchData)formulaData).PlanCycle - tempPlanData.PlanIssues.Count)).ToList();
                            break;
                        }
                    }
                    #region 依照起始期號 --> 更換亂數集
                    // Reseeding from the first plan issue makes each forecast depend only on the
                    // search code and where the plan starts, not on how many plans came before.
                    tempRndCode = NumberHelpers.ComputeSeed(((zenleNo.Classs.CFormulaSearchData)formulaData).SearchCode, DigitUtils.IssueFormatter.ParseDigitsFrom(tempPlanData.PlanIssues.First(), 3)); // 以起始期號 - 重載亂數集
                    rnd = new Random(tempRndCode); // 以新種子 - 宣告亂數集
                    #endregion

                    // The forecast is fixed for the life of the plan; every draw it covers is
                    // compared against these same CodeCount values.
                    tempPlanData.ForecastValue = NumberHelpers.PickRandomNumbers(((zenleNo.Classs.CFormulaSearchData)formulaData).AllLottNumb, rnd, ((zenleNo.Classs.CFormulaSearchData)formulaData).CodeCount); // 每次新生成計劃時 - 填入單位數單位的號碼
                }

                // Counts the draws tested by this plan, 1 on its first draw; the plan is lost when
                // this reaches PlanCycle without a fit.
                tempPlanData.Index += 1;  // 計劃的已產生次數 - 若大於或等於計劃週期 - 則判定失敗
                // Only real draws can settle a plan; i == Count is the extra pass for the
                // unsettled plan.
                if (i < ((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData.Count) // 分析后號碼(既有) - 檢查圖合 - 若中則紀錄當前計劃數據
                {
                    bool isFit = false;

                    if (((zenleNo.Classs.CFormulaSearchData)formulaData).ChoiceItemGroup.Equals(EChoiceItemList_Group.生肖中頭))
                    {
                        switch ((EChoiceItemList)((zenleNo.Classs.CFormulaSearchData)formulaData).ChoiceItemName)
                        {
                            case EChoiceItemList.生肖由歸瓸开:
                                // The >= comparison binds before ==, so IsSure true needs at least
                                // 2 matches and IsSure false needs fewer than 2; e.g. forecast
                                // {A,B,C} against a draw holding only A fits only when IsSure is
                                // false.
                                isFit = tempPlanData.ForecastValue.Intersect(((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].AnalyLottNumbTrans).Count() >= 2 == ((zenleNo.Classs.CFormulaSearchData)formulaData).IsSure;
                                break;
                            case EChoiceItemList.合肖由歸瓸开:
                                tempCount = 3;
                                isFit = tempPlanData.ForecastValue.Intersect(((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].AnalyLottNumbTrans).Count() >= 3 == ((zenleNo.Classs.CFormulaSearchData)formulaData).IsSure;
                                break;
                            case EChoiceItemList.二拖一由歸瓸开:
                                tempCount = 2;
                                isFit = tempPlanData.ForecastValue.Intersect(((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].AnalyLottNumbTrans).Count() >= 2 == ((zenleNo.Classs.CFormulaSearchData)formulaData).IsSure;
                                break;
                            case EChoiceItemList.全中由歸瓸开:
                                // Needs one match among the first six analysed values and another
                                // among the rest.
                                isFit = (tempPlanData.ForecastValue.Intersect(((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].AnalyLottNumbTrans.Take(6)).Count() >= 1 && tempPlanData.ForecastValue.Intersect(((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].AnalyLottNumbTrans.Skip(6)).Count() >= 1) == ((zenleNo.Classs.CFormulaSearchData)formulaData).IsSure;
                                break;
                            // Other names in this group leave isFit false, so the plan runs until
                            // its cycle ends.
                            default:
                                break;
                        }
                    }
                    else if (((zenleNo.Classs.CFormulaSearchData)formulaData).ChoiceItemGroup.Equals(EChoiceItemList_Group.生肖過r))
                    {
                        // If no case matches, Count minus int.MaxValue is negative, the match
                        // count can never be at or below it, and the result is just !IsSure.
                        tempCount = int.MaxValue;
                        switch ((EChoiceItemList)((zenleNo.Classs.CFormulaSearchData)formulaData).ChoiceItemName)
                        {
                            case EChoiceItemList.生肖過1开:
                                tempCount = 5;
                                break;
                            case EChoiceItemList.生肖過2开:
                                tempCount = 6;
                                break;
                            case EChoiceItemList.生肖過3开:
                                tempCount = 7;
                                break;
                            case EChoiceItemList.生肖過4开:
                                tempCount = 8;
                                break;
                            case EChoiceItemList.生肖過5开:
                                tempCount = 9;
                                break;
                            case EChoiceItemList.生肖過6开:
                                tempCount = 10;
                                break;
                        }
                        // The match count must stay at or below the forecast size minus tempCount;
                        // e.g. 12 forecast values with tempCount 5 allow at most 7 matches.
                        isFit = tempPlanData.ForecastValue.Intersect(((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].AnalyLottNumbTrans).Count() <= tempPlanData.ForecastValue.Count - tempCount == ((zenleNo.Classs.CFormulaSearchData)formulaData).IsSure;
                    }
                    else if (((zenleNo.Classs.CFormulaSearchData)formulaData).ChoiceItemGroup.Equals(EChoiceItemList_Group.生肖夹优拔尖规律))
                    {
                        // Unmatched names keep int.MaxValue, so the threshold can't be met and the
                        // result is !IsSure.
                        tempCount = int.MaxValue;
                        switch ((EChoiceItemList)((zenleNo.Classs.CFormulaSearchData)formulaData).ChoiceItemName)
                        {
                            case EChoiceItemList.拔尖中5:
                                tempCount = 1;
                                break;
                            case EChoiceItemList.拔尖中6:
                                tempCount = 2;
                                break;
                            case EChoiceItemList.拔尖中7:
                                tempCount = 3;
                                break;
                            case EChoiceItemList.拔尖中8:
                                tempCount = 4;
                                break;
                        }
                        // E.g. tempCount 3 needs at least three forecast values among the analysed
                        // numbers.
                        isFit = tempPlanData.ForecastValue.Intersect(((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].AnalyLottNumbTrans).Count() >= tempCount == ((zenleNo.Classs.CFormulaSearchData)formulaData).IsSure;

                    }
                    else
                    {
                        // Every other group fits on at least one shared value.
                        isFit = tempPlanData.ForecastValue.Intersect(((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].AnalyLottNumbTrans).Count() >= 1 == ((zenleNo.Classs.CFormulaSearchData)formulaData).IsSure;
                    }

                    if (isFit)
                    {
                        tempPlanData.IsWin = true;

                        tempPlanData.LastIssue = ((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].SourceLottIssue;
                        tempPlanData.LastNumb = ((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].SourceLottNumb;
                        tempPlanData.LastNumb_Analy = ((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].AnalyLottNumb;

                        // A clone is stored because tempPlanData is cleared next, so the following
                        // draw opens a fresh plan.
                        normalPlaDataList.Add((CPlanData)tempPlanData.Clone());
                        tempPlanData = null;
                    }
                    else if (tempPlanData.Index >= ((zenleNo.Classs.CFormulaSearchData)formulaData).PlanCycle)
                    {
                        tempPlanData.IsWin = false;

                        // Records the draw that closed the plan.
                        tempPlanData.LastIssue = ((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].SourceLottIssue;
                        tempPlanData.LastNumb = ((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].SourceLottNumb;
                        tempPlanData.LastNumb_Analy = ((zenleNo.Classs.CFormulaSearchData)formulaData).LottAnalyData[i].AnalyLottNumb;

                        normalPlaDataList.Add((CPlanData)tempPlanData.Clone());
                        tempPlanData = null;
                    }
                }
                else // 分析后號碼(沒有) - 直接加入既有的期號
                {
                    // IsWin stays null here; e.g. with 10 draws and PlanCycle 3, a plan opened at
                    // draw 8 has Index 3 on this pass and takes PlanIssues[2], a generated issue.
                    tempPlanData.LastIssue = tempPlanData.PlanIssues[tempPlanData.Index - 1];
                    normalPlaDataList.Add((CPlanData)tempPlanData.Clone());
                }
            }
            return normalPlaDataList;
        }

        #endregion
    }
}
