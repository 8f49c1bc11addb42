/*
 * Builds a text report of plan test results and can render that text to a bitmap. GetReportText
 * and GetReportImage both go through BuildReportBody, and the image path hands the finished text
 * to a rendering helper. BuildReportBody puts title entries from the title builder before and
 * after the per-item blocks, and joins all entries with a separator from the send setup wrapped to
 * width 125. Each item block has one entry per betting test and may also get a line of current bet
 * numbers, read from the cache rows of the final test, placed first or last. A static constructor
 * and the instance constructor run startup initializers before any report is built.
 */
namespace PlanTestReports
{
    using zalvaVia;
    using zenleNo.C11X5.Enums;
    using zenleNo.Enums;
    using zendaRen;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Media.Imaging;

    internal partial class PlanTestReportBuilder
    {
        /// <summary>
        /// Returns the report body as is, with no rendering, so its text matches what
        /// GetReportImage draws for the same items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetReportText(List<PlanTestItem> planTestItems)
        {
            return this.BuildReportBody(planTestItems);
        }

        /// <summary>
        /// Same as ToBitmap(GetReportText(items)): the body is built once and then passed to the
        /// renderer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BitmapSource GetReportImage(List<PlanTestItem> planTestItems)
        {
            string text = this.BuildReportBody(planTestItems);
            return this.ToBitmap(text);
        }

        /// <summary>
        /// The cast fails with InvalidCastException if the render helper returns an object that is
        /// not a BitmapSource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BitmapSource ToBitmap(string text)
        {
            return (BitmapSource) ConvertToBitmapSource(text);
        }
        /// <summary>
        /// Static forwarder that passes the report text to the plan image renderer and returns its
        /// result untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertToBitmapSource(object text)
        {
            return IssueGeneration.PlanRenderHelpers.RenderPlanImage(text);
        }

