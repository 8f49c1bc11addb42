/*
 * Builds the outgoing K3 plan message, either as text or as an image drawn from that same text.
 * Each plan item adds a block of lines for only its latest formula periods. The blocks sit between
 * a header and a footer from FormulaHelper and are joined with a separator string. Flags in
 * App.PlanProject.QQSendPlanBetSetUp decide which parts appear on each line, so that setup must be
 * loaded before either public method is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using zalvaVia;
using zenleNo.Enums;
using zenleNo.Classs;
using static zalvaVia.App;
using zenleNo.K3.Enums;

using System.Windows.Media.Imaging;
using System.Windows;

namespace cyneRio.PlanFormula.K3 {

    /// <summary>
    /// 格式化发送数据
    /// </summary>
    internal class FormatSendData {

        /// <summary>
        /// 公式格式化发送文字
        /// </summary>
        internal string FormulaFormatSendText(List<PlanItem> planData) {
            return StartFormat(planData);
        }

        /// <summary>
        /// 公式格式化发送图片
        /// </summary>
        internal BitmapSource FormulaFormatSendImg(List<PlanItem> planData) {
            var sendText = StartFormat(planData);
            // The image is rendered from the exact string the text method returns, so both outputs
            // share one layout.
            return FunHelper.FormulaFormatSendImg(sendText);
        }

        /// <summary>
        /// 开始格式化
        /// </summary>
        private string StartFormat(List<PlanItem> planList) {
            var sendDataList = new List<string>();
            //头部
            sendDataList = FormulaHelper.SetTitleText(sendDataList, false);
            var planDataList = new List<string>();
            var contentBuilder = new StringBuilder();
            var planCount = 0;
            var formatStr_PlanCount = string.Empty;
            var formatStr = string.Empty;
            var  middleSeparChar= "   ";
            var middleName = string.Empty;
            foreach (var planItem in planList) {
                // planCount is the first index to print, which keeps only the last PlanConut
                // periods. With 10 periods and PlanConut 3 it is 7, so periods 7, 8 and 9 are
                // printed. If PlanConut exceeds the period count, it drops to 0 and every period
                // is printed.
                if (planItem.NowFormulaData.Count-App.PlanProject.QQSendPlanBetSetUp.PlanConut >= 0) {
                    planCount = planItem.NowFormulaData.Count - App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                }else {
                    planCount=0;
                }
               
                var isCountTow = false;
                middleName = string.Empty;

                if (planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.HeZhi)) {
                    for (var i = planCount; i < planItem.NowFormulaData.Count; i++) {
                        // The forecast length is estimated as the first value's length times the
                        // value count. Eleven two-character values give 22, which is over 20 and
                        // switches this item to summary mode. Only periods inside the printed
                        // window are checked, and one long period turns summary on for every line
                        // of the item.
                        if (planItem.NowFormulaData[i].ForecastValue.Count > 0 &&
                            planItem.NowFormulaData[i].ForecastValue[0].Length * planItem.NowFormulaData[i].ForecastValue.Count > 20) {
                            isCountTow = true;
                            middleName = "大小合数";
                            break;
                        }
                    }
                }

                if (planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.KuaDou)) {
                    for (var i = planCount; i < planItem.NowFormulaData.Count; i++) {
                        if (planItem.NowFormulaData[i].ForecastValue.Count > 0 &&
                            planItem.NowFormulaData[i].ForecastValue[0].Length * planItem.NowFormulaData[i].ForecastValue.Count > 20) {
                            isCountTow = true;
                            middleName = "大跨质合";
                            break;
                        }
                    }
                }
                 
                //每列数据
                middleSeparChar = "   ";
                // The list is shared by all items and is cleared here so one item's block never
                // carries lines from the item before.
                planDataList.Clear();
                for (var i = planCount; i < planItem.NowFormulaData.Count; i++) {
                    contentBuilder.Clear();

                    // The range label comes from the first and last plan issue of the period, each
                    // passed through ToEndStr(3).
                    formatStr_PlanCount = string.Format("[{0}-{1}]", planItem.NowFormulaData[i].PlanIssues.First().ToEndStr(3),
                        planItem.NowFormulaData[i].PlanIssues.Last().ToEndStr(3));
                    contentBuilder.Append(string.Format("{0}{1}", formatStr_PlanCount, App.PlanProject.QQSendPlanBetSetUp.PlanStartStr));

                    //选项名
                    formatStr = planItem.IsSure ? "" : "(" + planItem.NowFormulaData.GetNowCycle(false) + "/" + planItem.NowFormulaData.GetMaxCycle(false) + ")";
                    // An item that is not IsSure gets its cycle position appended after the option
                    // name in the form (now/max).
                    contentBuilder.Append(string.Format("{0}{1}", planItem.ChoiceItemName.ToDescription(), formatStr));

                    //预测值
                    if (isCountTow)
                    {
                        // In summary mode only the value count and the group label are written,
                        // for example [11大小合数] in place of the full list.
                        contentBuilder.Append(string.Format("[{0}{1}]", planItem.NowFormulaData[i].ForecastValue.Count, middleName));
                    }
                    else
                    {
                        contentBuilder.Append(string.Format("[{0}]", string.Join(middleSeparChar, planItem.NowFormulaData[i].ForecastValue)));  
                    }
                    
                    //下一期期号
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIssue) {
                        formatStr = planItem.NowFormulaData[i].LastIssue.ToEndStr(3);
                        contentBuilder.Append(string.Format("[下期{0}]", formatStr));
                    }

                    //上期开奖
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinLottery) {
                        //全部号开
                        if (App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery) {
                            // With no draw numbers nothing is appended, not even the "开"
                            // label.
                            formatStr = planItem.NowFormulaData[i].LastNumb == null ? "" : "开" + string.Concat(planItem.NowFormulaData[i].LastNumb);
                            contentBuilder.Append(formatStr);
                        } else {
                            //分析号开
                            formatStr = planItem.NowFormulaData[i].LastNumb_Analy == null ? "" : "开" + string.Concat(planItem.NowFormulaData[i].LastNumb_Analy);
                            contentBuilder.Append(formatStr);
                        }
                    }
                    //等待开奖
                    if (i + 1 == planItem.NowFormulaData.Count && planItem.NowFormulaData[i].LastNumb == null) {
                        contentBuilder.Append(string.Format("   " + App.PlanProject.QQSendPlanBetSetUp.PlanWait));
                    }

                    // IsWin is a nullable bool, and an unsettled period (null) adds no right or
                    // wrong marker.
                    switch (planItem.NowFormulaData[i].IsWin) {
                        case null:
                            formatStr = "";
                            break;
                        case true:
                            formatStr = "   " + App.PlanProject.QQSendPlanBetSetUp.PlanRight;
                            break;
                        case false:
                            formatStr = "   " + App.PlanProject.QQSendPlanBetSetUp.PlanError;
                            break;
                    }
                    contentBuilder.Append(formatStr);

                    //连续计算情况
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIndex) {
                        formatStr = planItem.NowFormulaData[i].Index.ToString();
                        contentBuilder.Append(string.Format("[统计:{0}]", formatStr));
                    }
                    planDataList.Add(contentBuilder.ToString());
                }

                if (isCountTow) {
                    contentBuilder.Clear();
                    contentBuilder.Append(Environment.NewLine);
                    // In summary mode the grouped result list is added as an extra entry. The
                    // leading NewLine plus the newline from the join below leave a blank line
                    // before it.
                    contentBuilder.Append(planItem.AutoGroupResult.ResultList.LotteryToSpiltGroup());
                    planDataList.Add(contentBuilder.ToString());
                }

                // All of an item's lines become a single entry, so the separator goes between
                // items and not between periods.
                sendDataList.Add(string.Join(Environment.NewLine, planDataList));
            }

            //结尾
            sendDataList = FormulaHelper.SetLastText(sendDataList, false);
            // The header, item blocks and footer are joined with the string GetSeparChar builds
            // from PlanSepar and 125.
            return string.Join(FunHelper.GetSeparChar(App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125), sendDataList);
        }
    }
}
