/*
 * Adds header and footer lines for plan-test messages, driven by the QQ send settings. Each method
 * appends to the caller's list and returns that same list. The header puts the optional lottery
 * line before the custom title. The footer reverses this, putting custom text first and the
 * lottery line last.
 */
using zalvaVia;
using zenleNo.Classs;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace cyneRio.PlanTesting
{
    class TestingHelper
    {
        /// <summary>
        /// 设置标题文本
        /// </summary>
        /// <param name="valueList">图片合成使用，void格式发送Text则可以忽略</param>
        /// <param name="isLott">标题是包含彩种信息,图片合成使用，void格式发送Text则可以忽略</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> SetTitleText(List<string> valueList, bool isLott)
        {
            string setTitle = string.Empty;
            if (App.PlanTestProject.QQSendPlanTestSetUp.IsTitleLottery)
            {
                // The lottery line joins the game type description, the latest issue and that
                // draw's numbers as shown by LotteryDisPlay, in the form
                // description-第{issue}期&第{numbers}期跟单开始.
                setTitle = App.AppCoreProject.GameType.ToDescription();
                // Last() throws if LotteryData is empty; the exception is not caught here.
                setTitle += string.Format("-第{0}期&第", App.AppCoreProject.LotteryData.Last().LottIssue);
                setTitle += string.Format("{0}期跟单开始", App.AppCoreProject.GameTypeGroup.LotteryDisPlay(App.AppCoreProject.LotteryData.Last().LottNumb));
                valueList.Add(setTitle);
            }
            // A null or empty TitleText adds nothing, so the list can come back unchanged.
            if (!string.IsNullOrEmpty(App.PlanTestProject.QQSendPlanTestSetUp.TitleText))
            {
                setTitle = App.PlanTestProject.QQSendPlanTestSetUp.TitleText;
                valueList.Add(setTitle);
            }
            return valueList;
        }

        /// <summary>
        /// 设置结尾文本
        /// </summary>
        /// <param name="valueList">图片合成使用，void格式发送Text则可以忽略</param>
        /// <param name="isLott">标题是包含彩种信息,图片合成使用，void格式发送Text则可以忽略</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> SetLastText(List<string> valueList, bool isLott)
        {
            string setLast = string.Empty;
            // The custom footer text goes first, so the lottery line, when enabled, ends the
            // message.
            if (!string.IsNullOrEmpty(App.PlanTestProject.QQSendPlanTestSetUp.LastText))
            {
                setLast = App.PlanTestProject.QQSendPlanTestSetUp.LastText;
                valueList.Add(setLast);
            }
            if (App.PlanTestProject.QQSendPlanTestSetUp.IsLastLottery)
            {
                // Built the same way as the title's lottery line, so both read identically when
                // both are enabled.
                setLast = App.AppCoreProject.GameType.ToDescription();
                setLast += string.Format("-第{0}期&第", App.AppCoreProject.LotteryData.Last().LottIssue);
                setLast += string.Format("{0}期跟单开始", App.AppCoreProject.GameTypeGroup.LotteryDisPlay(App.AppCoreProject.LotteryData.Last().LottNumb));
                valueList.Add(setLast);
            }
            return valueList;
        }
    }
}
