/*
 * Builds the title lines that go before and after a message and appends them to a list the caller
 * supplies. Both methods read their switches and texts from the plan-test send setup. Their
 * lottery line joins the game type's description with the last draw's issue and number, each
 * placed into a format string looked up by resource id. The two methods add the same two kinds of
 * line in opposite order: the lottery line leads in the opening titles and trails in the closing
 * ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using zalvaVia.DataModel;
using System.Windows.Forms;
using zendaRen;
using zenleNo.Enums;
using zalvaVia;
using System.Windows;
using lanleTor;
using lanleTor.Define;
using CpStdLib;

namespace AppLotteryTitles
{
    class LotteryTitleBuilder
    {
        /// <summary>
        /// Adds the lottery line first and then the custom title text, to the same list it returns;
        /// nothing is added when the switch is off and the text is null or empty.
        /// </summary>
        internal static List<string> BuildCurrentTitles(List<string> titles, bool option) {
            string title = string.Empty;
            if (zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.IsTitleLottery)
            {
                // LotteryData.Last() throws when the draw list is empty, so this branch needs at
                // least one recorded draw.
                title = PublicExtendedFun.ToDescription(zalvaVia.App.AppCoreProject.GameType);
                title += string.Format(Resources.ResourceStrings.GetString(934), zalvaVia.App.AppCoreProject.LotteryData.Last().LottIssue);
                title += string.Format(Resources.ResourceStrings.GetString(862), PublicExtendedFun.LotteryDisPlay(zalvaVia.App.AppCoreProject.GameTypeGroup, zalvaVia.App.AppCoreProject.LotteryData.Last().LottNumb));


                titles.Add(title);
            }

            if (!string.IsNullOrEmpty(zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.TitleText))
            {
                title = zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.TitleText;
                titles.Add(title);
            }

            return titles;
        }

        /// <summary>
        /// Adds the closing text first and then the lottery line, the reverse of
        /// BuildCurrentTitles, and returns the same list it was given.
        /// </summary>
        internal static List<string> BuildLastTitles(List<string> titles, bool option) {
            string title = string.Empty;

            if (!string.IsNullOrEmpty(zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.LastText))
            {
                title = zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.LastText;
                titles.Add(title);
            }

            if (zalvaVia.App.PlanTestProject.QQSendPlanTestSetUp.IsLastLottery)
            {
                title = PublicExtendedFun.ToDescription(zalvaVia.App.AppCoreProject.GameType);
                title += string.Format(Resources.ResourceStrings.GetString(934), zalvaVia.App.AppCoreProject.LotteryData.Last().LottIssue);
                title += string.Format(Resources.ResourceStrings.GetString(862), PublicExtendedFun.LotteryDisPlay(zalvaVia.App.AppCoreProject.GameTypeGroup,
                    zalvaVia.App.AppCoreProject.LotteryData.Last().LottNumb));

                titles.Add(title);
            }
            return titles;
        }
    }
}
