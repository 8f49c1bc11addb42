/*
 * Writes each field of App.PlanTestProject.QQSendPlanTestSetUp as a child element of one root
 * element and saves it with FormatHelper.SaveXml. The element names and the string forms must stay
 * in step with QqSendPlanTestGet. That reader parses booleans, integers and colour text back and
 * takes text fields as they are.
 */
using System.Xml.Linq;
using System.Runtime.CompilerServices;
using zalvaVia;

namespace zendaRen.SetingFiles
{
    class QqSendPlanTestSet
    {
        /// <summary>
        /// This returns true once SaveXml returns without throwing, so the result does not say
        /// whether the file was written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetSetting()
        {
            XElement settingXml = new XElement("QqSendPlanTest");
            // LINQ to XML writes a bool as "true" or "false", which ValueToBool in the reader is
            // expected to parse.
            settingXml.Add(new XElement("SendText", App.PlanTestProject.QQSendPlanTestSetUp.SendText));
            settingXml.Add(new XElement("SendImg", App.PlanTestProject.QQSendPlanTestSetUp.SendImg));
            settingXml.Add(new XElement("IsTitleLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsTitleLottery));
            settingXml.Add(new XElement("IsLastLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsLastLottery));
            settingXml.Add(new XElement("IsWinIndex", App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex));
            settingXml.Add(new XElement("IsWinLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery));
            settingXml.Add(new XElement("IsAllWinLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery));
            settingXml.Add(new XElement("BetValueIsBottom", App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom));
            settingXml.Add(new XElement("PlanStartStrIsLeft", App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft));
            settingXml.Add(new XElement("IsWinOrLossMoneySum", App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum));
            // A null string becomes an empty element, so on the next read the field gets whatever
            // ValueToString returns for empty content.
            settingXml.Add(new XElement("PlanStartStr", App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr));
            settingXml.Add(new XElement("PlanRight", App.PlanTestProject.QQSendPlanTestSetUp.PlanRight));
            settingXml.Add(new XElement("PlanError", App.PlanTestProject.QQSendPlanTestSetUp.PlanError));
            settingXml.Add(new XElement("PlanWait", App.PlanTestProject.QQSendPlanTestSetUp.PlanWait));
            settingXml.Add(new XElement("PlanSepar", App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar));
            settingXml.Add(new XElement("TitleText", App.PlanTestProject.QQSendPlanTestSetUp.TitleText));
            settingXml.Add(new XElement("LastText", App.PlanTestProject.QQSendPlanTestSetUp.LastText));
            settingXml.Add(new XElement("ImgFontSize", App.PlanTestProject.QQSendPlanTestSetUp.ImgFontSize));
            settingXml.Add(new XElement("ImgWidth", App.PlanTestProject.QQSendPlanTestSetUp.ImgWidth));
            // The brush is stored through its string form, which for a SolidColorBrush is colour
            // text such as "#FFFFFFFF". A null brush gives an empty element, which the reader
            // skips.
            settingXml.Add(new XElement("ImgBackground", App.PlanTestProject.QQSendPlanTestSetUp.ImgBackground));
            settingXml.Add(new XElement("ImgForeground", App.PlanTestProject.QQSendPlanTestSetUp.ImgForeground));
            FormatHelper.SaveXml(settingXml, App.HelpwinPathProject._QQSendSetPlanTestFilePath);
            return true;
        }
    }
}
