/*
 * Saves a list of lottery draw items to an XML file and reads them back. SaveLotteryData starts
 * the write on a background task and returns true at once, so its result says nothing about
 * whether the file was written. WriteDataFile builds a "doc" root with one "Item" element per
 * entry and passes it to XmlFileHelper. ReadDataFile parses the same three attributes back and
 * returns the items sorted by issue.
 */
namespace LotteryDataService
{
    using XmlFileStorage;
    using zenleNo.Classs;
    using zalvaVia;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Xml.Linq;

    internal class LotteryDataStore
    {
        internal static bool SaveLotteryData(List<CLottDataItem> dataList)
        {
            // The lambda captures the caller's list itself, so changes the caller makes to it
            // before the task runs can show up in the file.
            Task.Factory.StartNew(new Action(() => WriteDataFile(dataList)));
            return true;
        }

        internal static void WriteDataFile(List<CLottDataItem> dataList)
        {
            try
            {
                XElement xElement = new XElement("doc");
                for (int i = 0; i < dataList.Count; i++)
                {
                    XElement content = new XElement("Item", new object[] { new XAttribute("LottIssue", dataList[i].LottIssue), new XAttribute("LottNumb", string.Join(",", dataList[i].LottNumb)), new XAttribute("OpenTime", dataList[i].OpenTime.ToString()) });
                    xElement.Add(content);
                }
                XmlFileHelper.SaveXmlFile(xElement, App.HelpwinPathProject._LotteryDataFilePath);
            }
            catch (Exception exception)
            {
            }
        }

        internal static List<CLottDataItem> ReadDataFile()
        {
            try
            {
                XElement xElement = XmlFileHelper.LoadXmlFile(App.HelpwinPathProject._LotteryDataFilePath);
                if (xElement != null)
                {
                    Dictionary<string, CLottDataItem> source = new Dictionary<string, CLottDataItem>();
                    foreach (XElement element in xElement.Elements())
                    {
                        // Splitting "3,14,27" gives [3,14,27]. A missing attribute or a part that
                        // is not a number throws, and the catch then returns an empty list.
                        CLottDataItem item = new CLottDataItem {
                            LottIssue = element.Attribute("LottIssue").Value,
                            LottNumb = element.Attribute("LottNumb").Value.Split(new char[] { ',' }).Select<string, int>(s => int.Parse(s)).ToList<int>(),
                            OpenTime = DateTime.Parse(element.Attribute("OpenTime").Value)
                        };
                        // A repeated LottIssue makes Add throw, so the result is an empty list
                        // rather than part of the file.
                        source.Add(item.LottIssue, item);
                    }
                    // Issues are compared as strings, so "10" sorts before "9". Issues of equal
                    // length still come out in numeric order.
                    return source.Values.OrderBy<CLottDataItem, string>(s => s.LottIssue).ToList<CLottDataItem>();
                }
                // LoadXmlFile returns null both when the file is missing and when it fails to
                // load.
                return new List<CLottDataItem>();
            }
            catch (Exception exception)
            {
            }
            return new List<CLottDataItem>();
        }
    }
}
