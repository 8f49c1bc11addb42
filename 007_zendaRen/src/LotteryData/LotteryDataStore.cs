/*
 * Saves lottery draw items to an XML file, one Item element per draw with its issue, comma-joined
 * numbers and open time as attributes, and loads them back sorted by issue. Save and load swallow
 * exceptions, so a failure shows only as an unwritten file or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using zenleNo.Classs;
using zalvaVia;
using System.Windows.Threading;
using System.Timers;
using System.Windows.Controls.Primitives;
using System.Collections.Concurrent;

namespace LotteryData
{
    internal class LotteryDataStore
    {
        #region 最新开奖数据

        internal static Boolean SaveDataInBackground(List<CLottDataItem> dataList)
        {
            // Returns true at once without waiting, so the result says nothing about whether the
            // save worked; the task reads dataList later, while the caller may still hold it.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                SaveLotteryData(dataList);
            });
            return true;
        }
        
        internal static void SaveLotteryData(List<CLottDataItem> dataList)
        {
            try
            {
                XElement xEle = new XElement("Root");
                for (int i = 0; i < dataList.Count; i++)
                {
                    // OpenTime is written in the current culture's format and read back with
                    // DateTime.Parse, which also uses the current culture.
                    XElement xEleChild = new XElement("Item",
                                                      new XAttribute("LottIssue", dataList[i].LottIssue),
                                                      new XAttribute("LottNumb", string.Join(",", dataList[i].LottNumb)),
                                                      new XAttribute("OpenTime", dataList[i].OpenTime.ToString())
                                                      );
                    xEle.Add(xEleChild);
                }

                HelpwinFiles.HelpwinFileStore.SaveElement(xEle, App.HelpwinPathProject._LotteryDataFilePath);
            }
            catch (Exception ex)
            {

            }
        }

        internal static List<CLottDataItem> LoadLotteryData()
        {
            try
            {
                var ele = HelpwinFiles.HelpwinFileStore.LoadElement(App.HelpwinPathProject._LotteryDataFilePath);
                if (ele != null)
                {
                    Dictionary<string, CLottDataItem> dic = new Dictionary<string, CLottDataItem>();
                    foreach (var item in ele.Elements())
                    {
                        var entity = new CLottDataItem()
                        {
                            LottIssue = item.Attribute("LottIssue").Value,
                            LottNumb = item.Attribute("LottNumb").Value.Split(',').Select(a => int.Parse(a)).ToList(),
                            OpenTime = DateTime.Parse(item.Attribute("OpenTime").Value)
                        };
                        // A repeated LottIssue makes Add throw, which turns the whole load into an
                        // empty list, as does a missing attribute or a non-numeric number.
                        dic.Add(entity.LottIssue, entity);
                    }
                    // Issues are ordered as strings, so 99 sorts after 100 unless every issue has
                    // the same width.
                    return dic.Values.OrderBy(a => a.LottIssue).ToList();
                }
                else
                {
                    return new List<CLottDataItem>();
                }
            }
            catch (Exception ex)
            {
                return new List<CLottDataItem>();
            }
        }
        #endregion
    }
}
