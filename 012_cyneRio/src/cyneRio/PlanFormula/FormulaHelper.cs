/*
 * Builds the optional header and footer lines of a plan message from the QQ send settings and
 * appends them to the caller's list, which is also returned. The header puts the latest-draw line
 * before the custom title, and the footer puts the custom closing text before the latest-draw
 * line, so the draw line can frame the message at both ends.
 */
using zalvaVia;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Enums;
using zenleNo.Structs;
using zenleNo.Classs;

namespace cyneRio.PlanFormula
{
    internal class FormulaHelper
    {
        // Texts of the SSL plan lines (SSL/FormatSendData).
        internal const string Fun_Str_Fw_Six = "{0} {1}";
        internal const string Fun_Str_Normal_LR = " {0}{1}";
        internal const string Fun_Str_Randomize = "[{0}个]{1}";
        internal const string Fun_Str_Fw_One = "[{0}]";
        internal const string Fun_Str_Fw_Five = "({0}期)";
        internal const string Fun_Str_Fw_Seven = "开";
        internal const string Fun_Str_Normal_Two = " ";
        internal const string Fun_Str_Fw_Four = "({0})";

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<string> SetTitleText(List<string> valueList, bool isLott)
        {
            string txt = string.Empty;
            # region 标题内容
            // The draw line is the game type's description, then the last draw's issue followed by
            // 期, then that draw's numbers as formatted by LotteryDisPlay in square brackets, e.g.
            // <description>1234期[<numbers>]; LotteryData must hold at least one draw here.
            if (App.PlanProject.QQSendPlanBetSetUp.IsTitleLottery)
            {
                txt = App.AppCoreProject.GameType.ToDescription();
                txt += string.Format("{0}期", App.AppCoreProject.LotteryData.Last().LottIssue);
                txt += string.Format("[{0}]", PublicExtendedFun.LotteryDisPlay(App.AppCoreProject.GameTypeGroup, App.AppCoreProject.LotteryData.Last().LottNumb));
                valueList.Add(txt);
            }
            // A null or empty title adds no line.
            if (!string.IsNullOrEmpty(App.PlanProject.QQSendPlanBetSetUp.TitleText))
            {
                txt = App.PlanProject.QQSendPlanBetSetUp.TitleText;
                valueList.Add(txt);
            }

            #endregion
            return valueList;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<string> SetLastText(List<string> valueList, bool isLott)
        {
            string txt = string.Empty;

            # region 发送结尾
            if (!string.IsNullOrEmpty(App.PlanProject.QQSendPlanBetSetUp.LastText))
            {
                txt = App.PlanProject.QQSendPlanBetSetUp.LastText;
                valueList.Add(txt);
            }

            // Same draw-line layout as the header, appended after the closing text.
            if (App.PlanProject.QQSendPlanBetSetUp.IsLastLottery)
            {
                txt = App.AppCoreProject.GameType.ToDescription();
                txt += string.Format("{0}期", App.AppCoreProject.LotteryData.Last().LottIssue);
                txt += string.Format("[{0}]", PublicExtendedFun.LotteryDisPlay(App.AppCoreProject.GameTypeGroup, App.AppCoreProject.LotteryData.Last().LottNumb));
                valueList.Add(txt);
            }

            #endregion

            return valueList;
        }

    }
}
