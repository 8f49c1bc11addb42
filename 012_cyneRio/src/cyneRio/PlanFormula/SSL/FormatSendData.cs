/*
 * Builds the outgoing plan message, either as a plain string or as an image rendered by FunHelper
 * from that same string. Both entry points go through StartFormat, which starts from
 * FormulaHelper's title lines and adds one text block per plan item. Each block has one line for
 * each of the item's most recent formula rows, then FormulaHelper's ending lines are added. What
 * each line shows is switched by flags in App.PlanProject.QQSendPlanBetSetUp. One StringBuilder
 * and one row list are reused for every item and cleared before each use.
 */
using zalvaVia;
using zenleNo.Classs;
using zenleNo.SSL.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media.Imaging;

namespace cyneRio.PlanFormula.SSL
{
    internal class FormatSendData
    {

        /// <summary>
        /// 公式格式化发送文本
        /// </summary>
        /// <param name="planData"></param>
        /// <returns></returns>
        internal string FormulaFormatSendText(List<PlanItem> planData)
        {
            return StartFormat(planData);
        }

        /// <summary>
        /// 公式格式化发送图片
        /// </summary>
        /// <param name="planData"></param>
        /// <returns></returns>
        internal BitmapSource FormulaFormatSendImg(List<PlanItem> planData)
        {
            // Formats exactly as the text variant does, then hands the finished string to
            // FunHelper to render as a bitmap.
            return FunHelper.FormulaFormatSendImg(StartFormat(planData));
        }

        /// <summary>
        /// 开始格式化
        /// </summary>
        /// <param name="planList"></param>
        /// <returns></returns>
        private string StartFormat(List<PlanItem> planList)
        {

            //定义消息体
            List<string> msgList = new List<string>();

            //定义消息Title
            msgList = FormulaHelper.SetTitleText(msgList, false);



            //定义转换后的数据存放List
            List<string> txtList = new List<string>();

            // Shared across all rows and items, so it is cleared before each row and before the
            // trailing result block.
            StringBuilder temp = new StringBuilder();

            int skipCount;

            string win;

            bool choiceIsOk;

            string format;

            string separChar = string.Empty;
            //开始格式化数据
            foreach (var item in planList)
            {
                // Keeps only the last PlanConut rows. For example, with 15 rows and PlanConut 10,
                // skipCount is 5 and rows 5 to 14 are shown. With fewer rows than PlanConut, every
                // row is shown.
                if (item.NowFormulaData.Count >= App.PlanProject.QQSendPlanBetSetUp.PlanConut)
                {
                    skipCount = item.NowFormulaData.Count - App.PlanProject.QQSendPlanBetSetUp.PlanConut;
                }
                else
                {
                    skipCount = 0;
                }

                choiceIsOk = false;

                format = string.Empty;

                //检查选码是否被截断
                if (item.ChoiceItemGroupName.Equals(EChoiceItemList_Group.DanXianDaDi)
                    || item.ChoiceItemGroupName.Equals(EChoiceItemList_Group.ZouXianDaDi))
                {
                    // Only the rows that will be shown are checked, and only for the DanXianDaDi
                    // and ZouXianDaDi groups.
                    for (int i = skipCount; i < item.NowFormulaData.Count; i++)
                    {
                        // Estimates a row's length as the first value's length times the number of
                        // values. For example, 7 values of 3 characters gives 21, which is over
                        // 20. One long row marks the whole item, and the loop stops at the first
                        // one found.
                        if (item.NowFormulaData[i].ForecastValue.Count > 0 && item.NowFormulaData[i].ForecastValue[0].Length * item.NowFormulaData[i].ForecastValue.Count > 20)
                        {
                            // 如果猜测数据长度被截取
                            choiceIsOk = true;
                            format = "(计划数据猜测长度被截取)";
                            break;
                        }
                    }
                }

                // Groups not listed in GetFormulaSeparChar get an empty separator, so their
                // forecast values are joined with nothing between them.
                separChar = GetFormulaSeparChar(item.ChoiceItemGroupName);

                // The row list is shared between items and must be emptied, or earlier items' rows
                // would repeat in this block.
                txtList.Clear();
                for (int i = skipCount; i < item.NowFormulaData.Count; i++)
                {
                    // The row label built next uses the first and last issue when PlanIssues holds
                    // several, and the single issue otherwise. PlanIssues must not be empty,
                    // because First() throws on an empty sequence.
                    temp.Clear();


                    //1、BirthIssues
                    string titText = item.NowFormulaData[i].PlanIssues.Count > 1 ? string.Format("第{0}到{1}期", item.NowFormulaData[i].PlanIssues.First(), item.NowFormulaData[i].PlanIssues.Last()) : string.Format("第{0}期", item.NowFormulaData[i].PlanIssues.First());

                    temp.Append(string.Format(FormulaHelper.Fun_Str_Fw_Six, titText, App.PlanProject.QQSendPlanBetSetUp.PlanStartStr));

                    // Items not marked IsSure get a "(?)" marker after the play name.
                    win = item.IsSure ? "" : "(?)";
                    //2、整玩法
                    temp.Append(string.Format(FormulaHelper.Fun_Str_Normal_LR, item.ChoiceItemName.ToDescription(), win));

                    // When the item was flagged as too long, every row shows the number of
                    // forecast values and the note instead of the values. The grouped result is
                    // appended once after the rows.
                    if (choiceIsOk)
                    {
                        temp.Append(string.Format(FormulaHelper.Fun_Str_Randomize, item.NowFormulaData[i].ForecastValue.Count, format));
                    }
                    else
                    {
                        //3、推荐号码
                        temp.Append(string.Format(FormulaHelper.Fun_Str_Fw_One, string.Join(separChar, item.NowFormulaData[i].ForecastValue)));
                    }


                    //4、当前情况
                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIssue)
                    {
                        titText = item.NowFormulaData[i].LastIssue;
                        temp.Append(string.Format(FormulaHelper.Fun_Str_Fw_Five, titText));
                    }

                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinLottery)
                    {
                        // Chooses between the full LastNumb and LastNumb_Analy. A null list adds
                        // nothing to the row.
                        if (App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery)
                        {
                            titText = item.NowFormulaData[i].LastNumb != null ? FormulaHelper.Fun_Str_Fw_Seven + string.Concat(item.NowFormulaData[i].LastNumb) : "";
                            temp.Append(string.Format(titText));
                        }
                        else
                        {
                            titText = item.NowFormulaData[i].LastNumb_Analy != null ? FormulaHelper.Fun_Str_Fw_Seven + string.Concat(item.NowFormulaData[i].LastNumb_Analy) : "";
                            temp.Append(string.Format(titText));
                        }
                    }


                    // Only the newest row with no draw numbers yet gets the PlanWait text.
                    if (i + 1 == item.NowFormulaData.Count && item.NowFormulaData[i].LastNumb == null)
                    {
                        temp.Append(string.Format(FormulaHelper.Fun_Str_Normal_Two + App.PlanProject.QQSendPlanBetSetUp.PlanWait));
                    }

                    //5、对错显示
                    titText = "";
                    // IsWin is a nullable flag. Null leaves the mark empty, while true and false
                    // append the configured right or error text.
                    if (item.NowFormulaData[i].IsWin == null)
                    {
                        titText = "";
                    }
                    if (item.NowFormulaData[i].IsWin == true)
                    {
                        titText = FormulaHelper.Fun_Str_Normal_Two + App.PlanProject.QQSendPlanBetSetUp.PlanRight;
                    }
                    if (item.NowFormulaData[i].IsWin == false)
                    {
                        titText = FormulaHelper.Fun_Str_Normal_Two + App.PlanProject.QQSendPlanBetSetUp.PlanError;
                    }
                    temp.Append(titText);

                    if (App.PlanProject.QQSendPlanBetSetUp.IsWinIndex)
                    {
                        titText = item.NowFormulaData[i].Index.ToString();
                        temp.Append(string.Format(FormulaHelper.Fun_Str_Fw_Four, titText));
                    }

                    txtList.Add(temp.ToString());
                }

