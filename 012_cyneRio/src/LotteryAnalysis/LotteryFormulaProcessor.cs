/*
 * Converts each analysed draw in a CFormulaSearchData into the string values that one chosen
 * formula works on, and fills in the list of every value that formula can produce. Calculate
 * stores the input and reads the maximum count for the chosen item into TotalLott. It then
 * dispatches on ChoiceItemGroup to a single private method. Most of these methods set AllLottNumb,
 * the candidate values, and then write AnalyLottNumbTrans on every LottAnalyData entry from that
 * entry's AnalyLottNumb. Several of them choose a variant by testing whether ChoiceItemName's text
 * contains a resource string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Resources;

namespace LotteryAnalysis
{
    /// <summary>
    /// All per-call state lives in two fields, and the private methods read them without
    /// parameters, so they only make sense when called from Calculate.
    /// </summary>
    internal class LotteryFormulaProcessor
    {
        /// <summary>
        /// Holds the object passed to Calculate. Because it is typed as object, every use casts it
        /// back to CFormulaSearchData; each private method reads and writes through it.
        /// </summary>
        object searchData;
        /// <summary>
        /// This is the MaxCount from the chosen item's default setup. The range-based methods use
        /// it as the exclusive upper bound of their candidates, so 10 gives "0" to "9".
        /// </summary>
        int TotalLott;

        /// <summary>
        /// Each call replaces both fields. For a ChoiceItemGroup that no case names, the data is
        /// left as it came and is returned unchanged.
        /// </summary>
        internal zenleNo.Classs.CFormulaSearchData Calculate(zenleNo.Classs.CFormulaSearchData a)
        {
            searchData = a;
            // MaxCount is read once, before the switch, because most of the group methods size
            // their candidate range from it.
            TotalLott = PublicExtendedFun.ToPlanFormulaDefaultSetUp(((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName).MaxCount;
            // The stored group value is cast to the enum, and each case calls exactly one method
            // that works on the stored searchData.
            switch ((zenleNo.SSL.Enums.EChoiceItemList_Group)((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemGroup)
            {
                case zenleNo.SSL.Enums.EChoiceItemList_Group.FirstNumber: FirstNumberValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.NumberPosition: NumberPositionValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.FixedPosition: FixedPositionValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.UnfixedPosition: UnfixedPositionValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.CombinedNumbers: CombinedNumberValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.DirectSelection: DirectSelectionValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.GroupSelection: GroupSelectionValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.NumberForm: NumberFormValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.AverageValue: AverageValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.MaxMinValue: MaxMinValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.BigSmall: BigSmallValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.OddEven: OddEvenValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.PrimeComposite: PrimeCompositeValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.ModulusThree: ModulusThreeValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.FirstModulus: FirstModulusValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.SumTailModulus: SumTailModulusValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.Span: SpanValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.SumValue: SumValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.SumTail: SumTailValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.WeightedSum: WeightedSumTailValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.AdjacentSum: AdjacentSumTailValues(); break;
                case zenleNo.SSL.Enums.EChoiceItemList_Group.AdjacentDifference: AdjacentDifferenceValues(); break;
                default: break;
            }
            // The returned object is the argument itself, which now holds AllLottNumb and the
            // transformed values.
            return ((zenleNo.Classs.CFormulaSearchData)searchData);
        }

        void FirstNumberValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, 10).Select(number => number.ToString()).ToList();
            // Only the first number of each draw is kept, so AnalyLottNumb must not be empty, or
            // First throws.
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.First().ToString() };
        }

        void NumberPositionValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, 10).Select(number => number.ToString()).ToList();
            // Every number of the draw becomes its own string, so [3,0,8] gives "3", "0", "8". The
            // next three methods build exactly the same result.
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(number => number.ToString()).ToList();
        }

        void FixedPositionValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, 10).Select(number => number.ToString()).ToList();
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(number => number.ToString()).ToList();
        }

        void UnfixedPositionValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, 10).Select(number => number.ToString()).ToList();
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(number => number.ToString()).ToList();
        }

        void CombinedNumberValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, 10).Select(number => number.ToString()).ToList();
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(number => number.ToString()).ToList();
        }

        void DirectSelectionValues()
        {
            lanleTor.ICpApi api = new lanleTor.CpApi();
            int positionCount = PublicExtendedFun.ToAnalyPosition(((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName).Count;
            // positionCount is how many positions the item names. Together with the game type
            // group from the application core, it decides the base number strings given to
            // GetLotteryNumberList.
            List<string[]> baseNumbers = PublicExtendedFun.GetBaseNumberString(((zalvaVia.AppCore)zalvaVia.App.AppCoreProject).GameTypeGroup, positionCount);
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = api.GetLotteryNumberList(false, false, baseNumbers).Select(numbers => string.Concat(numbers)).ToList();
            // Each draw becomes one string made by joining its numbers in order, so [1,2,3] gives
            // "123", the same shape as the joined candidates.
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                item.AnalyLottNumbTrans = new List<string> { string.Concat(item.AnalyLottNumb) };
        }

        void GroupSelectionValues()
        {
            lanleTor.ICpApi api = new lanleTor.CpApi();
            // This is built the same way as in DirectSelectionValues, except that the second
            // argument to GetLotteryNumberList is true.
            int positionCount = PublicExtendedFun.ToAnalyPosition(((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName).Count;
            List<string[]> baseNumbers = PublicExtendedFun.GetBaseNumberString(((zalvaVia.AppCore)zalvaVia.App.AppCoreProject).GameTypeGroup, positionCount);
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = api.GetLotteryNumberList(false, true, baseNumbers).Select(numbers => string.Concat(numbers)).ToList();
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb.RemoveAll(value => value.Distinct().Count() == 1);
            // The RemoveAll just above drops every candidate made of one repeated character, such
            // as "555". Each draw is then sorted ascending, so the order of its numbers no longer
            // matters.
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
            {
                // Sort works in place, so AnalyLottNumb stays sorted in the caller's data after
                // Calculate returns. [5,1,3] becomes [1,3,5] and is joined to "135".
                item.AnalyLottNumb.Sort();
                item.AnalyLottNumbTrans = new List<string> { string.Concat(item.AnalyLottNumb) };
            }
        }

        /// <summary>
        /// Picks one of three per-number classifications by which resource string the item name
        /// contains, checked in order. If none matches, neither AllLottNumb nor any
        /// AnalyLottNumbTrans is set.
        /// </summary>
        void NumberFormValues()
        {
            string value;
            string itemName = ((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName.ToString();
            lanleTor.ICpApi api = new lanleTor.CpApi();
            if (itemName.Contains(ResourceStrings.GetString(2572)))
            {
                string numb = ResourceStrings.GetString(2684);
                // groups holds one copy of the same resource string for each analysed position,
                // and GetValueGroup turns that list into the candidate values.
                var groups = Enumerable.Range(0, PublicExtendedFun.ToAnalyPosition(((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName).Count).Select(number => numb).ToList();
                ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = api.GetValueGroup(groups);
                foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                {
                    // Numbers below 5 map to one label and numbers of 5 or more to the other, and
                    // the labels are joined in draw order. These are the same two strings that
                    // BigSmallValues uses as its candidates.
                    value = string.Concat(item.AnalyLottNumb.Select(number => number < 5 ? ResourceStrings.GetString(1148) : ResourceStrings.GetString(1154)));
                    item.AnalyLottNumbTrans = new List<string> { value };
                }
            }
            else if (itemName.Contains(ResourceStrings.GetString(2588)))
            {
                string numb = ResourceStrings.GetString(1936);
                var groups = Enumerable.Range(0, PublicExtendedFun.ToAnalyPosition(((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName).Count).Select(number => numb).ToList();
                ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = api.GetValueGroup(groups);
                foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                {
                    // Odd numbers take label 1160 and even ones 1166, joined in draw order.
                    // OddEvenValues uses the same two labels.
                    value = string.Concat(item.AnalyLottNumb.Select(number => number % 2 != 0 ? ResourceStrings.GetString(1160) : ResourceStrings.GetString(1166)));
                    item.AnalyLottNumbTrans = new List<string> { value };
                }
            }
            else if (itemName.Contains(ResourceStrings.GetString(1944)))
            {
                string numb = ResourceStrings.GetString(1956);
                var groups = Enumerable.Range(0, PublicExtendedFun.ToAnalyPosition(((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName).Count).Select(number => numb).ToList();
                ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = api.GetValueGroup(groups);
                foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                {
                    // A number whose text is not found in resource string 1794 takes label 1172,
                    // otherwise 1178. Contains is a substring test, which for single digits
                    // amounts to a one-character test. PrimeCompositeValues uses the same rule.
                    value = string.Concat(item.AnalyLottNumb.Select(number => !ResourceStrings.GetString(1794).Contains(number.ToString()) ? ResourceStrings.GetString(1172) : ResourceStrings.GetString(1178)));
                    item.AnalyLottNumbTrans = new List<string> { value };
                }
            }
        }

        void AverageValues()
        {
            double average;
            int rounded;
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, TotalLott).Select(number => number.ToString()).ToList();
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
            {
                // Adding 0.0 makes this a floating-point division, so [1,2,4] gives 7/3 ≈ 2.33
                // instead of being truncated by integer division.
                average = item.AnalyLottNumb.Sum() / (item.AnalyLottNumb.Count + 0.0);
                // AwayFromZero rounds halves upward for these non-negative averages. [2,3]
                // averages 2.5 and becomes 3, where the default banker's rounding would give 2.
                rounded = (int)Math.Round(average, 0, MidpointRounding.AwayFromZero);
                item.AnalyLottNumbTrans = new List<string> { rounded.ToString() };
            }
        }

        void MaxMinValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, TotalLott).Select(number => number.ToString()).ToList();
            string itemName = ((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName.ToString();
            // Which of the two resource strings the item name contains decides between maximum and
            // minimum. With neither, only AllLottNumb is set. Max and Min throw on an empty draw.
            if (itemName.Contains(ResourceStrings.GetString(2928)))
            {
                foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                    item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.Max().ToString() };
            }
            else if (itemName.Contains(ResourceStrings.GetString(2942)))
            {
                foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                    item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.Min().ToString() };
            }
        }

        void BigSmallValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = new List<string> { ResourceStrings.GetString(1154), ResourceStrings.GetString(1148) };
            string itemName = ((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName.ToString();
            string value = string.Empty;
            // The candidates are the labels 1154 then 1148. The item name decides whether the ones
            // digit of the sum or the first number is classed.
            if (itemName.Contains(ResourceStrings.GetString(2988)))
            {
                foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                {
                    int sum = item.AnalyLottNumb.Sum();
                    // The last character of the sum's decimal text is its ones digit. A sum of 17
                    // gives "7", which is 5 or more and so maps to label 1154.
                    value = sum.ToString().Last().ToString();
                    value = int.Parse(value) >= 5 ? ResourceStrings.GetString(1154) : ResourceStrings.GetString(1148);
                    item.AnalyLottNumbTrans = new List<string> { value };
                }
            }
            else
            {
                foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                {
                    // Without that resource text in the name, only the first number is classed: 4
                    // gives label 1148 and 5 gives 1154.
                    value = item.AnalyLottNumb.First() >= 5 ? ResourceStrings.GetString(1154) : ResourceStrings.GetString(1148);
                    item.AnalyLottNumbTrans = new List<string> { value };
                }
            }
        }

        void OddEvenValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = new List<string> { ResourceStrings.GetString(1160), ResourceStrings.GetString(1166) };
            string itemName = ((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName.ToString();
            string value = string.Empty;
            // This uses the same split as BigSmallValues: the item name picks either the ones
            // digit of the sum or the first number.
            if (itemName.Contains(ResourceStrings.GetString(2988)))
            {
                foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                {
                    int sum = item.AnalyLottNumb.Sum();
                    value = sum.ToString().Last().ToString();
                    // A sum of 23 gives tail 3, which is odd, so label 1160. A sum of 20 gives 0,
                    // which is even, so label 1166.
                    value = int.Parse(value) % 2 == 0 ? ResourceStrings.GetString(1166) : ResourceStrings.GetString(1160);
                    item.AnalyLottNumbTrans = new List<string> { value };
                }
            }
            else
            {
                foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                {
                    value = item.AnalyLottNumb.First() % 2 == 0 ? ResourceStrings.GetString(1166) : ResourceStrings.GetString(1160);
                    item.AnalyLottNumbTrans = new List<string> { value };
                }
            }
        }

        void PrimeCompositeValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = new List<string> { ResourceStrings.GetString(1178), ResourceStrings.GetString(1172) };
            string itemName = ((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName.ToString();
            string value = string.Empty;
            if (itemName.Contains(ResourceStrings.GetString(2988)))
            {
                foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                {
                    int sum = item.AnalyLottNumb.Sum();
                    value = sum.ToString().Last().ToString();
                    // Whether the ones digit appears in resource string 1794 picks label 1178,
                    // otherwise 1172. A sum of 12 tests "2".
                    value = ResourceStrings.GetString(1794).Contains(value) ? ResourceStrings.GetString(1178) : ResourceStrings.GetString(1172);
                    item.AnalyLottNumbTrans = new List<string> { value };
                }
            }
            else
            {
                foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                {
                    // The other branch applies the same membership test to the first number's text
                    // instead of the sum's ones digit.
                    value = ResourceStrings.GetString(1794).Contains(item.AnalyLottNumb.First().ToString()) ? ResourceStrings.GetString(1178) : ResourceStrings.GetString(1172);
                    item.AnalyLottNumbTrans = new List<string> { value };
                }
            }
        }

        void ModulusThreeValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, TotalLott).Select(number => number.ToString()).ToList();
            // Only the first number is used, so 7 % 3 gives "1". The candidate list still spans 0
            // to TotalLott−1.
            int divisor = 3;
            string value = string.Empty;
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
            {
                int remainder = item.AnalyLottNumb.First() % divisor;
                value = remainder.ToString();
                item.AnalyLottNumbTrans = new List<string> { value };
            }
        }

        void FirstModulusValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, TotalLott).Select(number => number.ToString()).ToList();
            string itemName = ((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName.ToString();
            // int.MaxValue remains when neither resource string is in the item name. The remainder
            // then equals the first number itself for any non-negative value, so 7 stays "7".
            int divisor = int.MaxValue;
            // The first matching test wins, so a name containing both strings uses divisor 4.
            if (itemName.Contains(ResourceStrings.GetString(1184)))
                divisor = 4;
            else if (itemName.Contains(ResourceStrings.GetString(1196)))
                divisor = 5;
            string value = string.Empty;
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
            {
                int remainder = item.AnalyLottNumb.First() % divisor;
                value = remainder.ToString();
                item.AnalyLottNumbTrans = new List<string> { value };
            }
        }

        void SumTailModulusValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, TotalLott).Select(number => number.ToString()).ToList();
            string itemName = ((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName.ToString();
            int divisor = int.MaxValue;
            // The tests run in the order 3, 4, 5 and the first match wins. With none, int.MaxValue
            // leaves the ones digit unchanged.
            if (itemName.Contains(ResourceStrings.GetString(2824)))
                divisor = 3;
            else if (itemName.Contains(ResourceStrings.GetString(1184)))
                divisor = 4;
            else if (itemName.Contains(ResourceStrings.GetString(1196)))
                divisor = 5;
            string value = string.Empty;
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
            {
                int sum = item.AnalyLottNumb.Sum();
                char tail = sum.ToString().Last();
                // Only the ones digit of the sum is reduced. A sum of 17 gives tail 7, which
                // yields 1 for divisor 3, 3 for divisor 4 and 2 for divisor 5.
                int remainder = int.Parse(tail.ToString()) % divisor;
                value = remainder.ToString();
                item.AnalyLottNumbTrans = new List<string> { value };
            }
        }

        void SpanValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, TotalLott).Select(number => number.ToString()).ToList();
            int span = -1;
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
            {
                // The span is the largest number minus the smallest, so [2,9,5] gives 7. An empty
                // draw throws in Max.
                span = item.AnalyLottNumb.Max() - item.AnalyLottNumb.Min();
                item.AnalyLottNumbTrans = new List<string> { span.ToString() };
            }
        }

        void SumValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, TotalLott + 1).Select(number => number.ToString().PadLeft(2, '0')).ToList();
            // Sums are padded to two digits to match the candidates, which run from "00" up to
            // TotalLott inclusive, one more than the other range methods. A sum of 7 gives "07",
            // while 27 stays "27".
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.Sum().ToString().PadLeft(2, '0') };
        }

        void SumTailValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, TotalLott).Select(number => number.ToString()).ToList();
            string tail = string.Empty;
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
            {
                int sum = item.AnalyLottNumb.Sum();
                // The ones digit of the sum is kept, so 23 gives "3" and 0 gives "0".
                tail = sum.ToString().Last().ToString();
                item.AnalyLottNumbTrans = new List<string> { tail };
            }
        }

        void WeightedSumTailValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, TotalLott).Select(number => number.ToString()).ToList();
            string itemName = ((zenleNo.Classs.CFormulaSearchData)searchData).ChoiceItemName.ToString();
            string value;
            // The item name chooses between weights that rise from the first number and weights
            // that fall from it. In both cases only the ones digit of the weighted total is kept.
            if (itemName.Contains(ResourceStrings.GetString(2838)))
            {
                foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                {
                    int total = 0;
                    // The weight is the position plus one, so [1,2,3] gives 1·1 + 2·2 + 3·3 = 14,
                    // which becomes "4".
                    for (int index = 0; index < item.AnalyLottNumb.Count; index++)
                        total += item.AnalyLottNumb[index] * (index + 1);
                    value = total.ToString().Last().ToString();
                    item.AnalyLottNumbTrans = new List<string> { value };
                }
            }
            else
            {
                foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
                {
                    int total = 0;
                    int count = item.AnalyLottNumb.Count;
                    // The weight is the count minus the index, so the first number gets the
                    // largest weight. [1,2,3] gives 1·3 + 2·2 + 3·1 = 10, which becomes "0".
                    for (int index = 0; index < count; index++)
                        total += item.AnalyLottNumb[index] * (count + 1 - (index + 1));
                    value = total.ToString().Last().ToString();
                    item.AnalyLottNumbTrans = new List<string> { value };
                }
            }
        }

        void AdjacentSumTailValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, TotalLott).Select(number => number.ToString()).ToList();
            string value = string.Empty;
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
            {
                // Only the first three numbers are read, so each draw needs at least three or the
                // indexing throws. The middle number is counted twice.
                int firstSum = item.AnalyLottNumb[0] + item.AnalyLottNumb[1];
                int secondSum = item.AnalyLottNumb[1] + item.AnalyLottNumb[2];
                int total = firstSum + secondSum;
                // For example, [4,7,9] gives 11 + 16 = 27, which becomes "7".
                value = total.ToString().Last().ToString();
                item.AnalyLottNumbTrans = new List<string> { value };
            }
        }

        void AdjacentDifferenceValues()
        {
            ((zenleNo.Classs.CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, TotalLott).Select(number => number.ToString()).ToList();
            string value = string.Empty;
            foreach (var item in ((zenleNo.Classs.CFormulaSearchData)searchData).LottAnalyData)
            {
                // For single digits a and b, each difference is (a − b) mod 10: when a < b, 10 is
                // added to keep the result non-negative.
                int firstDifference = item.AnalyLottNumb[0] < item.AnalyLottNumb[1] ? item.AnalyLottNumb[0] + 10 - item.AnalyLottNumb[1] : item.AnalyLottNumb[0] - item.AnalyLottNumb[1];
                int secondDifference = item.AnalyLottNumb[1] < item.AnalyLottNumb[2] ? item.AnalyLottNumb[1] + 10 - item.AnalyLottNumb[2] : item.AnalyLottNumb[1] - item.AnalyLottNumb[2];
                // For example, [3,7,2]: 3 < 7 gives 3 + 10 − 7 = 6, 7 ≥ 2 gives 5, and |6 − 5|
                // gives "1". Each draw needs at least three numbers.
                value = Math.Abs(firstDifference - secondDifference).ToString();
                item.AnalyLottNumbTrans = new List<string> { value };
            }
        }
    }
}
