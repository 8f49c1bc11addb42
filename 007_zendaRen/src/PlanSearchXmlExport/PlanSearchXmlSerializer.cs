/*
 * Saves the plan search settings held in App.PlanSearchProject to the XML file at
 * App.HelpwinPathProject._PlanSearchFilePath, and loads them back. BuildPlanSearchReport writes
 * two integer counts and seven option items under a PlanSearch root. NewItem turns each item into
 * an element with IsUse, Option and Values attributes. TryLoadPlanSearch reads the same element
 * names back, with ReadItem undoing NewItem. It overwrites a setting only when its element parses
 * completely, so missing or malformed entries leave the current values in place. The element names
 * in the two methods must match for a saved file to load back.
 */
using System;
using System.Xml.Linq;
using zalvaVia.Helpwins;
using zenleNo.Enums;
using zalvaVia;
using ValueParsing;
using XmlFileStorage;


#pragma warning disable 1591

namespace PlanSearchXmlExport
{
    internal class PlanSearchXmlSerializer
    {
        internal static bool BuildPlanSearchReport()
        {
            var root = new XElement("PlanSearch");

            root.Add(new XElement("SearchFormulaCount", App.PlanSearchProject.SearchFormulaCount));
            root.Add(new XElement("AnalyIssueCount", App.PlanSearchProject.AnalyIssueCount));

            // The one variable tf is reused for all seven items; each element is added to root
            // before tf is reassigned.
            XElement tf = null;
            tf = NewItem("CompleteCycle", App.PlanSearchProject.CompleteCycle);
            root.Add(tf);
            tf = NewItem("YesRate", App.PlanSearchProject.YesRate);
            root.Add(tf);
            tf = NewItem("ExcessIssue", App.PlanSearchProject.ExcessIssue);
            root.Add(tf);
            tf = NewItem("MaxRightCycle", App.PlanSearchProject.MaxRightCycle);
            root.Add(tf);
            tf = NewItem("NowRightCycle", App.PlanSearchProject.NowRightCycle);
            root.Add(tf);
            tf = NewItem("MaxErrorCycle", App.PlanSearchProject.MaxErrorCycle);
            root.Add(tf);
            tf = NewItem("NowErrorCycle", App.PlanSearchProject.NowErrorCycle);
            root.Add(tf);


            XmlFileHelper.SaveXmlFile(root, App.HelpwinPathProject._PlanSearchFilePath);

            return true;
        }

        /// <summary>
        /// The enum Option is stored through XAttribute's text conversion of the value, which is
        /// the text ReadItem later parses with Enum.TryParse.
        /// </summary>
        private static XElement NewItem(string text, PlanSearchItem item)
        {
            var repo = new XElement(text,
                new XAttribute("IsUse", item.IsUse),
                new XAttribute("Option", item.Option),
                new XAttribute("Values", item.Values));
            return repo;
        }

        internal static bool TryLoadPlanSearch()
        {
            // If the loaded root is null, the method returns false and leaves every setting
            // unchanged.
            var root = (XElement)XmlFileHelper.LoadXmlFile(App.HelpwinPathProject._PlanSearchFilePath);
            if(root != null)
            {
                PlanSearchItem item = null;

                int? x = 0;
                // A count is assigned only when ElementToInt32 yields a value, so an absent or
                // unparsable element keeps the existing count.
                x = ValueConverter.ElementToInt32(root.Element("SearchFormulaCount"));
                if(x != null)
                    App.PlanSearchProject.SearchFormulaCount = x.Value;
                x = ValueConverter.ElementToInt32(root.Element("AnalyIssueCount"));
                if(x != null)
                    App.PlanSearchProject.AnalyIssueCount = x.Value;

                item = ReadItem(root.Element("CompleteCycle"));
                if(item != null)
                    App.PlanSearchProject.CompleteCycle = item;
                item = ReadItem(root.Element("YesRate"));
                if(item != null)
                    App.PlanSearchProject.YesRate = item;
                item = ReadItem(root.Element("ExcessIssue"));
                if(item != null)
                    App.PlanSearchProject.ExcessIssue = item;
                item = ReadItem(root.Element("MaxRightCycle"));
                if(item != null)
                    App.PlanSearchProject.MaxRightCycle = item;
                item = ReadItem(root.Element("NowRightCycle"));
                if(item != null)
                    App.PlanSearchProject.NowRightCycle = item;
                item = ReadItem(root.Element("MaxErrorCycle"));
                if(item != null)
                    App.PlanSearchProject.MaxErrorCycle = item;
                item = ReadItem(root.Element("NowErrorCycle"));
                if(item != null)
                    App.PlanSearchProject.NowErrorCycle = item;
                return true;
            }
            return false;
        }

        private static PlanSearchItem ReadItem(XElement xe)
        {
            // A missing element gives null, which the caller takes as keep the current setting.
            if(xe == null)
                return null;
            bool? b = ValueConverter.AttributeToBoolean(xe.Attribute("IsUse"));
            string text = ValueConverter.AttributeToString(xe.Attribute("Option"));
            int? n = ValueConverter.AttributeToInt32(xe.Attribute("Values"));
            EPlanSearchOption op;

            // All three attributes must convert and Option must parse as an EPlanSearchOption, or
            // the whole item is rejected; for example, IsUse="true" and Values="5" with an unknown
            // Option name still return null.
            if(b != null && text != null && n != null && Enum.TryParse<EPlanSearchOption>(text, out op))
            {
                var itm = new PlanSearchItem();
                itm.IsUse = b.Value;
                itm.Option = op;
                itm.Values = n.Value;
                return itm;
            }
            return null;
        }
    }
}