                //字符串结果形式
                if (choiceIsOk)
                {
                    // For flagged items, one extra entry holds a newline and the grouped
                    // AutoGroupResult list, standing in for the values left out of the rows.
                    temp.Clear();
                    temp.Append(Environment.NewLine);
                    temp.Append(item.AutoGroupResult.ResultList.LotteryToSpiltGroup());
                    txtList.Add(temp.ToString());
                }


                // An item's rows become one block separated by newlines. An item with no shown
                // rows adds an empty block.
                msgList.Add(string.Join(Environment.NewLine, txtList));
            }

            //定义消息结尾
            msgList = FormulaHelper.SetLastText(msgList, false);

            // The title, item blocks and ending are joined with the separator that
            // FunHelper.GetSeparChar returns for the configured PlanSepar.
            return string.Join(FunHelper.GetSeparChar(App.PlanProject.QQSendPlanBetSetUp.PlanSepar, 125), msgList);
        }


        /// <summary>
        /// 选码单式取分隔符
        /// </summary>
        /// <param name="eChoiceItemList_Group"></param>
        /// <returns></returns>
        private string GetFormulaSeparChar(Enum eChoiceItemList_Group)
        {
            string separChar = "";
            // The Enum parameter is boxed, so it is cast through Object to switch on the concrete
            // group type.
            switch ((EChoiceItemList_Group)(Object)eChoiceItemList_Group)
            {
                // All four listed groups use Fun_Str_Normal_Two, and any other group falls to the
                // default and gets an empty string.
                case EChoiceItemList_Group.DanXianDaDi:
                    separChar = FormulaHelper.Fun_Str_Normal_Two;
                    break;
                case EChoiceItemList_Group.ZouXianDaDi:
                    separChar = FormulaHelper.Fun_Str_Normal_Two;
                    break;
                case EChoiceItemList_Group.HeZhi:
                    separChar = FormulaHelper.Fun_Str_Normal_Two;
                    break;
                case EChoiceItemList_Group.XinTai:
                    separChar = FormulaHelper.Fun_Str_Normal_Two;
                    break;
                default:
                    break;
            }
            return separChar;
        }
    }
}
