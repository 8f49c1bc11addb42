/*
 * Reads one saved test-plan XML file and copies its contents into an existing PlanTestItem. The
 * file path is built by formatting a configured pattern with the project's plan-item folder and
 * the item's ChoiceTestName. Values that are missing or fail to parse leave the item's current
 * values as they were. Each list element that is present clears the matching list before refilling
 * it. The method returns false only when the load yields no root element, and true otherwise, even
 * if parts of the file were skipped.
 */
using System;
using System.Xml.Linq;
using HelpwinFiles;
using zalvaVia;
using zenleNo.Enums;
using ValueParsing;

namespace BettingPlanImport
{
    /// <summary>
    /// 测试方案项分析方法集。
    /// </summary>
    class PlanTestLoader
    {
        /// <summary>
        /// 读取方案项文件，将其中的资料填入测试方案项。
        /// </summary>
        internal static Boolean LoadPlanTestItem(PlanTestItem aPlanTestItem)
        {
            // These scratch locals are reused by every attribute read below, so each use
            // overwrites the previous value and must be checked before it is consumed.
            string s;
            Enum betType;
            int? intValue;
            bool? boolValue;
            double? doubleValue;
            //------------------------------------------------------------
            // 获取方案项文件数据
            XElement root = (XElement)HelpwinFileStore.LoadElement(
                string.Format(Config.SBettingDataCachesXMLConfigFile,
                App.HelpwinPathProject._PlanTestItemFolderPath, aPlanTestItem.ChoiceTestName));
            // Nothing on the item has been changed yet at this point, so a false result means the
            // item is left exactly as the caller passed it in.
            if (root == null)
            {
                return false;
            }

            // ChoiceTestName was already used to find the file, and it is only replaced here when
            // the stored attribute parses as an enum.
            if (ValueConverter.TryAttributeToEnum(root.Attribute(Config.SBettingDataCachesElementsChoiceTestName), out betType))
            {
                aPlanTestItem.ChoiceTestName = betType;
            }

            if (ValueConverter.TryAttributeToEnum(root.Attribute(Config.SBettingDataCachesElementsChoiceTestGroupName), out betType))
            {
                aPlanTestItem.ChoiceTestGroupName = betType;
            }

            // The BonusType key holds the enum text here, and it is read the same way for each
            // betting item further down.
            s = ValueConverter.AttributeToString(root.Attribute(Config.SBettingDataCachesElementsBonusType));
            EBonusType bonusType;
            // Enum.TryParse accepts a member name or a numeric string and is case-sensitive. If it
            // fails, the current BonusType is kept.
            if (s != null && Enum.TryParse(s, out bonusType))
            {
                aPlanTestItem.BonusType = bonusType;
            }

            // 投注位置
            XElement listElement = root.Element(Config.SBettingDataCachesElementsBetting);
            if (listElement != null)
            {
                // The list is cleared only when the Betting element exists. A file without it
                // keeps the positions already on the item. Children whose text is not a valid enum
                // are skipped, so the list can end up shorter than the element count.
                aPlanTestItem.TestPositionList.Clear();
                foreach (var positionItem in listElement.Elements())
                {
                    if (ValueConverter.TryParseEnum(positionItem.Value, out betType))
                    {
                        aPlanTestItem.TestPositionList.Add(betType);
                    }
                }
            }
            //------------------------------------------------------------
            listElement = root.Element(Config.SBettingDataCachesElementsTimes);
            if (listElement != null)
            {
                aPlanTestItem.PlanCycleCache.Clear();
                s = ValueConverter.AttributeToString(listElement.Attribute(Config.SBettingDataCachesElementsVal));
                if (s != null)
                {
                    // The Val attribute is a comma-separated list of multiples. For example,
                    // "2,4,,x" yields two CBettingContent entries with PlanMultiple 2 and 4,
                    // because the empty part and "x" fail int.TryParse and are dropped.
                    foreach (string s1 in s.Split(new char[] { ',' }))
                    {
                        int mult;
                        if (int.TryParse(s1, out mult))
                        {
                            CBettingContent value = new CBettingContent();
                            value.PlanMultiple = mult;
                            aPlanTestItem.PlanCycleCache.Add(value);
                        }
                    }
                }
            }
            //------------------------------------------------------------
            listElement = root.Element(Config.SBettingDataCachesElementsDveType);
            // Without the DveType element the method stops here and returns true, leaving
            // BettingTestList untouched rather than emptied.
            if (listElement == null)
            {
                return true;
            }

            aPlanTestItem.BettingTestList.Clear();
            // Each child node is cast to XElement by the typed foreach, so this container is
            // expected to hold only element nodes.
            foreach (XElement element in listElement.Nodes())
            {
                // A fresh item is built for every child, so any attribute missing from the file
                // gets the CBettingItem default instead of a value carried over from an earlier
                // child.
                CBettingItem item = new CBettingItem();
                s = ValueConverter.AttributeToString(element.Attribute(Config.SBettingDataCachesElementsRealBettingAllNumber));
                if (s != null)
                {
                    item.Id = s;
                }

                // The ItemGetTimes attribute is stored as raw text in WriteDateTime, with no date
                // parsing.
                s = ValueConverter.AttributeToString(element.Attribute(Config.SBettingDataCachesElementsItemGetTimes));
                if (s != null)
                {
                    item.WriteDateTime = s;
                }

                if (ValueConverter.TryAttributeToEnum(element.Attribute(Config.SBettingDataCachesElementsChoiceTimes), out betType))
                {
                    item.PlanTestType = betType;
                }

                // The ValueType attribute is stored unchanged as BettingDataFilePath.
                s = ValueConverter.AttributeToString(element.Attribute(Config.SBettingDataCachesElementsValueType));
                if (s != null)
                {
                    item.BettingDataFilePath = s;
                }

                // ValueConverter returns null when the attribute is absent or unreadable, and
                // BettingDataCount then keeps its default.
                intValue = ValueConverter.AttributeToInt32(element.Attribute(Config.SBettingDataCachesElementsValueCount));
                if (intValue.HasValue)
                {
                    item.BettingDataCount = intValue.Value;
                }

                s = ValueConverter.AttributeToString(element.Attribute(Config.SBettingDataCachesElementsBonusType));
                if (s != null && Enum.TryParse(s, out bonusType))
                {
                    item.BonusType = bonusType;
                }

                boolValue = ValueConverter.AttributeToBoolean(element.Attribute(Config.SBettingDataCachesElementsIsTestComplete));
                if (boolValue.HasValue)
                {
                    item.IsTestComplete = boolValue.Value;
                }

                s = ValueConverter.AttributeToString(element.Attribute(Config.SBettingDataCachesElementsPlanCycleState));
                // The plan cycle state is parsed from its enum name or number. Unparsable text
                // leaves the default state.
                ELotteryPlanState state;
                if (s != null && Enum.TryParse(s, out state))
                {
                    item.PlanCycleState = state;
                }

                // Bonus is read as the item's single win-or-loss amount, and BonusSum is read as
                // its running total.
                doubleValue = ValueConverter.AttributeToDouble(element.Attribute(Config.SBettingDataCachesElementsBonus));
                if (doubleValue.HasValue)
                {
                    item.WinOrLossMoney = doubleValue.Value;
                }

                doubleValue = ValueConverter.AttributeToDouble(element.Attribute(Config.SBettingDataCachesElementsBonusSum));
                if (doubleValue.HasValue)
                {
                    item.WinOrLossMoneySum = doubleValue.Value;
                }

                var element2 = element.Element(Config.SBettingDataCachesElementsBettingWinzhongtimaulist);
                if (element2 != null)
                {
                    // The betting positions are rebuilt from the child elements' text, and only
                    // entries that parse as an enum are added.
                    item.BettingPositions.Clear();
                    foreach (var element2item in element2.Elements())
                    {
                        if (ValueConverter.TryParseEnum(element2item.Value, out betType))
                        {
                            item.BettingPositions.Add(betType);
                        }
                    }
                }

                var element3 = element.Element(Config.SBettingDataCachesElementsBettingulist);
                if (element3 != null)
                {
                    // Each child of this list becomes one CBettingContent holding issue number,
                    // multiple, money figures, state, drawn and matched numbers, and winning
                    // positions.
                    item.BettingTestInfo.Clear();
                    foreach (var element3item in element3.Elements())
                    {
                        // A new content object is created for every child, so attributes that are
                        // absent fall back to CBettingContent defaults.
                        var lotteryData = new CBettingContent();

                        string text;
                        if ((text = ValueConverter.AttributeToString(element3item.Attribute(Config.SBettingDataCachesElementsTime))) != null)
                        {
                            lotteryData.PlanIssue = text;
                        }

                        intValue = ValueConverter.AttributeToInt32(element3item.Attribute(Config.SBettingDataCachesElementsTimes));
                        if (intValue.HasValue)
                        {
                            lotteryData.PlanMultiple = intValue.Value;
                        }

                        // HistoryEarnings fills Money and SumEarnings fills MoneySum. Each is set
                        // only when the attribute converts to a double.
                        doubleValue = ValueConverter.AttributeToDouble(element3item.Attribute(Config.SBettingDataCachesElementsHistoryEarnings));
                        if (doubleValue.HasValue)
                        {
                            lotteryData.Money = doubleValue.Value;
                        }

                        doubleValue = ValueConverter.AttributeToDouble(element3item.Attribute(Config.SBettingDataCachesElementsSumEarnings));
                        if (doubleValue.HasValue)
                        {
                            lotteryData.MoneySum = doubleValue.Value;
                        }

                        // The state text is set only when Enum.TryParse succeeds. Otherwise
                        // PlanState keeps its default.
                        if ((text = ValueConverter.AttributeToString(element3item.Attribute(Config.SBettingDataCachesElementsCurrentState))) != null)
                        {
                            ELotteryPlanState planstate;
                            if (Enum.TryParse(text, out planstate))
                            {
                                lotteryData.PlanState = planstate;
                            }
                        }

                        if ((text = ValueConverter.AttributeToString(element3item.Attribute(Config.SBettingDataCachesElementsKaijangNumber))) != null)
                        {
                            lotteryData.OpenLottery = text;
                        }

                        if ((text = ValueConverter.AttributeToString(element3item.Attribute(Config.SBettingDataCachesElementsWinZhongtima))) != null)
                        {
                            lotteryData.DisLottery = text;
                        }

                        // The Mixes attribute is read as an integer into WinLength, and MixesMoney
                        // goes into WinMoney.
                        intValue = ValueConverter.AttributeToInt32(element3item.Attribute(Config.SBettingDataCachesElementsMixes));
                        if (intValue.HasValue)
                        {
                            lotteryData.WinLength = intValue.Value;
                        }

                        doubleValue = ValueConverter.AttributeToDouble(element3item.Attribute(Config.SBettingDataCachesElementsMixesMoney));
                        if (doubleValue.HasValue)
                        {
                            lotteryData.WinMoney = doubleValue.Value;
                        }

                        doubleValue = ValueConverter.AttributeToDouble(element3item.Attribute(Config.SBettingDataCachesElementsBonus));
                        if (doubleValue.HasValue)
                        {
                            lotteryData.WinOrLossMoney = doubleValue.Value;
                        }

                        // WinPositions is cleared and refilled only when the Winpositions child
                        // exists, skipping entries that are not valid enums.
                        var element3_2 = element3item.Element(Config.SBettingDataCachesElementsWinpositions);
                        if (element3_2 != null)
                        {
                            lotteryData.WinPositions.Clear();
                            foreach (var element3item_2 in element3_2.Elements())
                            {
                                if (ValueConverter.TryParseEnum(element3item_2.Value, out betType))
                                {
                                    lotteryData.WinPositions.Add(betType);
                                }
                            }
                        }

                        // The entry is added even when none of its attributes parsed, so the list
                        // length always matches the number of child elements.
                        item.BettingTestInfo.Add(lotteryData);
                    }
                }
                // Items are appended in document order, which is the order BettingTestList will
                // hold them in.
                aPlanTestItem.BettingTestList.Add(item);
            }

            // Reaching here means the DveType section was processed. The return value does not
            // report how many items or attributes parsed.
            return true;
        }
    }
}
