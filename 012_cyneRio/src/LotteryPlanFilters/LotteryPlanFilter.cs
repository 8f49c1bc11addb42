/*
 * Builds a plan item's automatic group result from the candidates 1 to 49 and the item's latest
 * forecast values. BuildAutoGroupResult stores the plan item and two parallel candidate lists, one
 * of integers and one of two-digit texts. It then takes one of two paths by the item's choice
 * group. For the 总和 and 总和余数 groups it forms combinations of the forecast values and passes them
 * through SingleToGroup. For any other group, ApplyExclusion picks one filter, which marks
 * candidates by nulling their numberList entry, and the texts of the marked candidates become the
 * result rows. The rows are wrapped in a PlanGroupResult and written back onto the plan item.
 */
using zalvaVia;
using zenleNo;
using zenleNo.Classs;
using zenleNo.LHC;
using zenleNo.LHC.Enums;
using lanleTor;
using Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace LotteryPlanFilters {
    internal partial class LotteryPlanFilter {
        /// <summary>
        /// Plan item being processed, held as object and cast to PlanItem where it is read.
        /// BuildAutoGroupResult sets it first because ApplyExclusion reads its ChoiceItemName from
        /// here.
        /// </summary>
        private object planItem;

        /// <summary>
        /// Integer form of each candidate. A filter marks a candidate by setting its entry to null,
        /// and BuildAutoGroupResult then treats null entries as selected. The integer-based filters
        /// read only the first element of each entry.
        /// </summary>
        private List<int[]> numberList;
        /// <summary>
        /// Two-digit text form of each candidate, read at the same index as numberList. The filters
        /// index both lists with one loop variable, so the two lists must keep the same order and
        /// length.
        /// </summary>
        private List<string[]> numberTextList;

        /// <summary>
        /// Fills both candidate lists, collects the result rows for the item's choice group and
        /// stores them as the item's AutoGroupResult. The argument is saved into planItem before
        /// anything else because ApplyExclusion and the helper casts read it from there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildAutoGroupResult(PlanItem a) {
            planItem = a;
            // The code length is the element count of the list ToAnalyPosition returns for the
            // item's choice item name.
            int codeLength = CountCombinations(PublicExtendedFun.ToAnalyPosition(GetChoiceItemName(planItem)));
            ICpApi api = new CpApi();

            // Candidates are the integers 1 through 49 in ascending order; Select(x => x) leaves
            // them unchanged.
            int[] numbers = Enumerable.Range(1, 49).Select(x => x).ToArray();
            numberList = api.GetLotteryNumberList(true, false, new List<int[]> { numbers });

            // Texts are zero-padded to two characters, so 7 becomes "07" and 49 stays "49". The
            // head, tail and digit-sum filters depend on this fixed width when they read the first
            // and last character.
            string[] numberTexts = numbers.Select(x => (string)PadLeftText(x.ToString(), 2, '0')).ToArray();
            // Built with the same flags and the same input order as numberList, so that index a
            // names the same candidate in both lists.
            numberTextList = api.GetLotteryNumberList(true, false, new List<string[]> { numberTexts });

            List<string[]> resultList = new List<string[]>();

            // Only the two sum groups take the combination path; every other group goes through
            // ApplyExclusion.
            EChoiceItemList_Group group = (EChoiceItemList_Group)GetChoiceItemGroupName(planItem);
            if(group == EChoiceItemList_Group.总和 || group == EChoiceItemList_Group.总和余数) {
                // Stays -1 for any choice item outside the listed cases, and GetCombination
                // receives it unchanged.
                int combinationSize = -1;
                switch((EChoiceItemList)GetChoiceItemName(planItem)) {
                    case EChoiceItemList.总和除6余:
                        combinationSize = 2;
                        break;
                    case EChoiceItemList.总和除7余:
                        combinationSize = 3;
                        break;
                    case EChoiceItemList.总和除8余:
                        combinationSize = 2;
                        break;
                    case EChoiceItemList.总和除9余:
                        combinationSize = 2;
                        break;
                    case EChoiceItemList.总和除10余:
                        combinationSize = 5;
                        break;
                    case EChoiceItemList.总和除11余:
                        combinationSize = 6;
                        break;
                    case EChoiceItemList.总和除12余:
                        combinationSize = 7;
                        break;
                    case EChoiceItemList.总和除13余:
                        combinationSize = 8;
                        break;
                    case EChoiceItemList.总和除14余:
                        combinationSize = 9;
                        break;
                    case EChoiceItemList.总和除15余:
                        combinationSize = 10;
                        break;
                    default:
                        break;
                }

                // Uses the forecast values of the last NowFormulaData entry, and Last() throws
                // InvalidOperationException if that list is empty. Each combination draws
                // combinationSize of those values, for example 2 for 总和除6余 and 5 for 总和除10余.
                List<string[]> combinations = api.GetCombination((string[])ToStringArray(((PlanItem)planItem).NowFormulaData.Last().ForecastValue), combinationSize);
                // The raw combinations are replaced by SingleToGroup's output, and every row of
                // that output is copied into resultList in order.
                combinations = api.SingleToGroup(combinations);
                for(var x = 0; x < CountCodeRows(combinations); x++) {
                    resultList.Add(combinations[x]);
                }
            } else {
                // Same last-entry forecast values as the other branch. The filters test derived
                // labels against them with List.Contains, which is an exact, case-sensitive string
                // match.
                List<string> forecastValues = ((PlanItem)planItem).NowFormulaData.Last().ForecastValue;
                ApplyExclusion(forecastValues);
                // Entries set to null are the candidates whose label matched a forecast value, and
                // their two-digit texts become the result rows. If the filter nulls nothing,
                // resultList stays empty.
                for(var x = 0; x < CountCandidateSets(numberList); x++) {
                    if(numberList[x] == null) {
                        resultList.Add(numberTextList[x]);
                    }
                }
            }

            // The result is flagged with IsLott true and isGroupNumb false and carries the
            // codeLength computed at the start. It replaces any earlier AutoGroupResult on the
            // plan item.
            PlanGroupResult groupResult = new PlanGroupResult();
            SetIsLottery(groupResult, true);
            SetIsGroupNumber(groupResult, false);
            SetCodeLength(groupResult, codeLength);
            groupResult.ResultList = resultList;
            SetAutoGroupResult(planItem, groupResult);
        }

        /// <summary>
        /// Runs exactly one filter, chosen by the plan item's ChoiceItemName, which is routed
        /// through object before the enum cast. A choice item not listed falls to the default case
        /// and nulls nothing. Every filter works on the shared numberList and numberTextList, so
        /// BuildAutoGroupResult must fill those lists first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyExclusion(List<string> forecastValues) {
            switch((EChoiceItemList)(object)((PlanItem)planItem).ChoiceItemName) {
                case EChoiceItemList.生肖总和除5余:
                    ExcludeByNumber(forecastValues);
                    break;
                case EChoiceItemList.生肖总和除6余:
                    ExcludeByHead(forecastValues);
                    break;
                case EChoiceItemList.生肖总和除7余:
                    ExcludeByTail(forecastValues);
                    break;
                case EChoiceItemList.生肖总和除8余:
                    ExcludeByDigitSum(forecastValues);
                    break;
                case EChoiceItemList.生肖总和除9余:
                    ExcludeBySection(forecastValues);
                    break;
                case EChoiceItemList.生肖总和除10余:
                    ExcludeByCategory(forecastValues);
                    break;
                case EChoiceItemList.生肖总和除11余:
                    ExcludeByBigSmall(forecastValues);
                    break;
                case EChoiceItemList.生肖总和除12余:
                    ExcludeByOddEven(forecastValues);
                    break;
                case EChoiceItemList.生肖总和除13余:
                    ExcludeByTailBigSmall(forecastValues);
                    break;
                case EChoiceItemList.生肖总和除14余:
                    ExcludeByTailOddEven(forecastValues);
                    break;
                case EChoiceItemList.生肖总和除15余:
                    ExcludeByDigitSumBigSmall(forecastValues);
                    break;
                case EChoiceItemList.生肖总和除16余:
                    ExcludeByDigitSumOddEven(forecastValues);
                    break;
                case EChoiceItemList.总和除5余:
                    ExcludeBySumRemainder5(forecastValues);
                    break;
                case EChoiceItemList.总和除6余:
                    ExcludeBySumRemainder6(forecastValues);
                    break;
                case EChoiceItemList.总和除7余:
                    ExcludeBySumRemainder7(forecastValues);
                    break;
                case EChoiceItemList.总和除8余:
                    ExcludeBySumRemainder8(forecastValues);
                    break;
                case EChoiceItemList.总和除9余:
                    ExcludeBySumRemainder9(forecastValues);
                    break;
                case EChoiceItemList.总和除10余:
                    ExcludeBySumRemainder10(forecastValues);
                    break;
                case EChoiceItemList.总和除11余:
                    ExcludeBySumRemainder11(forecastValues);
                    break;
                case EChoiceItemList.总和除12余:
                    ExcludeBySumRemainder12(forecastValues);
                    break;
                case EChoiceItemList.总和除13余:
                    ExcludeBySumRemainder13(forecastValues);
                    break;
                case EChoiceItemList.总和除14余:
                    ExcludeBySumRemainder14(forecastValues);
                    break;
                case EChoiceItemList.总和除15余:
                    ExcludeBySumRemainder15(forecastValues);
                    break;
                case EChoiceItemList.生肖总和单双:
                    ExcludeByZodiacSumOddEven(forecastValues);
                    break;
                case EChoiceItemList.生肖总和大小:
                    ExcludeByZodiacSumBigSmall(forecastValues);
                    break;
                case EChoiceItemList.总和单双:
                    ExcludeBySumOddEven(forecastValues);
                    break;
                case EChoiceItemList.总和大小:
                    ExcludeBySumBigSmall(forecastValues);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Compares the full two-digit text. A forecast value of "07" selects 7, but a value of "7"
        /// selects nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeByNumber(List<string> forecastValues) {
            for(var a = 0; a < numberTextList.Count; a++) {
                if(forecastValues.Contains(numberTextList[a].First())) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// The label is a resource prefix plus the first digit of the padded text. For example, 7
        /// ("07") gets the prefix plus "0" and 49 gets the prefix plus "4". All candidates that
        /// share a first digit are therefore selected together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeByHead(List<string> forecastValues) {
            for(var a = 0; a < numberTextList.Count; a++) {
                if(forecastValues.Contains(ResourceStrings.GetString(2050) + numberTextList[a].First().First().ToString())) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// The label is a resource prefix plus the last digit of the padded text, so 7, 17, 27, 37
        /// and 47 all share the label ending in "7".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeByTail(List<string> forecastValues) {
            for(var a = 0; a < numberTextList.Count; a++) {
                if(forecastValues.Contains(ResourceStrings.GetString(2056) + numberTextList[a].First().Last().ToString())) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// Adds the digits of the padded text, pads the sum to two characters and puts it after a
        /// resource prefix. For example, 49 gives 4+9=13 and "13", and 7 gives 0+7 and "07". Sums
        /// range from 01 (for 1 and 10) to 13.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeByDigitSum(List<string> forecastValues) {
            var _LuckNumber_ = string.Empty;

            for(var a = 0; a < numberTextList.Count; a++) {
                _LuckNumber_ = ResourceStrings.GetString(1172) + numberTextList[a].First().Select(x => int.Parse(x.ToString())).Sum().ToString().PadLeft(2, '0');
                if(forecastValues.Contains(_LuckNumber_)) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// The section is n/7 rounded up: integer division, plus 1 unless n is a multiple of 7. So
        /// 7 gives 1+0=1, 8 gives 1+1=2 and 49 gives 7+0=7, which covers sections 1 to 7 with seven
        /// candidates each. This filter reads numberList, not the texts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySection(List<string> forecastValues) {
            int _LuckPosition_ = -1;
            string _LuckNumber_ = string.Empty;

            for(int a = 0; a < numberList.Count; a++) {
                _LuckPosition_ = numberList[a].First() / 7 + (((numberList[a].First() % 7) < 1) ? 0 : 1);
                _LuckNumber_ = _LuckPosition_.ToString() + ResourceStrings.GetString(2062);
                if(forecastValues.Contains(_LuckNumber_)) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// Three resource lists, of 17, 16 and 16 entries, are built on every call and checked in
        /// order against each padded text. The first list that contains the text decides which of
        /// three resource labels is tested against the forecast values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeByCategory(List<string> forecastValues) {
            List<string> _WS_ = new List<string> {
                ResourceStrings.GetString(2068), ResourceStrings.GetString(2076), ResourceStrings.GetString(2084), ResourceStrings.GetString(2092),
                ResourceStrings.GetString(2100), ResourceStrings.GetString(2108), ResourceStrings.GetString(2116), ResourceStrings.GetString(2124),
                ResourceStrings.GetString(402), ResourceStrings.GetString(2132), ResourceStrings.GetString(2140), ResourceStrings.GetString(2148),
                ResourceStrings.GetString(2156), ResourceStrings.GetString(2164), ResourceStrings.GetString(2172), ResourceStrings.GetString(2180),
                ResourceStrings.GetString(2188)
            };

            List<string> _SW_ = new List<string> {
                ResourceStrings.GetString(2196), ResourceStrings.GetString(2204), ResourceStrings.GetString(2212), ResourceStrings.GetString(2220),
                ResourceStrings.GetString(2228), ResourceStrings.GetString(2236), ResourceStrings.GetString(2244), ResourceStrings.GetString(2252),
                ResourceStrings.GetString(2260), ResourceStrings.GetString(2268), ResourceStrings.GetString(2276), ResourceStrings.GetString(2284),
                ResourceStrings.GetString(2292), ResourceStrings.GetString(2300), ResourceStrings.GetString(2308), ResourceStrings.GetString(2316)
            };

            List<string> _WW_ = new List<string> {
                ResourceStrings.GetString(2324), ResourceStrings.GetString(2332), ResourceStrings.GetString(2340), ResourceStrings.GetString(2348),
                ResourceStrings.GetString(2356), ResourceStrings.GetString(2364), ResourceStrings.GetString(2372), ResourceStrings.GetString(2380),
                ResourceStrings.GetString(2388), ResourceStrings.GetString(2396), ResourceStrings.GetString(2404), ResourceStrings.GetString(2412),
                ResourceStrings.GetString(2420), ResourceStrings.GetString(2428), ResourceStrings.GetString(2436), ResourceStrings.GetString(2444)
            };

            string _LuckNumber_ = string.Empty;
            for(var a = 0; a < numberTextList.Count; a++) {
                if(_WS_.Contains(numberTextList[a].First())) {
                    _LuckNumber_ = ResourceStrings.GetString(2452);
                } else if(_SW_.Contains(numberTextList[a].First())) {
                    _LuckNumber_ = ResourceStrings.GetString(2458);
                } else if(_WW_.Contains(numberTextList[a].First())) {
                    _LuckNumber_ = ResourceStrings.GetString(2464);
                }

                if(forecastValues.Contains(_LuckNumber_)) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// The threshold is 25: candidates 1 to 24 get one label and 25 to 49 get the other, which
        /// splits them 24 and 25.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeByBigSmall(List<string> forecastValues) {
            string _LuckNumber_ = string.Empty;
            for(var a = 0; a < numberList.Count; a++) {
                _LuckNumber_ = numberList[a].First() >= 25 ? ResourceStrings.GetString(1154) : ResourceStrings.GetString(1148);
                if(forecastValues.Contains(_LuckNumber_)) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// Odd candidates take the label from GetString(1160) and even candidates take the label
        /// from GetString(1166), so 1 to 49 splits 25 odd and 24 even.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeByOddEven(List<string> forecastValues) {
            string _LuckNumber_ = string.Empty;
            for(var a = 0; a < numberList.Count; a++) {
                _LuckNumber_ = numberList[a].First() % 2 != 0 ? ResourceStrings.GetString(1160) : ResourceStrings.GetString(1166);
                if(forecastValues.Contains(_LuckNumber_)) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// Splits by last digit, 5 to 9 against 0 to 4. For example, 15 has last digit 5 and takes
        /// the first label, while 10 takes the second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeByTailBigSmall(List<string> forecastValues) {
            string _LuckNumber_ = string.Empty;
            for(var a = 0; a < numberTextList.Count; a++) {
                _LuckNumber_ = int.Parse(numberTextList[a].First().Last().ToString()) >= 5 ? ResourceStrings.GetString(2478) : ResourceStrings.GetString(2470);
                if(forecastValues.Contains(_LuckNumber_)) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// A decimal number's last digit has the same parity as the number, so this gives the same
        /// odd/even split as the number itself, with different labels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeByTailOddEven(List<string> forecastValues) {
            string _LuckNumber_ = string.Empty;
            for(var a = 0; a < numberTextList.Count; a++) {
                _LuckNumber_ = int.Parse(numberTextList[a].First().Last().ToString()) % 2 != 0 ? ResourceStrings.GetString(2494) : ResourceStrings.GetString(2486);
                if(forecastValues.Contains(_LuckNumber_)) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// Compares the digit sum of the padded text with 7. For example, "16" sums to 7 and takes
        /// the first label, while "06" sums to 6 and takes the second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeByDigitSumBigSmall(List<string> forecastValues) {
            string _LuckNumber_ = string.Empty;
            for(var a = 0; a < numberTextList.Count; a++) {
                var _LuckNumberNum_ = numberTextList[a].First().Select(x => int.Parse(x.ToString())).Sum();
                _LuckNumber_ = _LuckNumberNum_ >= 7 ? ResourceStrings.GetString(2510) : ResourceStrings.GetString(2502);
                if(forecastValues.Contains(_LuckNumber_)) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// Uses the parity of the digit sum, not of the number. For example, 12 sums to 3 and
        /// counts as odd, while 11 sums to 2 and counts as even.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeByDigitSumOddEven(List<string> forecastValues) {
            string _LuckNumber_ = string.Empty;
            for(var a = 0; a < numberTextList.Count; a++) {
                var _LuckNumberNum_ = numberTextList[a].First().Select(x => int.Parse(x.ToString())).Sum();
                _LuckNumber_ = _LuckNumberNum_ % 2 != 0 ? ResourceStrings.GetString(2526) : ResourceStrings.GetString(2518);
                if(forecastValues.Contains(_LuckNumber_)) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// Exact match on the two-digit text, the same test ExcludeByNumber applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySumRemainder5(List<string> forecastValues) {
            for(var a = 0; a < numberTextList.Count; a++) {
                if(forecastValues.Contains(numberTextList[a].First())) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// Exact match on the two-digit text, the same test ExcludeByNumber applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySumRemainder6(List<string> forecastValues) {
            for(var a = 0; a < numberTextList.Count; a++) {
                if(forecastValues.Contains(numberTextList[a].First())) {
                    numberList[a] = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySumRemainder7(List<string> forecastValues) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySumRemainder8(List<string> forecastValues) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySumRemainder9(List<string> forecastValues) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySumRemainder10(List<string> forecastValues) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySumRemainder11(List<string> forecastValues) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySumRemainder12(List<string> forecastValues) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySumRemainder13(List<string> forecastValues) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySumRemainder14(List<string> forecastValues) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySumRemainder15(List<string> forecastValues) {
        }

        /// <summary>
        /// The label is the same resource prefix used by ExcludeByTail plus the last digit of the
        /// padded text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeByZodiacSumOddEven(List<string> forecastValues) {
            var _LuckNumber_ = string.Empty;
            for(var a = 0; a < numberTextList.Count; a++) {
                _LuckNumber_ = ResourceStrings.GetString(2056) + numberTextList[a].First().Last().ToString();
                if(forecastValues.Contains(_LuckNumber_)) {
                    numberList[a] = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeByZodiacSumBigSmall(List<string> forecastValues) {
            var _LuckNumber_ = string.Empty;
            for(var a = 0; a < numberTextList.Count; a++) {
                _LuckNumber_ = ResourceStrings.GetString(2056) + numberTextList[a].First().Last().ToString();
                if(forecastValues.Contains(_LuckNumber_)) {
                    numberList[a] = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySumOddEven(List<string> forecastValues) {
            var _LuckNumber_ = string.Empty;
            for(var a = 0; a < numberTextList.Count; a++) {
                _LuckNumber_ = ResourceStrings.GetString(2056) + numberTextList[a].First().Last().ToString();
                if(forecastValues.Contains(_LuckNumber_)) {
                    numberList[a] = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExcludeBySumBigSmall(List<string> forecastValues) {
            var _LuckNumber_ = string.Empty;
            for(var a = 0; a < numberTextList.Count; a++) {
                _LuckNumber_ = ResourceStrings.GetString(2056) + numberTextList[a].First().Last().ToString();
                if(forecastValues.Contains(_LuckNumber_)) {
                    numberList[a] = null;
                }
            }
        }

        /// <summary>
        /// Loads the library start-up data before InitializeInstance receives this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LotteryPlanFilter() {
            InitializeLibrary();
            InitializeInstance(this);
        }

        /// <summary>
        /// The runtime runs this once, before the first instance is created or any static member is
        /// used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LotteryPlanFilter() {
            InitializeStaticData();
        }

        /// <summary>
        /// The helpers below accept object and cast inside. Passing the wrong type therefore
        /// compiles but throws InvalidCastException at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Enum GetChoiceItemName(object a) {
            return ((PlanItem)a).ChoiceItemName;
        }

        /// <summary>
        /// Returns the element count of a List&lt;int&gt;; BuildAutoGroupResult uses it for the
        /// code length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountCombinations(object a) {
            return ((List<int>)a).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Enum GetChoiceItemGroupName(object a) {
            return ((PlanItem)a).ChoiceItemGroupName;
        }

        /// <summary>
        /// ToArray copies the forecast value list into a new array, which GetCombination consumes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringArray(object a) {
            return ((List<string>)a).ToArray();
        }

        /// <summary>
        /// The loop condition calls this on every iteration, so it reads the current Count each
        /// time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountCodeRows(object a) {
            return ((List<string[]>)a).Count;
        }

        /// <summary>
        /// The result loop calls this on every iteration; it counts entries including the nulled
        /// ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountCandidateSets(object a) {
            return ((List<int[]>)a).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsLottery(object a, bool value) {
            ((PlanGroupResult)a).IsLott = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsGroupNumber(object a, bool value) {
            ((PlanGroupResult)a).isGroupNumb = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCodeLength(object a, int value) {
            ((PlanGroupResult)a).CodeLength = value;
        }

        /// <summary>
        /// Overwrites whatever AutoGroupResult the plan item already held.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoGroupResult(object a, object value) {
            ((PlanItem)a).AutoGroupResult = (PlanGroupResult)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeLibrary() {
            Bootstrap.StartupInitializer.Load();
        }

        /// <summary>
        /// PadLeft leaves a string that is already totalWidth characters or longer unchanged, so
        /// "49" stays "49".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PadLeftText(object a, int totalWidth, char paddingChar) {
            return ((string)a).PadLeft(totalWidth, paddingChar);
        }

        /// <summary>
        /// int.Parse throws FormatException for text that is not a plain integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object a) {
            return int.Parse((string)a);
        }

        /// <summary>
        /// Called from the static constructor, so it runs before any other member of the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStaticData() {
            Bootstrap2.StaticInitializer.Initialize();
        }
    }
}
