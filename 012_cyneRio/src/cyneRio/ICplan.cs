using System.Collections.Generic;
using System.Windows.Media.Imaging;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;

namespace cyneRio
{
    /// <summary>
    /// The plan tools the screens call: formula search, plan build, plan text/image, plan test,
    /// chase cycle, and the chat windows plans are sent to.
    /// </summary>
    public interface ICplan
    {
        void FormulaSearch(EGameTypeGroup gameGroup, PlanSearch planSearch);
        void IndexFormulaSearch(EGameTypeGroup gameGroup, PlanItem planItem);
        void DefaultFormulaSearch(EGameTypeGroup gameGroup, PlanItem planItem);
        string FormulaFormatSendText(EGameTypeGroup gameGroup, List<PlanItem> planData);
        BitmapSource FormulaFormatSendImg(EGameTypeGroup gameGroup, List<PlanItem> planData);
        List<string> FormulaInterfaceFormatText(EGameTypeGroup gameGroup, List<PlanItem> planData);
        void TestingPlanBonus(EGameTypeGroup gameGroup, PlanTestItem planTestData);
        string TestingFormatSendText(EGameTypeGroup gameGroup, List<PlanTestItem> planTestData);
        BitmapSource TestingFormatSendImg(EGameTypeGroup gameGroup, List<PlanTestItem> planTestData);
        BitmapSource TestingTxtToSendImg(EGameTypeGroup gameGroup, string textData);
        void BirthBettingCycle(EGameType gameType, PlanTestItem planTestData, int cycleCount);
        void QQWindowStateTest(List<CSendsList> qqSendsList);
        void RefreshQQWindow(List<CSendsList> qqSendsList);
        void WechatWindowStateTest(List<CSendsList> wechatSendsList);
        void RefreshWechatWindow(List<CSendsList> wechatSendsList);
        /// <summary>
        /// Sends content (a string or a BitmapSource) to the chosen windows, sendSpan ms apart;
        /// returns an empty text on success, else the error.
        /// </summary>
        string SendToqq(List<CSendsList> qqSendsList, object content, int sendSpan);
    }
}
