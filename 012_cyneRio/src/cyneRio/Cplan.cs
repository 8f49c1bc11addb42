using System.Collections.Generic;
using System.Windows.Media.Imaging;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;

namespace cyneRio
{
    /// <summary>
    /// Hands each call on to the class that does the job.
    /// </summary>
    public class Cplan : ICplan
    {
        public void FormulaSearch(EGameTypeGroup gameGroup, PlanSearch planSearch)
        {
            new PlanFormula.FormulaSearch().StartSearch(gameGroup, planSearch);
        }

        public void IndexFormulaSearch(EGameTypeGroup gameGroup, PlanItem planItem)
        {
            new PlanFormula.IndexFormulaSearch().StartSearch(gameGroup, planItem);
        }

        public void DefaultFormulaSearch(EGameTypeGroup gameGroup, PlanItem planItem)
        {
            new PlanFormula.DefaultFormulaSearch().StartSearch(gameGroup, planItem);
        }

        public string FormulaFormatSendText(EGameTypeGroup gameGroup, List<PlanItem> planData)
        {
            return new PlanFormula.MainSendDataFormat().FormulaFormatSendText(gameGroup, planData);
        }

        public BitmapSource FormulaFormatSendImg(EGameTypeGroup gameGroup, List<PlanItem> planData)
        {
            return new PlanFormula.MainSendDataFormat().FormulaFormatSendImg(gameGroup, planData);
        }

        public List<string> FormulaInterfaceFormatText(EGameTypeGroup gameGroup, List<PlanItem> planData)
        {
            return new PlanFormula.MainSendDataFormat().FormulaInterfaceFormatText(gameGroup, planData);
        }

        public void TestingPlanBonus(EGameTypeGroup gameGroup, PlanTestItem planTestData)
        {
            new PlanTesting.MainTestBonus().StartTestingBonus(gameGroup, planTestData);
        }

        public string TestingFormatSendText(EGameTypeGroup gameGroup, List<PlanTestItem> planTestData)
        {
            return new PlanTesting.MainTestBonus().TestingFormatSendText(gameGroup, planTestData);
        }

        public BitmapSource TestingFormatSendImg(EGameTypeGroup gameGroup, List<PlanTestItem> planTestData)
        {
            return new PlanTesting.MainTestBonus().TestingFormatSendImg(gameGroup, planTestData);
        }

        public BitmapSource TestingTxtToSendImg(EGameTypeGroup gameGroup, string textData)
        {
            return new PlanTesting.MainTestBonus().TestingTxtToSendImg(gameGroup, textData);
        }

        public void BirthBettingCycle(EGameType gameType, PlanTestItem planTestData, int cycleCount)
        {
            new PlanTesting.BirthBettingCycle().StartBirthBettingCycle(gameType, planTestData, cycleCount);
        }

        public void QQWindowStateTest(List<CSendsList> qqSendsList)
        {
            new SendTo.TestqqState().RefreshQQWindowState(qqSendsList);
        }

        public void RefreshQQWindow(List<CSendsList> qqSendsList)
        {
            qqSendsList.AddRange(new SendTo.TestqqState().GetQQWindow());
        }

        public void WechatWindowStateTest(List<CSendsList> wechatSendsList)
        {
            new SendTo.TestWechatState().RefreshWeChatWindowState(wechatSendsList);
        }

        public void RefreshWechatWindow(List<CSendsList> wechatSendsList)
        {
            wechatSendsList.AddRange(new SendTo.TestWechatState().GetWeChatWindow());
        }

        public string SendToqq(List<CSendsList> qqSendsList, object content, int sendSpan)
        {
            return new SendTo.SendToqq().Send(qqSendsList, content, sendSpan);
        }
    }
}
