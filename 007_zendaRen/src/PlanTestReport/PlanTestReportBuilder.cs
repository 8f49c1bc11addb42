/*
 * Saves the plan-test send settings held on App.PlanTestProject as a flat XML tree at the
 * configured plan-test settings path. Each setting becomes one child element of a data root, named
 * after its property, so these element names set the saved file's layout.
 */
using System.Xml.Linq;
using zalvaVia;
using XmlFileStorage;

namespace PlanTestReport
{
    internal class PlanTestReportBuilder
    {
        /// <summary>
        /// Values are read from App.PlanTestProject.QQSendPlanTestSetUp at call time, so those
        /// settings must be filled in first. With no try block, an exception from reading a setting
        /// or from the save reaches the caller. Otherwise true is returned once SaveXmlFile
        /// returns.
        /// </summary>
        internal static bool BuildPlanTestXml()
        {
            XElement root = new XElement("data");
            // LINQ to XML writes booleans as true or false and other values as their string form.
            // A null string property yields an empty element.
            root.Add(new XElement("SendText", App.PlanTestProject.QQSendPlanTestSetUp.SendText));
            root.Add(new XElement("SendImg", App.PlanTestProject.QQSendPlanTestSetUp.SendImg));
            root.Add(new XElement("IsTitleLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsTitleLottery));
            root.Add(new XElement("IsLastLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsLastLottery));
            root.Add(new XElement("IsWinIndex", App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex));
            root.Add(new XElement("IsWinLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery));
            root.Add(new XElement("IsAllWinLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery));
            root.Add(new XElement("BetValueIsBottom", App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom));
            root.Add(new XElement("PlanStartStrIsLeft", App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft));
            root.Add(new XElement("IsWinOrLossMoneySum", App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum));
            root.Add(new XElement("PlanStartStr", App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr));
            root.Add(new XElement("PlanRight", App.PlanTestProject.QQSendPlanTestSetUp.PlanRight));
            root.Add(new XElement("PlanError", App.PlanTestProject.QQSendPlanTestSetUp.PlanError));
            root.Add(new XElement("PlanWait", App.PlanTestProject.QQSendPlanTestSetUp.PlanWait));
            root.Add(new XElement("PlanSepar", App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar));
            root.Add(new XElement("TitleText", App.PlanTestProject.QQSendPlanTestSetUp.TitleText));
            root.Add(new XElement("LastText", App.PlanTestProject.QQSendPlanTestSetUp.LastText));
            root.Add(new XElement("ImgFontSize", App.PlanTestProject.QQSendPlanTestSetUp.ImgFontSize));
            root.Add(new XElement("ImgWidth", App.PlanTestProject.QQSendPlanTestSetUp.ImgWidth));
            root.Add(new XElement("ImgBackground", App.PlanTestProject.QQSendPlanTestSetUp.ImgBackground));
            root.Add(new XElement("ImgForeground", App.PlanTestProject.QQSendPlanTestSetUp.ImgForeground));
            // The whole tree is written in one call after every element is added, and the elements
            // keep the order of the Add calls above.
            XmlFileHelper.SaveXmlFile(root, App.HelpwinPathProject._QQSendSetPlanTestFilePath);
            return true;
        }
    }
}