        /// <summary>
        /// Walks every plan item and every betting test in it, formats one entry per test from
        /// resource format strings and the flags in QQSendPlanTestSetUp, and returns all blocks
        /// joined by the configured separator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildReportBody(List<PlanTestItem> planTestItems)
        {
            List<string> reportBlocks = new List<string>();
            // The empty list goes through BuildCurrentTitles and is replaced by its return value,
            // so the leading title entries come before any item block.
            reportBlocks = AppLotteryTitles.LotteryTitleBuilder.BuildCurrentTitles(reportBlocks, true);
            List<string> itemLines = new List<string>();
            StringBuilder lineBuilder = new StringBuilder();
            string issueRange;
            // Scratch string reused for several formatted pieces below. It is not reset between
            // tests.
            string text = string.Empty;
            // One cache reader serves every betting test in the report.
            ICacheInfo cacheInfo = new CacheInfo();
            List<string[]> cacheRows = new List<string[]>();
            int index;
            List<string[]> positionRows;
            List<EPlanTestPosition> positions;
            int positionIndex;
            List<string> numberGroups;
            CBettingContent resultContent;
            int waitIndex;
            CBettingItem pendingItem;
            List<string[]> betRows;
            List<EPlanTestPosition> betPositions;
            int betIndex;
            // Items whose BettingTestList is empty add no block at all, not even an empty one.
            foreach (PlanTestItem planItem in planTestItems)
            {
                if (planItem.BettingTestList.Count > 0)
                {
                    // Both lists are reset for each item. After the inner loop, cacheRows holds
                    // the rows read for the final betting test, and the bet-number section after
                    // the loop uses those rows.
                    itemLines.Clear();
                    cacheRows.Clear();
                    for (index = 0; index < planItem.BettingTestList.Count; index++)
                    {
                        lineBuilder.Clear();
                        // The range comes from the PlanIssue of the first and last BettingTestInfo
                        // entries, each trimmed with TrimIssueNumber(…, 3). First and Last throw
                        // on an empty BettingTestInfo, so every test must have at least one entry.
                        issueRange = string.Format(Resources.ResourceStrings.GetString(796), (object) DigitUtils.IssueFormatter.TrimIssueNumber(System.Linq.Enumerable.First<CBettingContent>((IEnumerable<CBettingContent>) planItem.BettingTestList[index].BettingTestInfo).PlanIssue, 3), (object) DigitUtils.IssueFormatter.TrimIssueNumber(System.Linq.Enumerable.Last<CBettingContent>((IEnumerable<CBettingContent>) planItem.BettingTestList[index].BettingTestInfo).PlanIssue, 3));
                        // The flag only swaps the argument order in format 816: when true,
                        // PlanStartStr fills {0} and the issue range fills {1}; otherwise the two
                        // trade places.
                        if (App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStrIsLeft)
                        {
                            lineBuilder.Append(string.Format(Resources.ResourceStrings.GetString(816), (object) App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr, (object) issueRange));
                        }
                        else
                        {
                            lineBuilder.Append(string.Format(Resources.ResourceStrings.GetString(816), (object) issueRange, (object) App.PlanTestProject.QQSendPlanTestSetUp.PlanStartStr));
                        }
                        cacheRows = cacheInfo.ReadPlanTestCacheFile(planItem.BettingTestList[index].BettingDataFilePath);
                        if (planItem.BettingTestList[index].PlanTestType.Equals((object) EChoicePlanTestItem.Position))
                        {
                            List<string[]> sourceRows = cacheRows;
                            // Each row is checked by joining its cells and removing matches of
                            // resource pattern 0. If nothing is left, the row becomes an empty
                            // array instead of being dropped, so row i stays aligned with position
                            // i below.
                            positionRows = sourceRows.Select<string[], NumberDraw<string[], string>>(delegate (string[] row) {
                                return new NumberDraw<string[], string>(row, Regex.Replace(string.Concat(row), Resources.ResourceStrings.GetString(0), ""));
                            }).Select<NumberDraw<string[], string>, string[]>(delegate (NumberDraw<string[], string> pair) {
                                if (!string.IsNullOrEmpty(pair.val))
                                {
                                    return pair.a;
                                }
                                return new string[0];
                            }).ToList<string[]>();
                            // With fewer than 5 rows this branch appends nothing beyond the issue
                            // range.
                            if (positionRows.Count >= 5)
                            {
                                List<string[]> filledRows = positionRows;
                                // When at most one row holds numbers, that position's numbers are
                                // shown. When two or more do, only the plan type and the data
                                // count are shown.
                                if (filledRows.Count<string[]>(delegate (string[] row) {
                                    return row.Length >= 1;
                                }) <= 1)
                                {
                                    // Positions are the EPlanTestPosition names that contain
                                    // resource string 1066, parsed back to values. Enum.GetNames
                                    // orders names by underlying value, and that order is what
                                    // pairs positions[k] with positionRows[k].
                                    string[] positionNames = Enum.GetNames(typeof(EPlanTestPosition));
                                    IEnumerable<string> matchedNames = positionNames.Where<string>(delegate (string name) {
                                        return StringContains(name, Resources.ResourceStrings.GetString(1066));
                                    });
                                    positions = matchedNames.Select<string, EPlanTestPosition>(delegate (string name) {
                                        return (EPlanTestPosition) ParseEnumValue(ResolveType(GetTypeHandle(16777323)), name);
                                    }).ToList<EPlanTestPosition>();
                                    // Appends the description and joined numbers of the first
                                    // position whose row is non-empty, then stops. If no row is
                                    // filled, nothing is appended.
                                    for (positionIndex = 0; positionIndex < positions.Count; positionIndex++)
                                    {
                                        if (positionRows[positionIndex].Length >= 1)
                                        {
                                            lineBuilder.Append(PublicExtendedFun.ToDescription(positions[positionIndex]));
                                            lineBuilder.Append(string.Format(Resources.ResourceStrings.GetString(862), (object) string.Join(Resources.ResourceStrings.GetString(546), positionRows[positionIndex])));
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Plan type description followed by BettingDataCount in format
                                    // 966.
                                    lineBuilder.Append(PublicExtendedFun.ToDescription(planItem.BettingTestList[index].PlanTestType));
                                    lineBuilder.Append(string.Format(Resources.ResourceStrings.GetString(966), (object) planItem.BettingTestList[index].BettingDataCount));
                                }
                            }
                        }
                        else if (planItem.BettingTestList[index].PlanTestType.Equals((object) EChoicePlanTestItem.SinglePosition))
                        {
                            // A single-position test shows only the first betting position. First
                            // throws if BettingPositions is empty.
                            lineBuilder.Append(PublicExtendedFun.ToDescription(System.Linq.Enumerable.First<Enum>((IEnumerable<Enum>) planItem.BettingTestList[index].BettingPositions)));
                            List<string[]> rows = cacheRows;
                            // Unlike the Position branch, rows whose cleaned text is empty are
                            // dropped here. Each kept row is joined with separator 546, and the
                            // groups are then joined with the same separator, so row boundaries
                            // vanish: rows [a,b] and [c] give one list a,b,c.
                            IEnumerable<NumberDraw<string[], string>> rowTexts = rows.Select<string[], NumberDraw<string[], string>>(delegate (string[] row) {
                                return new NumberDraw<string[], string>(row, Regex.Replace(string.Concat(row), Resources.ResourceStrings.GetString(0), ""));
                            });
                            IEnumerable<NumberDraw<string[], string>> nonEmptyRows = rowTexts.Where<NumberDraw<string[], string>>(delegate (NumberDraw<string[], string> pair) {
                                return !string.IsNullOrEmpty(pair.val);
                            });
                            numberGroups = nonEmptyRows.Select<NumberDraw<string[], string>, string>(delegate (NumberDraw<string[], string> pair) {
                                return string.Join(Resources.ResourceStrings.GetString(546), pair.a);
                            }).ToList<string>();
                            lineBuilder.Append(string.Format(Resources.ResourceStrings.GetString(862), (object) string.Join(Resources.ResourceStrings.GetString(546), (IEnumerable<string>) numberGroups)));
                        }
                        else
                        {
                            // With two or more positions, every position description is joined
                            // with separator 978 inside format 862. With one, only its description
                            // is shown. Either way the data count follows.
                            if (planItem.BettingTestList[index].BettingPositions.Count >= 2)
                            {
                                string groupFormat = Resources.ResourceStrings.GetString(862);
                                string positionSeparator = Resources.ResourceStrings.GetString(978);
                                List<Enum> bettingPositions = planItem.BettingTestList[index].BettingPositions;
                                text = string.Format(groupFormat, (object) string.Join(positionSeparator, bettingPositions.Select<Enum, string>(delegate (Enum position) {
                                    return (string) GetEnumDescription(position);
                                })));
                                lineBuilder.Append(text);
                            }
                            else
                            {
                                lineBuilder.Append(PublicExtendedFun.ToDescription(System.Linq.Enumerable.First<Enum>((IEnumerable<Enum>) planItem.BettingTestList[index].BettingPositions)));
                            }
                            lineBuilder.Append(string.Format(Resources.ResourceStrings.GetString(966), (object) planItem.BettingTestList[index].BettingDataCount));
                        }
                        // Completed tests show their outcome. Unfinished ones show the PlanWait
                        // text and, optionally, which entry is still waiting.
                        if (planItem.BettingTestList[index].IsTestComplete)
                        {
                            CBettingContent content;
                            // The result entry is the last BettingTestInfo entry when the cycle
                            // did not hit, and the first entry whose own PlanState is Hited when
                            // it did.
                            if (planItem.BettingTestList[index].PlanCycleState != ELotteryPlanState.Hited)
                            {
                                content = planItem.BettingTestList[index].BettingTestInfo.Last<CBettingContent>();
                            }
                            else
                            {
                                List<CBettingContent> contents = planItem.BettingTestList[index].BettingTestInfo;
                                content = contents.FirstOrDefault<CBettingContent>(delegate (CBettingContent info) {
                                    return GetPlanState(info) == ELotteryPlanState.Hited;
                                });
                            }
                            resultContent = content;
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinLottery)
                            {
                                // IsAllWinLottery chooses between the entry's OpenLottery and
                                // DisLottery text.
                                text = App.PlanTestProject.QQSendPlanTestSetUp.IsAllWinLottery ? resultContent.OpenLottery : resultContent.DisLottery;
                                lineBuilder.Append(string.Format(Resources.ResourceStrings.GetString(984), (object) text));
                            }
                            // The cycle state alone picks PlanRight or PlanError as the verdict
                            // text.
                            text = (planItem.BettingTestList[index].PlanCycleState == ELotteryPlanState.Hited) ? App.PlanTestProject.QQSendPlanTestSetUp.PlanRight : App.PlanTestProject.QQSendPlanTestSetUp.PlanError;
                            lineBuilder.Append(string.Format(Resources.ResourceStrings.GetString(1002), (object) text));
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex)
                            {
                                // 1-based position of the result entry. For example, a hit found
                                // in the third BettingTestInfo entry prints 3.
                                lineBuilder.Append(string.Format(Resources.ResourceStrings.GetString(578), (object) (planItem.BettingTestList[index].BettingTestInfo.IndexOf(resultContent) + 1)));
                            }
                            // For a hit on a multi-position test, this also lists the positions
                            // that won in the result entry, joined with separator 978.
                            if (((planItem.BettingTestList[index].PlanCycleState == ELotteryPlanState.Hited) && (planItem.BettingTestList[index].PlanCycleState == ELotteryPlanState.Hited)) && (planItem.BettingTestList[index].BettingPositions.Count >= 2))
                            {
                                StringBuilder builder = lineBuilder;
                                string winFormat = Resources.ResourceStrings.GetString(862);
                                string winSeparator = Resources.ResourceStrings.GetString(978);
                                List<Enum> winPositions = resultContent.WinPositions;
                                builder.Append(string.Format(winFormat, (object) string.Join(winSeparator, winPositions.Select<Enum, string>(delegate (Enum position) {
                                    return (string) GetEnumDescription(position);
                                }))));
                            }
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinOrLossMoneySum)
                            {
                                // The money sum is formatted with the numeric format string from
                                // resource 1032.
                                lineBuilder.Append(string.Format(Resources.ResourceStrings.GetString(1014), (object) planItem.BettingTestList[index].WinOrLossMoneySum.ToString(Resources.ResourceStrings.GetString(1032))));
                            }
                        }
                        else
                        {
                            lineBuilder.Append(string.Format(Resources.ResourceStrings.GetString(1002), (object) App.PlanTestProject.QQSendPlanTestSetUp.PlanWait));
                            if (App.PlanTestProject.QQSendPlanTestSetUp.IsWinIndex)
                            {
                                List<CBettingContent> testContents = planItem.BettingTestList[index].BettingTestInfo;
                                // The first entry in Wait state is shown 1-based. If no entry is
                                // in Wait, FindIndex returns -1 and the printed number is 0.
                                waitIndex = testContents.FindIndex(delegate (CBettingContent info) {
                                    return GetPlanState(info) == ELotteryPlanState.Wait;
                                });
                                lineBuilder.Append(string.Format(Resources.ResourceStrings.GetString(578), (object) (waitIndex + 1)));
                            }
                        }
                        // Each betting test adds exactly one entry to the item block.
                        itemLines.Add(lineBuilder.ToString());
                    }
                    System.Collections.ObjectModel.ObservableCollection<CBettingItem> bettingItems = planItem.BettingTestList;
                    // The bet-number line is only built when at least one test in the item is
                    // still incomplete. The last such test is picked, but the rows used below are
                    // still cacheRows from the final test in the loop.
                    pendingItem = bettingItems.LastOrDefault<CBettingItem>(delegate (CBettingItem item) {
                        return IsTestComplete(item) == false;
                    });
                    lineBuilder.Clear();
                    if (pendingItem != null)
                    {
                        // This checks the item's ChoiceTestName, not the per-test PlanTestType
                        // used above.
                        if (planItem.ChoiceTestName.Equals((object) EChoicePlanTestItem.Position))
                        {
                            List<string[]> lastRows = cacheRows;
                            betRows = lastRows.Select<string[], NumberDraw<string[], string>>(delegate (string[] row) {
                                return new NumberDraw<string[], string>(row, Regex.Replace(string.Concat(row), Resources.ResourceStrings.GetString(0), ""));
                            }).Select<NumberDraw<string[], string>, string[]>(delegate (NumberDraw<string[], string> pair) {
                                if (!string.IsNullOrEmpty(pair.val))
                                {
                                    return pair.a;
                                }
                                return new string[0];
                            }).ToList<string[]>();
                            // The thresholds differ from the per-test Position branch: at least 10
                            // rows and at least two filled rows are needed. Every filled position
                            // is then listed in format 1044, with no early break.
                            if (betRows.Count >= 10)
                            {
                                List<string[]> lastFilledRows = betRows;
                                if (lastFilledRows.Count<string[]>(delegate (string[] row) {
                                    return row.Length >= 1;
                                }) >= 2)
                                {
                                    string[] lastPositionNames = Enum.GetNames(typeof(EPlanTestPosition));
                                    IEnumerable<string> lastMatchedNames = lastPositionNames.Where<string>(delegate (string name) {
                                        return StringContains(name, Resources.ResourceStrings.GetString(1066));
                                    });
                                    betPositions = lastMatchedNames.Select<string, EPlanTestPosition>(delegate (string name) {
                                        return (EPlanTestPosition) ParseEnumValue(ResolveType(GetTypeHandle(16777323)), name);
                                    }).ToList<EPlanTestPosition>();
                                    for (betIndex = 0; betIndex < betPositions.Count; betIndex++)
                                    {
                                        if (betRows[betIndex].Length >= 1)
                                        {
                                            lineBuilder.Append(string.Format(Resources.ResourceStrings.GetString(1044), (object) PublicExtendedFun.ToDescription(betPositions[betIndex]), (object) string.Join(Resources.ResourceStrings.GetString(546), betRows[betIndex])));
                                        }
                                    }
                                    // When BetValueIsBottom is set, a leading newline is added and
                                    // the line goes last. Otherwise a trailing newline is added
                                    // and the line is inserted first, ahead of the test entries.
                                    if (App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom)
                                    {
                                        lineBuilder.Insert(0, Environment.NewLine);
                                        itemLines.Add(lineBuilder.ToString());
                                    }
                                    else
                                    {
                                        lineBuilder.Append(Environment.NewLine);
                                        itemLines.Insert(0, lineBuilder.ToString());
                                    }
                                }
                            }
                        }
                        else if (!planItem.ChoiceTestName.Equals((object) EChoicePlanTestItem.SinglePosition))
                        {
                            if (App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom)
                            {
                                lineBuilder.Append(Environment.NewLine);
                                lineBuilder.Append(PublicExtendedFun.LotteryToSpiltGroup(cacheRows));
                                itemLines.Add(lineBuilder.ToString());
                            }
                            else
                            {
                                lineBuilder.Append(PublicExtendedFun.LotteryToSpiltGroup(cacheRows));
                                lineBuilder.Append(Environment.NewLine);
                                itemLines.Insert(0, lineBuilder.ToString());
                            }
                        }
                    }
                    // An item's entries, plus any bet-number line, are joined with
                    // Environment.NewLine into one block.
                    reportBlocks.Add(string.Join(Environment.NewLine, itemLines));
                }
            }
            // Closing title entries are added after all item blocks, mirroring BuildCurrentTitles
            // at the start.
            reportBlocks = AppLotteryTitles.LotteryTitleBuilder.BuildLastTitles(reportBlocks, true);
            {
                // PlanSepar is passed through WrapTextToWidth with width 125, and the result is
                // placed between every pair of entries, including the title entries.
                string separator = IssueGeneration.PlanRenderHelpers.WrapTextToWidth(App.PlanTestProject.QQSendPlanTestSetUp.PlanSepar, 125);
                return string.Join<string>(separator, (IEnumerable<string>) reportBlocks);
            }
        }

