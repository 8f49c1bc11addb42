/*
 * Reads the QQ-send settings for plan tests from XML into App.PlanTestProject.QQSendPlanTestSetUp,
 * using the element names that QqSendPlanTestSet writes. Boolean and integer fields are assigned
 * only when a parsed value is present, so an entry that cannot be parsed keeps the current
 * setting. Text fields are assigned without any check. The two colours are parsed from text with
 * the WPF ColorConverter and wrapped in new SolidColorBrush objects. The method returns false only
 * when ReadXml gives null.
 */
using System.Xml.Linq;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using zalvaVia;

namespace zendaRen.SetingFiles
{
    class QqSendPlanTestGet
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetSetting()
        {
            XElement settingXml = FormatHelper.ReadXml(App.HelpwinPathProject._QQSendSetPlanTestFilePath);
            if (settingXml != null)
            {
                // These two nullable holders are reused for every field, so each result is checked
                // right after it is read.
                bool? boolValue;
                int? intValue;
                boolValue = settingXml.Element("SendText").ValueToBool();
                if (boolValue.HasValue) { App.PlanTestProject.QQSendPlanTestSetUp.SendText = boolValue.Value; }
                boolValue = settingXml.Element("SendImg").ValueToBool();
                if (boolValue.HasValue) { App.PlanTestProject.QQSendPlanTestSetUp.SendImg = boolValue.Value; }
                boolValue = settingXml.Element("IsTitleLottery").ValueToBool();
                if (boolValue.HasValue) { App.PlanTestProject.QQSendPlanTestSetUp.IsTitleLottery = boolValue.Value; }
                boolValue = settingXml.Element("IsLastLottery").ValueToBool();
                if (boolValue.HasValue) { App.PlanTestProject.QQSendPlanTestSetUp.IsLastLottery = boolValue.Value; }
                boolValue = settingXml.Element("IsWinIndex").ValueToBool();
                if (boolValue.HasValue) { App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex = boolValue.Value; }
                boolValue = settingXml.Element("IsWinLottery").ValueToBool();
                if (boolValue.HasValue) { App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery = boolValue.Value; }
                boolValue = settingXml.Element("IsAllWinLottery").ValueToBool();
                if (boolValue.HasValue) { App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery = boolValue.Value; }
                boolValue = settingXml.Element("BetValueIsBottom").ValueToBool();
                if (boolValue.HasValue) { App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom = boolValue.Value; }
                boolValue = settingXml.Element("PlanStartStrIsLeft").ValueToBool();
                if (boolValue.HasValue) { App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft = boolValue.Value; }
                boolValue = settingXml.Element("IsWinOrLossMoneySum").ValueToBool();
                if (boolValue.HasValue) { App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum = boolValue.Value; }
                // Unlike the flags above, these texts overwrite the current values with whatever
                // ValueToString returns, even for an element that is absent.
                App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr = settingXml.Element("PlanStartStr").ValueToString();
                App.PlanTestProject.QQSendPlanTestSetUp.PlanRight = settingXml.Element("PlanRight").ValueToString();
                App.PlanTestProject.QQSendPlanTestSetUp.PlanError = settingXml.Element("PlanError").ValueToString();
                App.PlanTestProject.QQSendPlanTestSetUp.PlanWait = settingXml.Element("PlanWait").ValueToString();
                App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar = settingXml.Element("PlanSepar").ValueToString();
                App.PlanTestProject.QQSendPlanTestSetUp.TitleText = settingXml.Element("TitleText").ValueToString();
                App.PlanTestProject.QQSendPlanTestSetUp.LastText = settingXml.Element("LastText").ValueToString();
                intValue = settingXml.Element("ImgFontSize").ValueToInt();
                if (intValue.HasValue) { App.PlanTestProject.QQSendPlanTestSetUp.ImgFontSize = intValue.Value; }
                intValue = settingXml.Element("ImgWidth").ValueToInt();
                if (intValue.HasValue) { App.PlanTestProject.QQSendPlanTestSetUp.ImgWidth = intValue.Value; }
                // An empty or missing colour leaves the current brush unchanged. The writer stores
                // a SolidColorBrush as its colour text, such as "#FF000000", and this text parses
                // back to the same Color.
                XElement Element = settingXml.Element("ImgBackground");
                if (Element != null && !string.IsNullOrEmpty(Element.Value))
                {
                    // ConvertFromString returns an object, so it is cast to Color below. Text it
                    // cannot parse makes it throw, and that exception is not caught here.
                    var brushValue = ColorConverter.ConvertFromString(Element.Value);
                    if (brushValue != null)
                    {
                        App.PlanTestProject.QQSendPlanTestSetUp.ImgBackground = new SolidColorBrush((Color)brushValue);
                    }
                }
                // The same parsing is used for the foreground brush as for the background brush.
                Element = settingXml.Element("ImgForeground");
                if (Element != null && !string.IsNullOrEmpty(Element.Value))
                {
                    var brushValue = ColorConverter.ConvertFromString(Element.Value);
                    if (brushValue != null)
                    {
                        App.PlanTestProject.QQSendPlanTestSetUp.ImgForeground = new SolidColorBrush((Color)brushValue);
                    }
                }
                // This returns true even when some elements were missing or kept their old values.
                return true;
            }
            return false;
        }
    }
}
