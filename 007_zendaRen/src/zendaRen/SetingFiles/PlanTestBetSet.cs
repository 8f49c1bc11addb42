/*
 * Turns one PlanTestItem into an XML tree and saves it, so that a test's state can be read after a
 * restart even if the test was never run. The root element holds the chosen test name, the group
 * and the bonus type. Under it are the test positions, the plan multiples as one comma-joined
 * attribute, and one element for each betting entry. Each betting entry nests its bet positions
 * and its per-issue contents, and each content nests its winning positions. The target path is
 * built from ChoiceTestName, so two items with the same name save to the same file.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Runtime.CompilerServices;
using zalvaVia;

namespace zendaRen.SetingFiles
{
    /// <summary>
    /// 给模拟文件内的项目数据存一个临时文件，重启后如果用户还没运行模拟，但是可以读取模拟状态
    /// </summary>
    class PlanTestBetSet
    {
        /// <summary>
        /// The whole tree is built in memory before a single SaveElement call. The method returns
        /// true whenever that call returns without throwing, so the result does not report whether
        /// the save succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetSetting(PlanTestItem testItem)
        {
            string tsempFilePath = string.Empty;
            // Enum values are stored as "full type name=value" so a reader can recover both the
            // enum type and the member; the same format is used for every enum list below.
            XElement settingXml = new XElement("PlanTestItem",
                            new XAttribute("ChoiceTestName", string.Format("{0}={1}", testItem.ChoiceTestName.GetType().FullName, testItem.ChoiceTestName)),
                            new XAttribute("ChoiceTestGroupName", string.Format("{0}={1}", testItem.ChoiceTestGroupName.GetType().FullName, testItem.ChoiceTestGroupName)),
                            new XAttribute("BonusType", testItem.BonusType));
            // e1 and e2 are reused as scratch variables. e1 holds this list, then the PlanMultiple
            // element, then each betting entry in turn, so each value must be added to its parent
            // before e1 or e2 is reassigned.
            XElement e1 = new XElement("TestPositionList");
            XElement e2;
            // Each position becomes an "item" element whose text is the type=value pair, not an
            // attribute.
            foreach (Enum enums in testItem.TestPositionList)
            {
                e2 = new XElement("item", string.Format("{0}={1}", enums.GetType().FullName, enums));
                e1.Add(e2);
            }
            settingXml.Add(e1);
            // The multiples keep the order of PlanCycleCache. For example, cached multiples 1, 2
            // and 4 give Value="1,2,4", and an empty cache gives an empty string.
            e1 = new XElement("PlanMultiple", new XAttribute("Value", string.Join(",", testItem.PlanCycleCache.Select(x => x.PlanMultiple))));
            settingXml.Add(e1);
            XElement e1Item = new XElement("BettingTestList");
            foreach (CBettingItem item in testItem.BettingTestList)
            {
                e1 = new XElement("item",
                    new XAttribute("Id", item.Id), new XAttribute("WriteDateTime", item.WriteDateTime),
                    new XAttribute("PlanTestType", string.Format("{0}={1}", item.PlanTestType.GetType().FullName, item.PlanTestType)),
                    new XAttribute("BettingDataFilePath", item.BettingDataFilePath),
                    new XAttribute("BettingDataCount", item.BettingDataCount), new XAttribute("BonusType", item.BonusType),
                    new XAttribute("IsTestComplete", item.IsTestComplete), new XAttribute("PlanCycleState", item.PlanCycleState),
                    new XAttribute("WinOrLossMoney", item.WinOrLossMoney),
                    new XAttribute("WinOrLossMoneySum", item.WinOrLossMoneySum));
                // e2Item holds the BettingPositions list first and is then reassigned to
                // BettingTestInfo, after the first list has been added to e1.
                XElement e2Item = new XElement("BettingPositions");
                foreach (Enum enums in item.BettingPositions)
                {
                    e2 = new XElement("item", string.Format("{0}={1}", enums.GetType().FullName, enums));
                    e2Item.Add(e2);
                }
                e1.Add(e2Item);
                e2Item = new XElement("BettingTestInfo");
                foreach (CBettingContent content in item.BettingTestInfo)
                {
                    e2 = new XElement("item", new XAttribute("PlanIssue", content.PlanIssue),
                        new XAttribute("PlanMultiple", content.PlanMultiple), new XAttribute("Money", content.Money),
                        new XAttribute("MoneySum", content.MoneySum), new XAttribute("PlanState", content.PlanState),
                        new XAttribute("OpenLottery", content.OpenLottery), new XAttribute("DisLottery", content.DisLottery),
                        new XAttribute("WinLength", content.WinLength), new XAttribute("WinMoney", content.WinMoney),
                        new XAttribute("WinOrLossMoney", content.WinOrLossMoney));
                    // Winning positions nest inside their own content item, so each issue keeps
                    // its own set.
                    XElement e3 = new XElement("WinPositions");
                    foreach (Enum enums1 in content.WinPositions)
                    {
                        e3.Add(new XElement("item", string.Format("{0}={1}", enums1.GetType().FullName, enums1)));
                    }
                    e2.Add(e3);
                    e2Item.Add(e2);
                }
                e1.Add(e2Item);
                e1Item.Add(e1);
            }
            settingXml.Add(e1Item);
            // The folder path and the name are joined with no separator, so
            // _PlanTestItemFolderPath must already end with one. For example, a folder
            // "...\PlanTest\" and a name A give "...\PlanTest\A".
            tsempFilePath = string.Format("{0}{1}", App.HelpwinPathProject._PlanTestItemFolderPath, testItem.ChoiceTestName);
            HelpwinFiles.HelpwinFileStore.SaveElement(settingXml, tsempFilePath);
            return true;
        }
    }
}
