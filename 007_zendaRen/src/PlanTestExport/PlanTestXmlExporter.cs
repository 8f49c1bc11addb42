/*
 * Serialises one plan-test item into an XML tree and writes it to a file named from the item's
 * choice-test name. BuildPlanTestDocument reads every value through the static helpers in the
 * accessor part of this class. It converts enums to text with one shared format resource, which
 * receives each value's full type name along with the value. The root holds the choice names and
 * bonus type as attributes and gets three children: the test positions, a plan-cycle summary, and
 * one element per betting item. Each item element carries its betting positions and per-issue
 * content records with their win positions. All element and attribute names come from
 * ResourceTable.StringTable by index.
 */
namespace PlanTestExport
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    internal partial class PlanTestXmlExporter
    {
        /// <summary>
        /// Builds the plan-test XML tree and saves it under the project's plan-test folder. a must
        /// be a zalvaVia.PlanTestItem; any other type throws InvalidCastException at the first
        /// cast.
        /// </summary>
        internal static bool BuildPlanTestDocument(object a)
        {
            // Each enum attribute is formatted from the value's runtime type name plus the value;
            // a null ChoiceTestName or ChoiceTestGroupName throws NullReferenceException at
            // GetType.
            XElement root = new XElement(
                (XName)ToXName(ResourceTable.StringTable.GetString(1646)),
                new object[]
                {
                    new XAttribute(
                        (XName)ToXName(ResourceTable.StringTable.GetString(934)),
                        FormatString(
                            ResourceTable.StringTable.GetString(1674),
                            GetChoiceTestName(a).GetType().FullName,
                            GetChoiceTestName(a)
                        )
                    ),
                    new XAttribute(
                        (XName)ToXName(ResourceTable.StringTable.GetString(954)),
                        FormatString(
                            ResourceTable.StringTable.GetString(1674),
                            GetChoiceTestGroupName(a).GetType().FullName,
                            GetChoiceTestGroupName(a)
                        )
                    ),
                    new XAttribute(
                        (XName)ToXName(ResourceTable.StringTable.GetString(976)),
                        (object)GetTestBonusType(a)
                    )
                }
            );

            // Container for the item's test positions; it stays an empty element when
            // TestPositionList is empty.
            XElement testPositions = new XElement(
                (XName)ToXName(ResourceTable.StringTable.GetString(998))
            );
            // The loop variable is typed Enum, so each entry is converted to Enum; every position
            // becomes a child with the same shared element name used for items and contents.
            foreach (Enum position in ((zalvaVia.PlanTestItem)a).TestPositionList)
            {
                XElement positionElement = new XElement(
                    (XName)ToXName(ResourceTable.StringTable.GetString(1692)),
                    FormatString(
                        ResourceTable.StringTable.GetString(1674),
                        position.GetType().FullName,
                        position
                    )
                );
                AddChild(testPositions, positionElement);
            }
            AddChild(root, testPositions);

            // Stores all plan multiples from PlanCycleCache, in cache order, as one attribute
            // joined with a resource separator. For multiples 1, 2 and 4 the value is those three
            // numbers with that separator between them, and an empty cache gives an empty string.
            // The projecting delegate is created on first use and then reused from SelectorCache.
            XElement planCycle = new XElement(
                (XName)ToXName(ResourceTable.StringTable.GetString(1026)),
                (object)new XAttribute(
                    (XName)ToXName(ResourceTable.StringTable.GetString(1054)),
                    (object)string.Join<int>(
                        ResourceTable.StringTable.GetString(86),
                        ((IEnumerable<zalvaVia.CBettingContent>)((zalvaVia.PlanTestItem)a).PlanCycleCache).Select(SelectorCache.PlanMultipleSelector ?? (SelectorCache.PlanMultipleSelector = new Func<zalvaVia.CBettingContent, int>(SelectorCache.Instance.SelectPlanMultiple)))
                    )
                )
            );
            AddChild(root, planCycle);

            XElement bettingTests = new XElement(
                (XName)ToXName(ResourceTable.StringTable.GetString(1074))
            );
            // Enumerated by hand so that DisposeEnumerator in the finally block releases the
            // enumerator even if building an item element throws.
            IEnumerator<zalvaVia.CBettingItem> itemEnumerator = ((zalvaVia.PlanTestItem)a).BettingTestList.GetEnumerator();
            try
            {
                while (MoveNextItem(itemEnumerator))
                {
                    zalvaVia.CBettingItem item = itemEnumerator.Current;
                    // Plain values such as Id and WriteDateTime go in as object and are converted
                    // by XAttribute. Only PlanTestType goes through the type-name format, and
                    // PlanCycleState is read from the item directly rather than through a helper.
                    XElement itemElement = new XElement(
                        (XName)ToXName(ResourceTable.StringTable.GetString(1692)),
                        new object[]
                        {
                            new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1100)), GetBettingId(item)),
                            new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1108)), GetWriteDateTime(item)),
                            new XAttribute(
                                (XName)ToXName(ResourceTable.StringTable.GetString(1138)),
                                FormatString(
                                    ResourceTable.StringTable.GetString(1674),
                                    GetPlanTestType(item).GetType().FullName,
                                    GetPlanTestType(item)
                                )
                            ),
                            new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1166)), GetBettingDataFilePath(item)),
                            new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1208)), (object)GetBettingDataCount(item)),
                            new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(976)), (object)GetItemBonusType(item)),
                            new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1244)), (object)IsTestComplete(item)),
                            new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1276)), (object)item.PlanCycleState),
                            new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1308)), (object)GetItemWinOrLossMoney(item)),
                            new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1340)), (object)GetItemWinOrLossMoneySum(item))
                        }
                    );

                    // Nested under the item element, in the same format as the top-level test
                    // positions.
                    XElement bettingPositions = new XElement(
                        (XName)ToXName(ResourceTable.StringTable.GetString(1378))
                    );
                    foreach (Enum position in item.BettingPositions)
                    {
                        XElement positionElement = new XElement(
                            (XName)ToXName(ResourceTable.StringTable.GetString(1692)),
                            FormatString(
                                ResourceTable.StringTable.GetString(1674),
                                position.GetType().FullName,
                                position
                            )
                        );
                        AddChild(bettingPositions, positionElement);
                    }
                    AddChild(itemElement, bettingPositions);

                    XElement testInfo = new XElement(
                        (XName)ToXName(ResourceTable.StringTable.GetString(1414))
                    );
                    // One child per content record, in BettingTestInfo order; the plan-multiple
                    // attribute uses the same name index as the plan-cycle element.
                    foreach (zalvaVia.CBettingContent content in item.BettingTestInfo)
                    {
                        XElement contentElement = new XElement(
                            (XName)ToXName(ResourceTable.StringTable.GetString(1692)),
                            new object[]
                            {
                                new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1448)), GetPlanIssue(content)),
                                new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1026)), (object)GetPlanMultiple(content)),
                                new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1470)), (object)GetMoney(content)),
                                new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1484)), (object)GetMoneySum(content)),
                                new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1504)), (object)GetPlanState(content)),
                                new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1526)), GetOpenLottery(content)),
                                new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1552)), GetDisLottery(content)),
                                new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1576)), (object)GetWinLength(content)),
                                new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1598)), (object)GetWinMoney(content)),
                                new XAttribute((XName)ToXName(ResourceTable.StringTable.GetString(1308)), (object)GetContentWinOrLossMoney(content))
                            }
                        );

                        // Built for each content record, with one child per winning position
                        // formatted like the other enum entries.
                        XElement winPositions = new XElement(
                            (XName)ToXName(ResourceTable.StringTable.GetString(1618))
                        );
                        foreach (Enum winPosition in content.WinPositions)
                        {
                            AddChild(
                                winPositions,
                                new XElement(
                                    (XName)ToXName(ResourceTable.StringTable.GetString(1692)),
                                    FormatString(
                                        ResourceTable.StringTable.GetString(1674),
                                        winPosition.GetType().FullName,
                                        winPosition
                                    )
                                )
                            );
                        }
                        AddChild(contentElement, winPositions);
                        AddChild(testInfo, contentElement);
                    }
                    AddChild(itemElement, testInfo);
                    AddChild(bettingTests, itemElement);
                }
            }
            finally
            {
                // This check covers only the dispose call; a null BettingTestList would already
                // have thrown at GetEnumerator, before the try block.
                if (itemEnumerator != null)
                    DisposeEnumerator(itemEnumerator);
            }
            // Added after the loop, so an exception inside it means nothing reaches the save call.
            AddChild(root, bettingTests);

            // The target path is formatted from the project's plan-test folder and the choice-test
            // name, so items with the same ChoiceTestName map to the same file path.
            string filePath = (string)FormatString(
                ResourceTable.StringTable.GetString(910),
                GetPlanTestItemFolderPath(GetHelpwinPathProject()),
                GetChoiceTestName(a)
            );
            // The bool from SameValue is discarded; the method returns true whenever this call
            // returns without throwing.
            SameValue(root, filePath);
            return true;
        }

        /// <summary>
        /// Runs the startup helper before InitializeInstance receives the new object.
        /// </summary>
        public PlanTestXmlExporter()
        {
            RunStartupInit();
            InitializeInstance(this);
        }

        /// <summary>
        /// Runs the bootstrap initializer once, before the type's first instance is created or a
        /// static member is used.
        /// </summary>
        static PlanTestXmlExporter()
        {
            InitializeStatics();
        }
    }
}
