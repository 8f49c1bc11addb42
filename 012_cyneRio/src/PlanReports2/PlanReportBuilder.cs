/*
 * Builds a plain-text lottery plan report from a list of PlanItem objects and either returns it as
 * a string or renders it to a bitmap. Both entry points share one private builder. It wraps header
 * and footer rows around one block per plan item and joins all entries with a separator line. Each
 * block covers only the latest PlanConut entries of the item's NowFormulaData. Which segments
 * appear in each row is decided by flags in App.PlanProject.QQSendPlanBetSetUp.
 */
using System;
using System.Collections.Generic;
using zalvaVia;
using System.Text;
using System.Windows.Media.Imaging;
using IssueGeneration;
using DigitUtils;
using PlanText;
using zenleNo.Classs;
using System.Linq;

namespace PlanReports2

{

    class PlanReportBuilder
    {

        internal string BuildPlanText(List<zenleNo.Classs.PlanItem> planItems)
        {
            

            // Gives the same text that RenderPlanImage draws, so the two outputs stay identical.
            return BuildPlanString(planItems);
        }

        internal BitmapSource RenderPlanImage(List<zenleNo.Classs.PlanItem> planItems)
        {
            string AllDrawNumberString = BuildPlanString(planItems);

            return PlanRenderHelpers.ToBitmapSource(AllDrawNumberString);
        }

        /// <summary>
        /// 生成计划
        /// </summary>
        private string BuildPlanString(List<zenleNo.Classs.PlanItem> planItems)
        {
            List<string> AllDrawNumber = new List<string>();
            // Header rows go into the list first so they come before every plan block in the final
            // join.
            AllDrawNumber = PlanTitleBuilder.AddHeaderRows(AllDrawNumber, false);

            List<string> tempPlanList = new List<string>();
            StringBuilder planString = new StringBuilder();

            int currenIndex;
            string planType;

            bool IsAnalyPlan; string AnalyPlanStr = string.Empty;
            int j, k;

            foreach (zenleNo.Classs.PlanItem PlanObj in planItems)
            {
                if (PlanObj.NowFormulaData.Count >= App.PlanProject.QQSendPlanBetSetUp.PlanConut)
                {
                    // Keeps only the last PlanConut rows. For example, Count 10 and PlanConut 3
                    // give currenIndex 7, so rows 7, 8 and 9 are printed. When there are fewer
                    // rows than PlanConut, every row is printed from index 0.
                    currenIndex = PlanObj.NowFormulaData.Count - App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                }
                else
                {
                    currenIndex = 0;
                }

                // Reset for each item so one item's analysis state never carries over to the next.
                IsAnalyPlan = false;
                AnalyPlanStr = string.Empty;

                // For the two- to five-star groups, the item counts as an analysis plan if any row
                // in the window has first-value length times value count above 20. For example, 5
                // values of length 5 give 25. Only the first value's length is used.
                if (PlanObj.ChoiceItemGroupName.Equals(zenleNo.SSC.Enums.EChoiceItemList_Group.二星 ) || PlanObj.ChoiceItemGroupName.Equals(zenleNo.SSC.Enums.EChoiceItemList_Group.三星) ||
                   PlanObj.ChoiceItemGroupName.Equals(zenleNo.SSC.Enums.EChoiceItemList_Group.四星) || PlanObj.ChoiceItemGroupName.Equals(zenleNo.SSC.Enums.EChoiceItemList_Group.五星))
                {
                    for (j = currenIndex; j < PlanObj.NowFormulaData.Count; j++)
                    {
                        if (PlanObj.NowFormulaData[j].ForecastValue.Count > 0 && PlanObj.NowFormulaData[j].ForecastValue[0].Length
                            * PlanObj.NowFormulaData[j].ForecastValue.Count > 20)
                        {
                            IsAnalyPlan = true; AnalyPlanStr = "(<分析选号>)";
                            break;
                        }
                    }
                }

                if (PlanObj.ChoiceItemGroupName.Equals(zenleNo.SSC.Enums.EChoiceItemList_Group.任选复式))
                {
                    // Runs the same size test for 任选复式, over the same window of rows.
                    for (j = currenIndex; j < PlanObj.NowFormulaData.Count; j++)
                    {
                        if (PlanObj.NowFormulaData[j].ForecastValue.Count > 0 && PlanObj.NowFormulaData[j].ForecastValue[0].Length
                            * PlanObj.NowFormulaData[j].ForecastValue.Count > 20)
                        {
                            IsAnalyPlan = true; AnalyPlanStr = "(<分析选号>)";
                            break;
                        }
                    }
                }

                // Chooses the joiner for forecast values once per item, because it depends only on
                // the group.
                string splitter = GetSplitter((zenleNo.SSC.Enums.EChoiceItemList_Group)PlanObj.ChoiceItemGroupName);

                // The list and the builder are reused across items and rows, so they are cleared
                // before each use.
                tempPlanList.Clear();
                for (k = currenIndex; k < PlanObj.NowFormulaData.Count; k++)
                {
                    planString.Clear();
                    // The issue range comes from the first and last PlanIssues, each trimmed by
                    // TrimIssueNumber with 3. First() and Last() throw on an empty list, so each
                    // row needs at least one issue.
                    string PlanDataIssueStr = string.Format("{0}-{1}", IssueFormatter.TrimIssueNumber(PlanObj.NowFormulaData[k].PlanIssues.First(), 3),
                                      IssueFormatter.TrimIssueNumber(PlanObj.NowFormulaData[k].PlanIssues.Last(), 3));

                    planString.Append(string.Format("【期号：{0}  {1}】", PlanDataIssueStr, App.PlanProject.QQSendPlanBetSetUp.PlanStartStr));

                    // planType is a scratch variable. It is overwritten for several different
                    // segments later in the same row.
                    planType = PlanObj.IsSure ? "" : "(复)";

                    planString.Append(string.Format("【{0}  方案~】【{1}】", PlanObj.ChoiceItemName.ToDescription(), planType));

                    // Analysis plans show only how many values were generated. Listing them could
                    // be long, and the grouped result is added below instead.
                    if (IsAnalyPlan)
                    {
                        planString.Append(string.Format("已生成{0}注{1}",PlanObj.NowFormulaData[k].ForecastValue.Count, AnalyPlanStr));
                    }
                    else
                    {
                        planString.Append(string.Format("投注内容：{0}", string.Join(splitter, PlanObj.NowFormulaData[k].ForecastValue)));
                    }
                    

                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        planType = IssueFormatter.TrimIssueNumber(PlanObj.NowFormulaData[k].LastIssue, 3);
                        planString.Append(string.Format("【近期开奖{0}期】", planType));
                    }

                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        //'分析期数中奖情况
                        if (App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            // With the all-draws flag the row shows LastNumb, otherwise
                            // LastNumb_Analy. A null value adds nothing.
                            planType = PlanObj.NowFormulaData[k].LastNumb != null ? "{开奖:" + string.Concat(PlanObj.NowFormulaData[k].LastNumb) : "";
                            planString.Append(planType);
                        }
                        else

                        {
                            planType = PlanObj.NowFormulaData[k].LastNumb_Analy != null ? "{开奖:" + string.Concat(PlanObj.NowFormulaData[k].LastNumb_Analy) : "";
                            planString.Append(planType);
                        }
 
                    }

                    // The wait text appears only on the final row in the window, and only while
                    // that row has no drawn number yet.
                    if (k + 1 == PlanObj.NowFormulaData.Count && PlanObj.NowFormulaData[k].LastNumb == null)
                    {
                        //'当为最后一条并且没有开奖号码才显示倒计时
                        planString.Append("{等}" + App.PlanProject.QQSendPlanBetSetUp.PlanWait);
                    }

                    // A null IsWin clears planType so text left from an earlier segment is not
                    // appended again.
                    if (PlanObj.NowFormulaData[k].IsWin == null)
                    {
                        planType = "";
                    }

                    if (PlanObj.NowFormulaData[k].IsWin == true)
                    {
                        planType = "{等}" + App.PlanProject.QQSendPlanBetSetUp.PlanRight; 
                    }

                    if (PlanObj.NowFormulaData[k].IsWin == false)
                    {
                        planType = "{等}" + App.PlanProject.QQSendPlanBetSetUp.PlanError; 
                    }

                    // Adds nothing for undecided rows, otherwise the right or error text.
                    planString.Append(planType);

                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        planType= PlanObj.NowFormulaData[k].Index.ToString();
                        planString.Append(string.Format("【{0}计划方案期】", planType));
                    }
                    tempPlanList.Add(planString.ToString());
                }

