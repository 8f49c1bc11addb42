/*
 * Writes the eight settings of App.LotteryCalcProject as child elements of one XML root to the
 * file at App.HelpwinPathProject._LotteryCalcFilePath, and reads them back into the same object.
 * Each element name comes from ResourceTable.StringTable by a fixed index, and saving and loading
 * use the same index for the same property, which is what lets a saved file load again. Loading
 * updates the project in place, property by property, so a setting whose value is not obtained
 * from the file keeps whatever value it had before the call.
 */
using System;
using System.Text;
using ValueParsing;
using zalvaVia;
using zalvaVia.Helpwins;
using System.Xml.Linq;
using XmlFileStorage;

namespace LotteryCalcStorage
{
    class LotteryCalcSerializer
    {
        public LotteryCalcSerializer()
        {
        }
        
        /// <summary>
        /// 保存配置文件
        /// </summary>
        internal static Boolean SaveLotteryCalc()
        {
            var xeRoot = new XElement(ResourceTable.StringTable.GetString(650));

            // Index 688 names the PlanCount element, and LoadLotteryCalc looks it up by the same
            // index, so changing an index here without changing it there means that setting is no
            // longer restored on load.
            xeRoot.Add(new XElement(ResourceTable.StringTable.GetString(688),
                                    App.LotteryCalcProject.PlanCount
                                    ));
            xeRoot.Add(new XElement(ResourceTable.StringTable.GetString(710),
                                    App.LotteryCalcProject.NumberCount
                                    ));
            xeRoot.Add(new XElement(ResourceTable.StringTable.GetString(736),
                                    App.LotteryCalcProject.OneCost
                                    ));
            xeRoot.Add(new XElement(ResourceTable.StringTable.GetString(754),
                                    App.LotteryCalcProject.OneBonus
                                    ));
            xeRoot.Add(new XElement(ResourceTable.StringTable.GetString(774),
                                    App.LotteryCalcProject.ConstProfit
                                    ));
            xeRoot.Add(new XElement(ResourceTable.StringTable.GetString(800),
                                    App.LotteryCalcProject.Repay
                                    ));
            xeRoot.Add(new XElement(ResourceTable.StringTable.GetString(814),
                                    App.LotteryCalcProject.IsCheckProfit
                                    ));
            xeRoot.Add(new XElement(ResourceTable.StringTable.GetString(844),
                                    App.LotteryCalcProject.IsCheckRepay
                                    ));

            // The whole tree is built first and handed to XmlFileHelper in one call, so nothing is
            // passed for writing until every element exists.
            XmlFileHelper.SaveXmlFile(xeRoot, App.HelpwinPathProject._LotteryCalcFilePath);
            // The result is true whenever SaveXmlFile returns without throwing.
            return (true);
        }


        internal static Boolean LoadLotteryCalc()
        {
            var xeRoot = default(XElement);
            Int32? MaxInterval;
            Int32? RestTime;
            Double? NumberSize;
            Double? DelayTime;
            Double? LabelInterval;
            Int32? toCH;
            Boolean? toEN;
            Boolean? FirstFirstMac;
            // A null root makes the method return false and leaves every project property
            // untouched.
            xeRoot = XmlFileHelper.LoadXmlFile(App.HelpwinPathProject._LotteryCalcFilePath);
            if (xeRoot != null)
            {
                // Element finds the child by name wherever it sits among the root's children, so
                // the order of elements in the file does not matter.
                MaxInterval = ValueConverter.ParseInt(xeRoot.Element(ResourceTable.StringTable.GetString(688)));
                // Only a parsed value is applied; for example, a file holding just the PlanCount
                // and OneCost elements changes those two properties and leaves the other six as
                // they were.
                if (MaxInterval.HasValue == true)
                {
                    App.LotteryCalcProject.PlanCount = MaxInterval.Value;
                }
                RestTime = ValueConverter.ParseInt(xeRoot.Element(ResourceTable.StringTable.GetString(710)));
                if (RestTime.HasValue == true)
                {
                    App.LotteryCalcProject.NumberCount = RestTime.Value;
                }
                NumberSize = ValueConverter.ParseDouble(xeRoot.Element(ResourceTable.StringTable.GetString(736)));
                if (NumberSize.HasValue == true)
                {
                    App.LotteryCalcProject.OneCost = NumberSize.Value;
                }
                DelayTime = ValueConverter.ParseDouble(xeRoot.Element(ResourceTable.StringTable.GetString(754)));
                if (DelayTime.HasValue == true)
                {
                    App.LotteryCalcProject.OneBonus = DelayTime.Value;
                }
                LabelInterval = ValueConverter.ParseDouble(xeRoot.Element(ResourceTable.StringTable.GetString(774)));
                if (LabelInterval.HasValue == true)
                {
                    App.LotteryCalcProject.ConstProfit = LabelInterval.Value;
                }
                // Repay is read with ParseInt, while the three settings before it use ParseDouble.
                toCH = ValueConverter.ParseInt(xeRoot.Element(ResourceTable.StringTable.GetString(800)));
                if (toCH.HasValue == true)
                {
                    App.LotteryCalcProject.Repay = toCH.Value;
                }
                // The two flags go through ParseBool and are applied under the same has-value
                // rule.
                toEN = ValueConverter.ParseBool(xeRoot.Element(ResourceTable.StringTable.GetString(814)));
                if (toEN.HasValue == true)
                {
                    App.LotteryCalcProject.IsCheckProfit = toEN.Value;
                }
                FirstFirstMac = ValueConverter.ParseBool(xeRoot.Element(ResourceTable.StringTable.GetString(844)));
                if (FirstFirstMac.HasValue == true)
                {
                    App.LotteryCalcProject.IsCheckRepay = FirstFirstMac.Value;
                }
            }
            else
            {
                return (false);
            }
            // True only says a root was loaded; it does not mean every setting was read.
            return (true);
        }
    }
}
