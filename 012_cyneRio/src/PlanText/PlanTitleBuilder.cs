/*
 * Adds optional header and footer lines to a plan text list, driven by flags and texts in
 * App.PlanProject.QQSendPlanBetSetUp. Both methods append to the list they receive and return that
 * same list. The lottery line names the game type and shows the issue and numbers of the last
 * entry in App.AppCoreProject.LotteryData.
 */
using zalvaVia;
using zendaRen.Classs;
using zendaRen.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PlanText
{
    /// <summary>标题与附加信息</summary>
    class PlanTitleBuilder
    {
        internal static List<string> AddTitleLines(List<string> lines, bool option)
        {
            string text = string.Empty;

            // The header puts the lottery line first and then the custom title text. The footer
            // mirrors this, with the custom text first.
            if (App.PlanProject.QQSendPlanBetSetUp.IsTitleLottery)
            {
                text = PublicExtendedFun.ToDescription(App.AppCoreProject.GameType);
                // Last() throws if LotteryData is empty, so this flag needs at least one draw
                // loaded.
                text += string.Format(Resources.ResourceStrings.GetString(934), App.AppCoreProject.LotteryData.Last().LottIssue);
                text += string.Format(Resources.ResourceStrings.GetString(862), PublicExtendedFun.LotteryDisPlay(App.AppCoreProject.GameTypeGroup, App.AppCoreProject.LotteryData.Last().LottNumb));
                lines.Add(text);
            }

            // A null or empty title text adds no line.
            if (!string.IsNullOrEmpty(App.PlanProject.QQSendPlanBetSetUp.TitleText))
            {
                text = App.PlanProject.QQSendPlanBetSetUp.TitleText;
                lines.Add(text);
            }
            return lines;
        }

        /// <summary>添加附加信息</summary>
        internal static List<string> AddLastLines(List<string> lines, bool option)
        {
            string text = string.Empty;
            if (!string.IsNullOrEmpty(App.PlanProject.QQSendPlanBetSetUp.LastText))
            {
                text = App.PlanProject.QQSendPlanBetSetUp.LastText;
                lines.Add(text);
            }

            // Same construction as the header lottery line, so the footer repeats the latest draw
            // when both flags are set.
            if (App.PlanProject.QQSendPlanBetSetUp.IsLastLottery)
            {
                text = PublicExtendedFun.ToDescription(App.AppCoreProject.GameType);   //彩种名称
                text += string.Format(Resources.ResourceStrings.GetString(934), App.AppCoreProject.LotteryData.Last().LottIssue);   //期号
                text += string.Format(Resources.ResourceStrings.GetString(862), PublicExtendedFun.LotteryDisPlay(App.AppCoreProject.GameTypeGroup, App.AppCoreProject.LotteryData.Last().LottNumb));
                lines.Add(text);
            }
            return lines;
        }
    }
}