                // Analysis plans get one extra entry after their rows. It starts with a newline
                // and holds the grouped AutoGroupResult list.
                if (IsAnalyPlan)
                {
                    planString.Clear();
                    planString.Append(Environment.NewLine);
                    planString.Append(PublicExtendedFun.LotteryToSpiltGroup(PlanObj.AutoGroupResult.ResultList));

                    tempPlanList.Add(planString.ToString());
                }

               // The item's rows are joined with newlines into a single entry, so the outer
               // separator appears only between items, headers and footers.
               AllDrawNumber.Add(string.Join(Environment.NewLine, tempPlanList));
            }

            AllDrawNumber = PlanTitleBuilder.AddFooterRows(AllDrawNumber, false);

            // Builds the separator from PlanSepar, passing 125 as the second argument.
            string splite = PlanRenderHelpers.BuildSeparator(App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125);

            return string.Join(splite, AllDrawNumber);
        }

        /// <summary>
        /// Maps a choice group to the text placed between forecast values. One-star uses a space
        /// and the listed multi-position groups use a slash. Any other group gets an empty string,
        /// so its values are joined with nothing between them.
        /// </summary>
        private string GetSplitter(zenleNo.SSC.Enums.EChoiceItemList_Group groupName)
        {
            switch (groupName)
            {
                case zenleNo.SSC.Enums.EChoiceItemList_Group.一星:
                    return " ";
                case zenleNo.SSC.Enums.EChoiceItemList_Group.二星:
                case zenleNo.SSC.Enums.EChoiceItemList_Group.三星:
                case zenleNo.SSC.Enums.EChoiceItemList_Group.四星:
                case zenleNo.SSC.Enums.EChoiceItemList_Group.五星:
                case zenleNo.SSC.Enums.EChoiceItemList_Group.任选单式:
                case zenleNo.SSC.Enums.EChoiceItemList_Group.任选组选:
                case zenleNo.SSC.Enums.EChoiceItemList_Group.任选复式:
                case zenleNo.SSC.Enums.EChoiceItemList_Group.特殊号码:
                    return "/";
                default:
                    return "";
            }
        }
    }
}
