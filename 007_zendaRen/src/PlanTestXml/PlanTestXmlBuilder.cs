/*
 * Copies the plan-test send settings into one flat SendPlanTestSetUp element and writes it to the
 * configured plan-test file through HelpwinFileStore. Each setting becomes one child element named
 * after its property, in a fixed order. Because the write goes through SaveElement, it takes the
 * shared file lock and creates the target folder if it is missing.
 */
using System.Xml.Linq;

using zalvaVia;
using zalvaVia.Helpwins;
using HelpwinFiles;

namespace PlanTestXml
{
    internal class PlanTestXmlBuilder
    {
		/// <summary>寫入計畫書發送設定檔</summary>
		internal static bool BuildPlanTestXml()
		{
			// Holds the root element; the children are added to it one per line below.
			var xeBetLottery = default(XElement);

		
            // Whatever reads this file back has to look up these exact child names, so renaming a
            // child changes the file format.
            xeBetLottery = new XElement("SendPlanTestSetUp");
            // XElement turns each value into text, so a bool is written as "true" or "false", and
            // a null value leaves an empty element.
            xeBetLottery.Add(new XElement("SendText", App.PlanTestProject.QQSendPlanTestSetUp.SendText));
            xeBetLottery.Add(new XElement("SendImg", App.PlanTestProject.QQSendPlanTestSetUp.SendImg));
            xeBetLottery.Add(new XElement("IsTitleLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsTitleLottery));
            xeBetLottery.Add(new XElement("IsLastLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsLastLottery));
            xeBetLottery.Add(new XElement("IsWinIndex", App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex));
            xeBetLottery.Add(new XElement("IsWinLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery));
            xeBetLottery.Add(new XElement("IsAllWinLottery", App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery));
            xeBetLottery.Add(new XElement("BetValueIsBottom", App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom));
            xeBetLottery.Add(new XElement("PlanStartStrIsLeft", App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft));
            xeBetLottery.Add(new XElement("IsWinOrLossMoneySum", App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum));
            xeBetLottery.Add(new XElement("PlanStartStr", App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr));
            xeBetLottery.Add(new XElement("PlanRight", App.PlanTestProject.QQSendPlanTestSetUp.PlanRight));
            xeBetLottery.Add(new XElement("PlanError", App.PlanTestProject.QQSendPlanTestSetUp.PlanError));
            xeBetLottery.Add(new XElement("PlanWait", App.PlanTestProject.QQSendPlanTestSetUp.PlanWait));
            xeBetLottery.Add(new XElement("PlanSepar", App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar));
            xeBetLottery.Add(new XElement("TitleText", App.PlanTestProject.QQSendPlanTestSetUp.TitleText));
            xeBetLottery.Add(new XElement("LastText", App.PlanTestProject.QQSendPlanTestSetUp.LastText));
            // Numeric sizes are stored as text in the culture-independent XML form, for example
            // 12.5 rather than 12,5.
            xeBetLottery.Add(new XElement("ImgFontSize", App.PlanTestProject.QQSendPlanTestSetUp.ImgFontSize));
            xeBetLottery.Add(new XElement("ImgWidth", App.PlanTestProject.QQSendPlanTestSetUp.ImgWidth));
            xeBetLottery.Add(new XElement("ImgBackground", App.PlanTestProject.QQSendPlanTestSetUp.ImgBackground));
            xeBetLottery.Add(new XElement("ImgForeground", App.PlanTestProject.QQSendPlanTestSetUp.ImgForeground));

            // The file is fully rebuilt from the current in-memory settings on each call,
            // replacing whatever was saved before.
            HelpwinFileStore.SaveElement(xeBetLottery, App.HelpwinPathProject._QQSendSetPlanTestFilePath);


            return true;

		}
	}
}
