/*
 * Serializes the plan-sending settings held on App.PlanProject.QQSendPlanBetSetUp into a flat XML
 * tree and saves it to the path held in App.HelpwinPathProject._QQSendSetPlanBetFilePath.
 * WritePlanSettings builds a root element with one child per setting, each named after its
 * property, then passes the finished tree to XmlFileHelper.SaveXmlFile.
 */
using System.Xml.Linq;
using zalvaVia;
using zenleNo;
using XmlFileStorage;

namespace PlanSettingsXml
{
    internal class PlanSettingsExporter

    {

        /// <summary>
        /// Returns true whenever SaveXmlFile returns; there is no try/catch, so an exception from
        /// reading the settings or from saving goes to the caller instead of becoming false.
        /// </summary>
        internal static bool WritePlanSettings()
        {
            // Child names are written exactly as given here, including spellings such as
            // PlanConut, so renaming one changes the file's format.
            var cc = new XElement("root");
    
            // XElement turns each value into XML text, so a bool becomes true or false, and a null
            // value gives an empty element.
            cc.Add(new XElement("SendText", App.PlanProject.QQSendPlanBetSetUp.SendText));
            cc.Add(new XElement("SendImg", App.PlanProject.QQSendPlanBetSetUp.SendImg));
            cc.Add(new XElement("IsTitleLottery", App.PlanProject.QQSendPlanBetSetUp.IsTitleLottery));
            cc.Add(new XElement("IsLastLottery", App.PlanProject.QQSendPlanBetSetUp.IsLastLottery));
            cc.Add(new XElement("IsWinIndex", App.PlanProject.QQSendPlanBetSetUp.IsWinIndex));
            cc.Add(new XElement("IsWinIssue", App.PlanProject.QQSendPlanBetSetUp.IsWinIssue));
            cc.Add(new XElement("IsWinLottery", App.PlanProject.QQSendPlanBetSetUp.IsWinLottery));
            cc.Add(new XElement("IsAllWinLottery", App.PlanProject.QQSendPlanBetSetUp.IsAllWinLottery));
            cc.Add(new XElement("PlanConut", App.PlanProject.QQSendPlanBetSetUp.PlanConut));
            cc.Add(new XElement("PlanStartStr", App.PlanProject.QQSendPlanBetSetUp.PlanStartStr));
            cc.Add(new XElement("PlanRight", App.PlanProject.QQSendPlanBetSetUp.PlanRight));
            cc.Add(new XElement("PlanError", App.PlanProject.QQSendPlanBetSetUp.PlanError));
            cc.Add(new XElement("PlanWait", App.PlanProject.QQSendPlanBetSetUp.PlanWait));
            cc.Add(new XElement("PlanSepar", App.PlanProject.QQSendPlanBetSetUp.PlanSepar));
            cc.Add(new XElement("TitleText", App.PlanProject.QQSendPlanBetSetUp.TitleText));
            cc.Add(new XElement("LastText", App.PlanProject.QQSendPlanBetSetUp.LastText));

            // Image, timing and promises settings follow the text settings; this order only sets
            // the order of elements in the file.
            cc.Add(new XElement("ImgFontSize", App.PlanProject.QQSendPlanBetSetUp.ImgFontSize));
            cc.Add(new XElement("ImgWidth", App.PlanProject.QQSendPlanBetSetUp.ImgWidth));
            cc.Add(new XElement("ImgBackground", App.PlanProject.QQSendPlanBetSetUp.ImgBackground));
            cc.Add(new XElement("ImgForeground", App.PlanProject.QQSendPlanBetSetUp.ImgForeground));
            cc.Add(new XElement("SendSpan", App.PlanProject.QQSendPlanBetSetUp.SendSpan));
            cc.Add(new XElement("SendSleep", App.PlanProject.QQSendPlanBetSetUp.SendSleep));
            cc.Add(new XElement("PromisesCount", App.PlanProject.QQSendPlanBetSetUp.PromisesCount));
            cc.Add(new XElement("PromisesMoney", App.PlanProject.QQSendPlanBetSetUp.PromisesMoney));



            // The path is read at the moment of saving, so it is whatever App.HelpwinPathProject
            // holds when this runs.
            XmlFileHelper.SaveXmlFile(cc, App.HelpwinPathProject._QQSendSetPlanBetFilePath);
            return true;
        }
    }
}
