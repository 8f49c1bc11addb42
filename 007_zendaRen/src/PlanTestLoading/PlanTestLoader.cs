/*
 * Reads a plan test XML file into an existing PlanTestItem, replacing its positions, plan cycle
 * cache and betting test list when the matching sections are present. LoadPlanTestItem builds the
 * file path from the project help folder and the item's ChoiceTestName, then loads the root
 * element. It walks that root top-down: root attributes, a position list, a comma-separated list
 * of multiples, and a list of betting items, each holding positions and betting contents with
 * their own win positions. Most XML reads and property writes go through small static helpers that
 * take object arguments and cast them, so a wrong runtime type surfaces as InvalidCastException
 * inside the helper. Missing attributes and values that fail to parse leave the target property as
 * it was.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using zalvaVia;
using zalvaVia.Helpwins;
using zenleNo.Enums;
using ValueParsing;
using XmlFileStorage;

namespace PlanTestLoading
{
    internal partial class PlanTestLoader
    {
        /// <summary>
        /// Returns false only when the loaded root is null, and then the item is left untouched;
        /// otherwise it returns true, even when no section is present. item must be a PlanTestItem,
        /// because it is cast directly. Exceptions from parsing or casts are not caught, so a
        /// failure partway leaves the item partly updated: collections already cleared stay
        /// cleared, and entries added so far remain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LoadPlanTestItem(object item)
        {
            PlanTestItem planTestItem = (PlanTestItem)item;
            // The file read depends on the ChoiceTestName the item holds before loading, and the
            // next steps may then overwrite that name from the file. The cast requires the loader
            // to return an XElement or null.
            XElement root = (XElement)LoadXmlDocument(FormatPath(ResourceTable.StringTable.q0ef1B5gcp(910), GetPlanTestItemFolder(GetProjectHelpPath()), GetChoiceTestName(item)));
            if (root == null)
            {
                return false;
            }

            // Scratch variables shared by every field below. Each is overwritten before it is
            // read, so a value from an earlier attribute never carries into a later one.
            Enum enumValue;
            string text;
            int? intValue;
            bool? boolValue;
            double? doubleValue;

            // ChoiceTestName and ChoiceTestGroupName change only when TryAttributeToEnum succeeds;
            // otherwise the values already on the item stay.
            if (ValueConverter.TryAttributeToEnum(GetAttribute(root, ToXName(ResourceTable.StringTable.q0ef1B5gcp(934))), out enumValue))
            {
                SetChoiceTestName(item, enumValue);
            }
            if (ValueConverter.TryAttributeToEnum(GetAttribute(root, ToXName(ResourceTable.StringTable.q0ef1B5gcp(954))), out enumValue))
            {
                SetChoiceTestGroupName(item, enumValue);
            }
            // Enum.TryParse accepts a member name or a numeric string, case-sensitively, and a
            // number outside the defined members still parses, so "99" would be stored as-is. The
            // same table key is read again for each betting item's bonus type.
            text = (string)GetAttributeValue(GetAttribute(root, ToXName(ResourceTable.StringTable.q0ef1B5gcp(976))));
            EBonusType planBonusType;
            if (text != null && Enum.TryParse<EBonusType>(text, out planBonusType))
            {
                SetPlanBonusType(item, planBonusType);
            }

            // Clearing happens inside this check, so a file without the section keeps the
            // positions the item already had, while an empty section empties them.
            XElement child = (XElement)GetChildElement(root, ToXName(ResourceTable.StringTable.q0ef1B5gcp(998)));
            if (child != null)
            {
                ClearPositions(planTestItem.TestPositionList);
                IEnumerator<XElement> positions = child.Elements().GetEnumerator();
                try
                {
                    while (AdvanceEnumerator(positions))
                    {
                        // Only values that TryParseEnum accepts are added. Other
                        // elements are skipped without error, and order follows the document.
                        if (ValueConverter.TryParseEnum(GetElementValue(positions.Current), out enumValue))
                        {
                            planTestItem.TestPositionList.Add(enumValue);
                        }
                    }
                }
                finally
                {
                    if (positions != null)
                    {
                        DisposeEnumerator(positions);
                    }
                }
            }

            // The same table key names this child element here and the multiple attribute on each
            // betting content below. The cache is cleared as soon as the element exists, even if
            // its attribute is missing, so such an element leaves an empty cache.
            child = (XElement)GetChildElement(root, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1026)));
            if (child != null)
            {
                ClearPlanCycleCache(planTestItem.PlanCycleCache);
                text = (string)GetAttributeValue(GetAttribute(child, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1054))));
                if (text != null)
                {
                    // Split keeps empty entries, and int.TryParse skips any part that is empty,
                    // non-numeric or outside the int range, while surrounding spaces are allowed.
                    // For "1, 2,,x,4" the parts are "1", " 2", "", "x" and "4", giving three
                    // contents with PlanMultiple 1, 2 and 4 in that order.
                    string[] parts = (string[])SplitString(text, new char[] { ',' });
                    for (int i = 0; i < parts.Length; i++)
                    {
                        int multiple;
                        if (int.TryParse(parts[i], out multiple))
                        {
                            // Each cycle entry is a fresh CBettingContent carrying only
                            // PlanMultiple; its other properties keep whatever the CBettingContent
                            // constructor sets.
                            CBettingContent cycleContent = new CBettingContent();
                            SetPlanMultiple(cycleContent, multiple);
                            planTestItem.PlanCycleCache.Add(cycleContent);
                        }
                    }
                }
            }

            child = (XElement)GetChildElement(root, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1074)));
            // A missing betting list section ends the load with success and leaves BettingTestList
            // as it was; the sections read above have already been applied.
            if (child == null)
            {
                return true;
            }

            ClearBettingItems(planTestItem.BettingTestList);
            // Nodes, not Elements, are enumerated here. The cast below therefore requires every
            // child node of the section to be an element; a comment or text node there makes the
            // cast throw and stops the load.
            IEnumerator<XNode> nodes = child.Nodes().GetEnumerator();
            try
            {
                while (AdvanceEnumerator(nodes))
                {
                    XElement itemElement = (XElement)(object)nodes.Current;
                    // A betting item is created for every child and appended at the end of the
                    // loop body even when none of its attributes parse. When the load completes,
                    // the list's count therefore equals the section's child count.
                    CBettingItem bettingItem = new CBettingItem();
                    text = (string)GetAttributeValue(GetAttribute(itemElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1100))));
                    if (text != null)
                    {
                        SetBettingId(bettingItem, text);
                    }
                    text = (string)GetAttributeValue(GetAttribute(itemElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1108))));
                    if (text != null)
                    {
                        SetWriteDateTime(bettingItem, text);
                    }
                    if (ValueConverter.TryAttributeToEnum(GetAttribute(itemElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1138))), out enumValue))
                    {
                        SetPlanTestType(bettingItem, enumValue);
                    }
                    text = (string)GetAttributeValue(GetAttribute(itemElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1166))));
                    if (text != null)
                    {
                        SetBettingDataFilePath(bettingItem, text);
                    }
                    // BettingDataCount is set only when the converter yields a value; otherwise
                    // the new CBettingItem keeps its initial count.
                    intValue = ValueConverter.AttributeToInt32(GetAttribute(itemElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1208))));
                    if (intValue.HasValue)
                    {
                        SetBettingDataCount(bettingItem, intValue.Value);
                    }
                    // Same attribute name as the plan-level bonus type, with the same
                    // Enum.TryParse rules.
                    text = (string)GetAttributeValue(GetAttribute(itemElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(976))));
                    EBonusType itemBonusType;
                    if (text != null && Enum.TryParse<EBonusType>(text, out itemBonusType))
                    {
                        SetItemBonusType(bettingItem, itemBonusType);
                    }
                    // IsTestComplete follows the same rule: it is set only when the converter
                    // yields a value.
                    boolValue = ValueConverter.AttributeToBoolean(GetAttribute(itemElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1244))));
                    if (boolValue.HasValue)
                    {
                        SetIsTestComplete(bettingItem, boolValue.Value);
                    }
                    text = (string)GetAttributeValue(GetAttribute(itemElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1276))));
                    ELotteryPlanState cycleState;
                    if (text != null && Enum.TryParse<ELotteryPlanState>(text, out cycleState))
                    {
                        // Assigned directly rather than through a helper. An unparsable or missing
                        // state leaves PlanCycleState at the value the new item starts with.
                        bettingItem.PlanCycleState = cycleState;
                    }
                    // This win-or-loss key is also read for each betting content below, so both
                    // levels share one attribute name.
                    doubleValue = ValueConverter.AttributeToDouble(GetAttribute(itemElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1308))));
                    if (doubleValue.HasValue)
                    {
                        SetItemWinOrLossMoney(bettingItem, (double)doubleValue.Value);
                    }
                    doubleValue = ValueConverter.AttributeToDouble(GetAttribute(itemElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1340))));
                    if (doubleValue.HasValue)
                    {
                        SetWinOrLossMoneySum(bettingItem, (double)doubleValue.Value);
                    }

                    // Same clear-then-fill rule as the top-level positions, applied to this item's
                    // own BettingPositions list.
                    XElement section = (XElement)GetChildElement(itemElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1378)));
                    if (section != null)
                    {
                        ClearPositions(bettingItem.BettingPositions);
                        IEnumerator<XElement> bettingPositions = section.Elements().GetEnumerator();
                        try
                        {
                            while (AdvanceEnumerator(bettingPositions))
                            {
                                if (ValueConverter.TryParseEnum(GetElementValue(bettingPositions.Current), out enumValue))
                                {
                                    bettingItem.BettingPositions.Add(enumValue);
                                }
                            }
                        }
                        finally
                        {
                            if (bettingPositions != null)
                            {
                                DisposeEnumerator(bettingPositions);
                            }
                        }
                    }

                    section = (XElement)GetChildElement(itemElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1414)));
                    if (section != null)
                    {
                        ClearBettingContents(bettingItem.BettingTestInfo);
                        // Every element in this section becomes a CBettingContent and is added,
                        // even if none of its attributes parse. Elements() skips non-element nodes
                        // here, unlike the Nodes walk above.
                        IEnumerator<XElement> contents = section.Elements().GetEnumerator();
                        try
                        {
                            while (AdvanceEnumerator(contents))
                            {
                                XElement contentElement = contents.Current;
                                CBettingContent content = new CBettingContent();
                                text = (string)GetAttributeValue(GetAttribute(contentElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1448))));
                                if (text != null)
                                {
                                    SetPlanIssue(content, text);
                                }
                                // Uses the same table key as the plan cycle child element read
                                // earlier.
                                intValue = ValueConverter.AttributeToInt32(GetAttribute(contentElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1026))));
                                if (intValue.HasValue)
                                {
                                    SetPlanMultiple(content, intValue.Value);
                                }
                                doubleValue = ValueConverter.AttributeToDouble(GetAttribute(contentElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1470))));
                                if (doubleValue.HasValue)
                                {
                                    SetMoney(content, (double)doubleValue.Value);
                                }
                                doubleValue = ValueConverter.AttributeToDouble(GetAttribute(contentElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1484))));
                                if (doubleValue.HasValue)
                                {
                                    SetMoneySum(content, (double)doubleValue.Value);
                                }
                                // An unparsable state string is ignored, leaving PlanState at the
                                // content's initial value.
                                text = (string)GetAttributeValue(GetAttribute(contentElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1504))));
                                if (text != null)
                                {
                                    ELotteryPlanState planState;
                                    if (Enum.TryParse<ELotteryPlanState>(text, out planState))
                                    {
                                        SetPlanState(content, planState);
                                    }
                                }
                                // OpenLottery and DisLottery are stored as the raw attribute text,
                                // with no parsing.
                                text = (string)GetAttributeValue(GetAttribute(contentElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1526))));
                                if (text != null)
                                {
                                    SetOpenLottery(content, text);
                                }
                                text = (string)GetAttributeValue(GetAttribute(contentElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1552))));
                                if (text != null)
                                {
                                    SetDisLottery(content, text);
                                }
                                intValue = ValueConverter.AttributeToInt32(GetAttribute(contentElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1576))));
                                if (intValue.HasValue)
                                {
                                    SetWinLength(content, intValue.Value);
                                }
                                doubleValue = ValueConverter.AttributeToDouble(GetAttribute(contentElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1598))));
                                if (doubleValue.HasValue)
                                {
                                    SetWinMoney(content, (double)doubleValue.Value);
                                }
                                doubleValue = ValueConverter.AttributeToDouble(GetAttribute(contentElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1308))));
                                if (doubleValue.HasValue)
                                {
                                    SetContentWinOrLossMoney(content, (double)doubleValue.Value);
                                }

                                // Win positions repeat the clear-then-fill pattern one level
                                // deeper. Each content owns its own WinPositions list, so clearing
                                // it never touches another content.
                                XElement winSection = (XElement)GetChildElement(contentElement, ToXName(ResourceTable.StringTable.q0ef1B5gcp(1618)));
                                if (winSection != null)
                                {
                                    ClearPositions(content.WinPositions);
                                    IEnumerator<XElement> winPositions = winSection.Elements().GetEnumerator();
                                    try
                                    {
                                        while (AdvanceEnumerator(winPositions))
                                        {
                                            if (ValueConverter.TryParseEnum(GetElementValue(winPositions.Current), out enumValue))
                                            {
                                                content.WinPositions.Add(enumValue);
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        if (winPositions != null)
                                        {
                                            DisposeEnumerator(winPositions);
                                        }
                                    }
                                }
                                // A content reaches the list only after all of its fields and win
                                // positions are read, so an exception thrown before this point
                                // never leaves a half-read content in BettingTestInfo.
                                bettingItem.BettingTestInfo.Add(content);
                            }
                        }
                        finally
                        {
                            if (contents != null)
                            {
                                DisposeEnumerator(contents);
                            }
                        }
                    }
                    // Likewise, a betting item is appended only after its positions and contents
                    // are complete.
                    planTestItem.BettingTestList.Add(bettingItem);
                }
            }
            finally
            {
                // Each finally disposes its enumerator even when parsing throws; the exception
                // then continues out of LoadPlanTestItem.
                if (nodes != null)
                {
                    DisposeEnumerator(nodes);
                }
            }
            return true;
        }

        /// <summary>
        /// The static constructor always finishes before any instance constructor runs, so
        /// InitializeStatics has already run by the time InitializeDependencies is called here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlanTestLoader()
        {
            InitializeDependencies();
            ICto4jBWN3GkxSguoJ5(this);
        }

        /// <summary>
        /// The runtime runs this once, before the first use of a static member such as
        /// LoadPlanTestItem or the first instance creation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PlanTestLoader()
        {
            InitializeStatics();
        }

        /// <summary>
        /// HelpwinPathProject must hold an AppFilePath, since GetPlanTestItemFolder casts this
        /// result to that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProjectHelpPath()
        {
            return App.HelpwinPathProject;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlanTestItemFolder(object appFilePath)
        {
            return ((AppFilePath)appFilePath)._PlanTestItemFolderPath;
        }

        /// <summary>
        /// ChoiceTestName is an Enum. When it is passed to FormatPath, it is formatted with
        /// ToString, which gives the member name or, for an undefined value, its number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Enum GetChoiceTestName(object item)
        {
            return ((PlanTestItem)item).ChoiceTestName;
        }

        /// <summary>
        /// string.Format throws FormatException if the format refers to an index above 1, and
        /// ArgumentNullException if the format is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatPath(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        /// <summary>
        /// LoadPlanTestItem casts the result to XElement, so LoadXmlFile must return an XElement or
        /// null; null makes the load return false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadXmlDocument(object path)
        {
            return XmlFileHelper.LoadXmlFile((string)path);
        }

        /// <summary>
        /// The implicit string-to-XName conversion parses the "{namespace}local" form. A name
        /// without braces has no namespace and so matches only unqualified attributes and elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToXName(object name)
        {
            return (XName)(string)name;
        }

        /// <summary>
        /// XElement.Attribute returns null when no attribute has that name, and that null is what
        /// the value converters then receive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAttribute(object element, object name)
        {
            return ((XElement)element).Attribute((XName)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChoiceTestName(object item, Enum value)
        {
            ((PlanTestItem)item).ChoiceTestName = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChoiceTestGroupName(object item, Enum value)
        {
            ((PlanTestItem)item).ChoiceTestGroupName = value;
        }

        /// <summary>
        /// Every caller casts the result to string, so AttributeToString must return a string or
        /// null, and callers treat null as absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAttributeValue(object attribute)
        {
            return ValueConverter.AttributeToString(attribute);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlanBonusType(object item, EBonusType value)
        {
            ((PlanTestItem)item).BonusType = value;
        }

        /// <summary>
        /// XContainer.Element returns the first child element with that name, or null; later
        /// elements with the same name are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildElement(object container, object name)
        {
            return ((XContainer)container).Element((XName)name);
        }

        /// <summary>
        /// Used for TestPositionList, BettingPositions and WinPositions, which must all be
        /// List&lt;Enum&gt; for this cast to succeed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearPositions(object positions)
        {
            ((List<Enum>)positions).Clear();
        }

        /// <summary>
        /// XElement.Value concatenates all descendant text, so
        /// &lt;P&gt;A&lt;B&gt;1&lt;/B&gt;&lt;/P&gt; yields "A1" before TryParseEnum sees it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementValue(object element)
        {
            return ((XElement)element).Value;
        }

        /// <summary>
        /// Calls the non-generic MoveNext, which every generic enumerator passed here also
        /// implements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AdvanceEnumerator(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// IEnumerator&lt;T&gt; derives from IDisposable, so this cast succeeds for each enumerator
        /// the loader passes in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeEnumerator(object enumerator)
        {
            ((IDisposable)enumerator).Dispose();
        }

        /// <summary>
        /// PlanCycleCache must be a Collection&lt;CBettingContent&gt;, while BettingTestInfo is
        /// cleared as a List&lt;CBettingContent&gt; by ClearBettingContents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearPlanCycleCache(object cache)
        {
            ((Collection<CBettingContent>)cache).Clear();
        }

        /// <summary>
        /// Split with a char array keeps empty entries, so "1,,2" gives three parts, the middle one
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Shared by the plan cycle entries and the betting contents, which both store a multiple.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlanMultiple(object content, int value)
        {
            ((CBettingContent)content).PlanMultiple = value;
        }

        /// <summary>
        /// BettingTestList must be a Collection&lt;CBettingItem&gt; for this cast to succeed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearBettingItems(object items)
        {
            ((Collection<CBettingItem>)items).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBettingId(object bettingItem, object value)
        {
            ((CBettingItem)bettingItem).Id = (string)value;
        }

        /// <summary>
        /// Stores the raw attribute text; no date parsing happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWriteDateTime(object bettingItem, object value)
        {
            ((CBettingItem)bettingItem).WriteDateTime = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlanTestType(object bettingItem, Enum value)
        {
            ((CBettingItem)bettingItem).PlanTestType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBettingDataFilePath(object bettingItem, object value)
        {
            ((CBettingItem)bettingItem).BettingDataFilePath = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBettingDataCount(object bettingItem, int value)
        {
            ((CBettingItem)bettingItem).BettingDataCount = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemBonusType(object bettingItem, EBonusType value)
        {
            ((CBettingItem)bettingItem).BonusType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsTestComplete(object bettingItem, bool value)
        {
            ((CBettingItem)bettingItem).IsTestComplete = value;
        }

        /// <summary>
        /// The item-level amount; SetContentWinOrLossMoney stores the amount read from the same
        /// attribute name on each content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemWinOrLossMoney(object bettingItem, double value)
        {
            ((CBettingItem)bettingItem).WinOrLossMoney = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWinOrLossMoneySum(object bettingItem, double value)
        {
            ((CBettingItem)bettingItem).WinOrLossMoneySum = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearBettingContents(object contents)
        {
            ((List<CBettingContent>)contents).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlanIssue(object content, object value)
        {
            ((CBettingContent)content).PlanIssue = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMoney(object content, double value)
        {
            ((CBettingContent)content).Money = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMoneySum(object content, double value)
        {
            ((CBettingContent)content).MoneySum = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlanState(object content, ELotteryPlanState value)
        {
            ((CBettingContent)content).PlanState = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOpenLottery(object content, object value)
        {
            ((CBettingContent)content).OpenLottery = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisLottery(object content, object value)
        {
            ((CBettingContent)content).DisLottery = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWinLength(object content, int value)
        {
            ((CBettingContent)content).WinLength = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWinMoney(object content, double value)
        {
            ((CBettingContent)content).WinMoney = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContentWinOrLossMoney(object content, double value)
        {
            ((CBettingContent)content).WinOrLossMoney = value;
        }

        /// <summary>
        /// Called from the instance constructor before anything else in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
        {
            global::Diagnostics.StartupHelper.x6y3giCzA46q5();
        }

        /// <summary>
        /// Called from the static constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            global::Bootstrap.StaticInitializer.kLjw4iIsCLsZtxc4lksN0j();
        }
    }
}