        /// <summary>
        /// Runs the startup loader first, then passes the new instance to a further initializer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlanTestReportBuilder()
        {
            InitializeLibrary();
            tuvZF0oC8yWAaAqIZ62(this);
        }

        /// <summary>
        /// Forwards to StartupInitializer.Load. The instance constructor calls this before anything
        /// else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeLibrary()
        {
            Bootstrap.StartupInitializer.Load();
        }
        /// <summary>
        /// Both arguments are cast to string, so a non-string argument throws InvalidCastException.
        /// Used to filter enum names by resource string 1066.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringContains(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        /// <summary>
        /// Returns the type handle that TokenLookup maps to the given integer token. The position
        /// lists turn this handle into a Type through ResolveType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return TypeResolver.TokenLookup.RRVphkwQZw76F(token);
        }
        /// <summary>
        /// Turns the handle from GetTypeHandle into the Type that ParseEnumValue parses against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ResolveType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }
        /// <summary>
        /// Enum.Parse here is case-sensitive and throws ArgumentException for a name the type does
        /// not define.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ParseEnumValue(Type enumType, object name)
        {
            return Enum.Parse(enumType, (string) name);
        }
        /// <summary>
        /// Wraps ToDescription so the position-joining lambdas can map each Enum to its display
        /// text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumDescription(Enum value)
        {
            return PublicExtendedFun.ToDescription(value);
        }

        /// <summary>
        /// Casts to CBettingContent and reads PlanState. The hit lookup and the wait-index lookup
        /// both use it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ELotteryPlanState GetPlanState(object content)
        {
            return ((CBettingContent) content).PlanState;
        }
        /// <summary>
        /// Casts to CBettingItem and reads IsTestComplete. It is used to find the last unfinished
        /// test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTestComplete(object item)
        {
            return ((CBettingItem) item).IsTestComplete;
        }

        /// <summary>
        /// Forwards to StaticInitializer.Initialize. It is called only from the static constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeResources()
        {
            Bootstrap2.StaticInitializer.Initialize();
        }

        /// <summary>
        /// The runtime runs this once, before the first use of the class, so resource
        /// initialization happens before any instance constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PlanTestReportBuilder()
        {
            InitializeResources();
        }
    }
}
