/*
 * Gathers the current settings of six menu sections from static properties on App into one XML
 * tree and writes that tree to the file path held by App.HelpwinPathProject. Each section becomes
 * one child element under a root "menus" element, and each setting is stored as an attribute of
 * that element.
 */
using System;
using zalvaVia;
using System.Windows;
using System.Xml.Linq;
using zalvaVia.Helpwins;
using XmlFileStorage;

namespace MenuXmlExport
{
    internal class MenuXmlBuilder
    {

        /// <summary>
        /// 保存菜单设置到文件
        /// </summary>
        internal static Boolean BuildMenuXml()
        {
            XElement X = null;
            // Child elements are appended in the order the regions run, so the saved file lists
            // menuplan, allsee, ColdHeat, Missing, IndexTrend and IndexSum in that sequence.
            X = new XElement("menus");

            #region 保存 MenuPlan

            {
                MenuPlan Mn = App.PlanProject;

                // XML names are case-sensitive, so code that reads this file must match these
                // exact spellings, including the lowercase "menuplan" and "allsee" beside the
                // capitalized names that follow.
                X.Add(new XElement("menuplan", new XAttribute("GroupNum", Mn.PlanGroupNumb)));
            }
            #endregion

            #region 保存 MenuAllSee

            {
                MenuAllSee Mn = App.AllSeeProject;

                // XAttribute turns each value into text when it is built, so a Boolean such as
                // IsUserRecord is written as "true" or "false", and a null value makes the
                // constructor throw.
                X.Add(
                    new XElement("allsee",
                        new XAttribute("SumCount", Mn.SumDataCount),
                        new XAttribute("DelayCount", Mn.DelayDataCount),
                        new XAttribute("IsUserRecord", Mn.IsUserRecord)
                        ));
            }
            #endregion

            #region 保存 MenuColdHeat
            {
                MenuColdHeat Mn = App.ColdHeatProject;
                X.Add(
                        new XElement("ColdHeat",
                                     new XAttribute("SumCount", Mn.SumDataCount),
                                     new XAttribute("DelayCount", Mn.DelayDataCount),
                                     new XAttribute("DataSort", Mn.DataSort),
                                     new XAttribute("ChartShape", Mn.ChartShape),
                                     new XAttribute("ChartTheme", Mn.ChartTheme),
                                     new XAttribute("View3D", Mn.View3D),
                                     new XAttribute("DisDataIndex", Mn.DisDataIndex)
                                     )
                     );
            }
            #endregion

            #region 保存 MenuMissing
            {
                // Unlike the neighbouring sections, Missing stores no SumCount attribute, only the
                // delay count and the display options.
                MenuMissing Mn = App.MissingProject;
                X.Add(
                        new XElement("Missing",
                                     new XAttribute("DelayCount", Mn.DelayDataCount),
                                     new XAttribute("DataSort", Mn.DataSort),
                                     new XAttribute("ChartShape", Mn.ChartShape),
                                     new XAttribute("ChartTheme", Mn.ChartTheme),
                                     new XAttribute("View3D", Mn.View3D),
                                     new XAttribute("DisDataIndex", Mn.DisDataIndex)
                                     )
                     );
            }
            #endregion

            #region 保存 MenuIndexTrend
            {
                // IndexTrend stores no DataSort or ChartShape attributes.
                MenuIndexTrend Mn = App.IndexTrendProject;
                X.Add(
                        new XElement("IndexTrend",
                                     new XAttribute("SumCount", Mn.SumDataCount),
                                     new XAttribute("DelayCount", Mn.DelayDataCount),
                                     new XAttribute("ChartTheme", Mn.ChartTheme),
                                     new XAttribute("View3D", Mn.View3D),
                                     new XAttribute("DisDataIndex", Mn.DisDataIndex)
                                     )
                     );
            }
            #endregion

            #region 保存 MenuIndexSum
            {
                MenuIndexSum Mn = App.IndexSumProject;
                X.Add(
                        new XElement("IndexSum",
                                     new XAttribute("SumCount", Mn.SumDataCount),
                                     new XAttribute("DelayCount", Mn.DelayDataCount),
                                     new XAttribute("DataSort", Mn.DataSort),
                                     new XAttribute("ChartShape", Mn.ChartShape),
                                     new XAttribute("ChartTheme", Mn.ChartTheme),
                                     new XAttribute("View3D", Mn.View3D),
                                     new XAttribute("DisDataIndex", Mn.DisDataIndex)
                                     )
                     );
            }
            #endregion

            // The file is written only after every section has been read, so an exception while
            // reading any settings object leaves the existing file untouched.
            XmlFileHelper.SaveXmlFile(X, App.HelpwinPathProject._MenuFilePath);

            // The result is true whenever the save call returns; any exception from building or
            // saving propagates to the caller instead of producing false.
            return true;
        }

    }
}
