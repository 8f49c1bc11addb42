/*
 * Marks candidate numbers whose digit properties agree with the most recent forecast of a plan
 * item, by setting entries of a shared int array to 1. AnalyzeByGroup reads the item's group and
 * calls one marking method. Most marking methods read the ForecastValue list of the last
 * NowFormulaData entry and walk the flag array, treating each index as a number padded with
 * leading zeros to the width given by ToAnalyPosition. Each derives a value from those digits,
 * such as a sum, span, average or pattern, and marks the index when the forecast list contains
 * that value as text. Entries are only ever set to 1 here, so unmarked entries keep whatever they
 * held before.
 */
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.SSL.Enums;
using Resources;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NumberPlanAnalysis
{
    class NumberPlanAnalyzer
    {
        /// <summary>
        /// Holds the plan item; each method casts it to PlanItem before reading its group, name or
        /// forecast data.
        /// </summary>
        object planItem;
        /// <summary>
        /// Holds the int[] of marks that every marking method writes into, indexed by candidate
        /// number, except after MarkLotteryCombinations, which indexes it by position in a
        /// generated combination list.
        /// </summary>
        object numberFlags;

        /// <summary>
        /// Picks the marking rule from the plan item's group and runs it against numberFlags and
        /// the latest forecast.
        /// </summary>
        private void AnalyzeByGroup()
        {
            // The group name is cast straight to the enum, so it must hold one of
            // EChoiceItemList_Group's underlying values.
            switch ((EChoiceItemList_Group)((PlanItem)planItem).ChoiceItemGroupName)
            {
                case EChoiceItemList_Group.直选:
                    MarkForecastNumbers();
                    break;

                case EChoiceItemList_Group.胆拖:
                    MarkContainingAnyDigit();
                    break;

                case EChoiceItemList_Group.组选:
                    MarkStarDigitsInSet();
                    break;

                case EChoiceItemList_Group.包号:
                    MarkAllDigitsInSet();
                    break;

                case EChoiceItemList_Group.同位号码:
                    MarkPositionDigits();
                    break;

                case EChoiceItemList_Group.指定号码:
                    MarkExactNumbers();
                    break;

                // Unlike the other cases, this one replaces numberFlags with a new array, so any
                // reference to the previous array no longer sees the marks.
                case EChoiceItemList_Group.组合号码:
                    MarkLotteryCombinations();
                    break;

                case EChoiceItemList_Group.形态数:
                    MarkDigitPatterns();
                    break;

                case EChoiceItemList_Group.均值:
                    MarkAverage();
                    break;

                case EChoiceItemList_Group.最小值:
                    MarkMinimum();
                    break;

                case EChoiceItemList_Group.大小:
                    MarkBigSmall();
                    break;

                case EChoiceItemList_Group.奇数偶数:
                    MarkOddEven();
                    break;

                case EChoiceItemList_Group.质合号码:
                    MarkPrimeComposite();
                    break;

                case EChoiceItemList_Group.路数:
                    MarkFirstDigitModThree();
                    break;

                case EChoiceItemList_Group.除余:
                    MarkFirstDigitRemainder();
                    break;

                case EChoiceItemList_Group.和尾除余:
                    MarkSumTailRemainder();
                    break;

                case EChoiceItemList_Group.跨度:
                    MarkSpan();
                    break;

                case EChoiceItemList_Group.和值:
                    MarkSum();
                    break;

                case EChoiceItemList_Group.和尾:
                    MarkSumTail();
                    break;

                case EChoiceItemList_Group.加权和尾:
                    MarkWeightedSumTail();
                    break;

                case EChoiceItemList_Group.邻位和尾:
                    MarkAdjacentSumTail();
                    break;

                case EChoiceItemList_Group.邻位差值:
                    MarkAdjacentDifference();
                    break;

                // Any other group leaves numberFlags unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Treats each forecast entry as the index itself rather than as a pattern, e.g. entries
        /// "12" and "305" mark flags[12] and flags[305]. A padded entry such as "007" parses to 7.
        /// </summary>
        private void MarkForecastNumbers()
        {
            // Last() needs at least one NowFormulaData entry and throws InvalidOperationException
            // on an empty sequence.
            List<string> forecastValue = ((PlanItem)planItem).NowFormulaData.Last().ForecastValue;
            int[] numbers = forecastValue.Select(s => int.Parse(s)).ToArray();
            for (int i = 0; i < numbers.Count(); i++)
            {
                ((int[])numberFlags)[numbers[i]] = 1;
            }
        }

        /// <summary>
        /// Marks every number with at least one digit in the forecast set, each forecast entry
        /// parsed as one digit. With width 3 and forecast {"3","8"}, 138 is marked through its 3
        /// and 8, while 042 is not.
        /// </summary>
        private void MarkContainingAnyDigit()
        {
            PlanItem item = (PlanItem)planItem;
            int[] forecastNumbers = item.NowFormulaData.Last().ForecastValue.Select(s => int.Parse(s)).ToArray();
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                // Padding makes 7 read as 0,0,7 at width 3, so a forecast containing 0 also marks
                // low numbers.
                int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                int count = digits.Count(d => forecastNumbers.Contains(d));
                if (count >= 1)
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Marks numbers with at least the required count of digits in the forecast set, whatever
        /// their order. The count comes from the item name rather than from ToAnalyPosition.
        /// </summary>
        private void MarkStarDigitsInSet()
        {
            PlanItem item = (PlanItem)planItem;
            // The first resource text found in the name wins, so the checks must stay in this
            // order when they overlap.
            int length = int.MaxValue;
            if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(1734)))
            {
                length = 2;
            }
            else if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(2958)))
            {
                length = 3;
            }
            else if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(2974)))
            {
                length = 4;
            }
            List<string> forecastValue = item.NowFormulaData.Last().ForecastValue;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                string[] digits = i.ToString().PadLeft(length, '0').Select(c => c.ToString()).ToArray();
                int count = digits.Where(d => forecastValue.Contains(d)).Count();
                // With length 2 and forecast {"1","5"}, 15, 51 and 11 each reach count 2 and are
                // marked, while 16 reaches only 1.
                if (count >= length)
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Marks numbers whose digits, counted one by one, number exactly the position count among
        /// the forecast digits. With width 3 and forecast {"1","2","5"}, 125 and 111 are marked but
        /// 126 is not.
        /// </summary>
        private void MarkAllDigitsInSet()
        {
            PlanItem item = (PlanItem)planItem;
            List<string> forecastValue = item.NowFormulaData.Last().ForecastValue;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                char[] digits = i.ToString().PadLeft(length, '0').ToArray();
                int count = digits.Count(c => forecastValue.Contains(c.ToString()));
                if (count == length)
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Matches position by position: forecastValue[j] holds the digits allowed at position j,
        /// so the list needs at least as many entries as the padded number has digits.
        /// </summary>
        private void MarkPositionDigits()
        {
            PlanItem item = (PlanItem)planItem;
            List<string> forecastValue = item.NowFormulaData.Last().ForecastValue;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                char[] digits = i.ToString().PadLeft(length, '0').ToArray();
                int matched = 0;
                for (int j = 0; j < digits.Length; j++)
                {
                    // string.Contains(char) checks one digit against that position's allowed set.
                    // With forecast ["13","0","789"], 107 passes all three positions while 117
                    // fails the middle one.
                    if (forecastValue[j].Contains(digits[j]))
                    {
                        matched++;
                    }
                }
                if (matched == length)
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Matches whole numbers as zero-padded text, so at width 3 the entry "007" marks index 7
        /// but an entry "7" matches nothing.
        /// </summary>
        private void MarkExactNumbers()
        {
            PlanItem item = (PlanItem)planItem;
            List<string> forecastValue = item.NowFormulaData.Last().ForecastValue;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                string number = i.ToString().PadLeft(length, '0');
                if (forecastValue.Contains(number))
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Marks generated combinations rather than numeric indexes. A combination is marked when
        /// its joined text appears among the forecast entries.
        /// </summary>
        private void MarkLotteryCombinations()
        {
            PlanItem item = (PlanItem)planItem;
            lanleTor.ICpApi cpApi = new lanleTor.CpApi();
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            // The base digits depend on the application's game type group and the position count;
            // CpApi turns them into the candidate list.
            List<string[]> baseNumbers = PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, length);
            // Each combination arrives as a string array and is joined without separators, e.g.
            // {"1","2","3"} becomes "123", to compare with forecast entries.
            List<string> numbers = cpApi.GetLotteryNumberList(false, true, baseNumbers).Select(n => string.Concat(n)).ToList();
            // The array must be replaced before flags is taken from it, so indexes line up with
            // the generated list rather than with the caller's array.
            numberFlags = new int[numbers.Count];
            List<string> forecastValue = item.NowFormulaData.Last().ForecastValue;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < numbers.Count; i++)
            {
                if (forecastValue.Contains(numbers[i]))
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Builds a pattern string with one label per digit and marks numbers whose pattern is a
        /// forecast entry. Which of the three labelings applies depends on resource texts in the
        /// item name; if none is found, nothing is marked.
        /// </summary>
        private void MarkDigitPatterns()
        {
            PlanItem item = (PlanItem)planItem;
            string pattern = string.Empty;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            int[] flags = (int[])numberFlags;
            if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(2572)))
            {
                for (int i = 0; i < flags.Length; i++)
                {
                    int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                    // Digits below 5 get one label and 5 to 9 the other, concatenated in digit
                    // order. For 274 this gives the low label, then the high label, then the low
                    // label again.
                    pattern = string.Concat(digits.Select(d => d < 5 ? ResourceStrings.GetString(1148) : ResourceStrings.GetString(1154)));
                    if (item.NowFormulaData.Last().ForecastValue.Contains(pattern))
                    {
                        flags[i] = 1;
                    }
                }
            }
            else if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(2588)))
            {
                for (int i = 0; i < flags.Length; i++)
                {
                    int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                    // Odd digits get label 1160 and even digits label 1166, so 274 yields the
                    // pattern even, odd, even.
                    pattern = string.Concat(digits.Select(d => d % 2 != 0 ? ResourceStrings.GetString(1160) : ResourceStrings.GetString(1166)));
                    if (item.NowFormulaData.Last().ForecastValue.Contains(pattern))
                    {
                        flags[i] = 1;
                    }
                }
            }
            else if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(1944)))
            {
                for (int i = 0; i < flags.Length; i++)
                {
                    int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                    // A digit whose text occurs in resource string 1794 gets label 1178 and any
                    // other digit gets 1172.
                    pattern = string.Concat(digits.Select(d => ResourceStrings.GetString(1794).Contains(d.ToString()) ? ResourceStrings.GetString(1178) : ResourceStrings.GetString(1172)));
                    if (item.NowFormulaData.Last().ForecastValue.Contains(pattern))
                    {
                        flags[i] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Marks numbers whose rounded digit mean is in the forecast.
        /// </summary>
        private void MarkAverage()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                double average = digits.Sum() / (double)digits.Length;
                // AwayFromZero sends halves up: 23 averages 2.5 and becomes 3, where default
                // banker's rounding would give 2. 124 averages 2.33 and becomes 2.
                int rounded = (int)Math.Round(average, 0, MidpointRounding.AwayFromZero);
                if (item.NowFormulaData.Last().ForecastValue.Contains(rounded.ToString()))
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Marks numbers whose smallest digit, as text, is a forecast entry. For 305 the value is
        /// "0".
        /// </summary>
        private void MarkMinimum()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            string value = string.Empty;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                int minimum = digits.Min();
                value = minimum.ToString();
                if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Compares one big/small label against the forecast: digits 5 to 9 get label 1154 and 0 to
        /// 4 get label 1148. The name decides which digit is labelled.
        /// </summary>
        private void MarkBigSmall()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            string value = string.Empty;
            int[] flags = (int[])numberFlags;
            // When the name contains resource text 2988, the last digit of the digit sum is
            // labelled; otherwise the first digit is.
            if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(2988)))
            {
                for (int i = 0; i < flags.Length; i++)
                {
                    int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                    int sum = digits.Sum();
                    // The tail is the last character of the sum, so 389 sums to 20, has tail 0 and
                    // gets label 1148.
                    value = sum.ToString().Last().ToString();
                    value = int.Parse(value) >= 5 ? ResourceStrings.GetString(1154) : ResourceStrings.GetString(1148);
                    if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                    {
                        flags[i] = 1;
                    }
                }
            }
            else
            {
                for (int i = 0; i < flags.Length; i++)
                {
                    int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                    // Only the leading digit counts here, so 389 gets label 1148 from its 3.
                    value = digits.First() >= 5 ? ResourceStrings.GetString(1154) : ResourceStrings.GetString(1148);
                    if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                    {
                        flags[i] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Same structure as MarkBigSmall, but labels parity: even gets label 1166 and odd gets
        /// label 1160, taken from the sum tail or the first digit.
        /// </summary>
        private void MarkOddEven()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            string value = string.Empty;
            int[] flags = (int[])numberFlags;
            if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(2988)))
            {
                for (int i = 0; i < flags.Length; i++)
                {
                    int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                    int sum = digits.Sum();
                    value = sum.ToString().Last().ToString();
                    // 389 sums to 20, tail 0 is even, so the even label is compared.
                    value = int.Parse(value) % 2 == 0 ? ResourceStrings.GetString(1166) : ResourceStrings.GetString(1160);
                    if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                    {
                        flags[i] = 1;
                    }
                }
            }
            else
            {
                for (int i = 0; i < flags.Length; i++)
                {
                    int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                    value = digits.First() % 2 == 0 ? ResourceStrings.GetString(1166) : ResourceStrings.GetString(1160);
                    if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                    {
                        flags[i] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Same structure again, labelling a digit with 1178 if its text occurs in resource string
        /// 1794, else with 1172.
        /// </summary>
        private void MarkPrimeComposite()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            string value = string.Empty;
            int[] flags = (int[])numberFlags;
            if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(2988)))
            {
                for (int i = 0; i < flags.Length; i++)
                {
                    int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                    int sum = digits.Sum();
                    value = sum.ToString().Last().ToString();
                    // The tail is a single character, so the substring check against the resource
                    // string tests that one digit.
                    value = ResourceStrings.GetString(1794).Contains(value) ? ResourceStrings.GetString(1178) : ResourceStrings.GetString(1172);
                    if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                    {
                        flags[i] = 1;
                    }
                }
            }
            else
            {
                for (int i = 0; i < flags.Length; i++)
                {
                    int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                    value = ResourceStrings.GetString(1794).Contains(digits.First().ToString()) ? ResourceStrings.GetString(1178) : ResourceStrings.GetString(1172);
                    if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                    {
                        flags[i] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Marks numbers by the first digit modulo 3, giving "0", "1" or "2". For 742 the value is
        /// 7 % 3 = "1".
        /// </summary>
        private void MarkFirstDigitModThree()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            int divisor = 3;
            string value = string.Empty;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                int remainder = digits.First() % divisor;
                value = remainder.ToString();
                if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Marks numbers by the first digit modulo 4 or 5, the divisor chosen by resource text in
        /// the item name.
        /// </summary>
        private void MarkFirstDigitRemainder()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            // If neither text appears, the divisor stays int.MaxValue, so the remainder equals the
            // first digit itself.
            int divisor = int.MaxValue;
            if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(1184)))
            {
                divisor = 4;
            }
            else if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(1196)))
            {
                divisor = 5;
            }
            string value = string.Empty;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                int remainder = digits.First() % divisor;
                value = remainder.ToString();
                if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Marks numbers by the last digit of their digit sum, taken modulo a divisor chosen from
        /// the item name.
        /// </summary>
        private void MarkSumTailRemainder()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            int divisor = int.MaxValue;
            // Checked in order 3, 4, 5, and the first match wins. With no match the divisor stays
            // int.MaxValue and the tail is used unchanged.
            if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(2824)))
            {
                divisor = 3;
            }
            else if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(1184)))
            {
                divisor = 4;
            }
            else if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(1196)))
            {
                divisor = 5;
            }
            string value = string.Empty;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                int sum = digits.Sum();
                string tail = sum.ToString().Last().ToString();
                // For 368 the sum is 17 and the tail is 7, giving 1 with divisor 3, 3 with 4 and 2
                // with 5.
                int remainder = int.Parse(tail) % divisor;
                value = remainder.ToString();
                if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Marks numbers by span, the largest digit minus the smallest. 193 gives 9 - 1 = 8 and 555
        /// gives 0.
        /// </summary>
        private void MarkSpan()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                int span = digits.Max() - digits.Min();
                if (item.NowFormulaData.Last().ForecastValue.Contains(span.ToString()))
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Marks numbers by digit sum as text.
        /// </summary>
        private void MarkSum()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            string value = string.Empty;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                int sum = digits.Sum();
                // Sums under 10 are padded to two characters, so 012 sums to 3 and matches only a
                // forecast entry "03", not "3".
                value = sum.ToString().PadLeft(2, '0');
                if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Marks numbers by the last digit of the digit sum, so 389 (sum 20) matches "0".
        /// </summary>
        private void MarkSumTail()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            string value = string.Empty;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                int sum = digits.Sum();
                value = sum.ToString().Last().ToString();
                if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Weights each digit by its position and marks on the last digit of the weighted total.
        /// The name decides whether weights rise or fall from left to right.
        /// </summary>
        private void MarkWeightedSumTail()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            string value = string.Empty;
            int[] flags = (int[])numberFlags;
            if (item.ChoiceItemName.ToString().Contains(ResourceStrings.GetString(2838)))
            {
                for (int i = 0; i < flags.Length; i++)
                {
                    int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                    int total = 0;
                    for (int j = 0; j < digits.Length; j++)
                    {
                        // Weights run 1, 2, 3 from the left: 352 gives 3*1 + 5*2 + 2*3 = 19, tail
                        // "9".
                        total += digits[j] * (j + 1);
                    }
                    value = total.ToString().Last().ToString();
                    if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                    {
                        flags[i] = 1;
                    }
                }
            }
            else
            {
                for (int i = 0; i < flags.Length; i++)
                {
                    int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                    int total = 0;
                    for (int j = 0; j < digits.Length; j++)
                    {
                        // Weights run n down to 1: for 352 that is 3*3 + 5*2 + 2*1 = 21, tail "1".
                        total += digits[j] * (digits.Length + 1 - (j + 1));
                    }
                    value = total.ToString().Last().ToString();
                    if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                    {
                        flags[i] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the two neighbouring pair sums, which equals d0 + 2*d1 + d2, and marks on the last
        /// digit. Only the first three digits are read, so the padded number needs at least three.
        /// </summary>
        private void MarkAdjacentSumTail()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            string value = string.Empty;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                int firstSum = digits[0] + digits[1];
                int secondSum = digits[1] + digits[2];
                // For 352 the pairs give 8 and 7, total 15, tail "5".
                int total = firstSum + secondSum;
                value = total.ToString().Last().ToString();
                if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Marks numbers by how much the two neighbouring differences differ. Each difference wraps
        /// modulo 10 so it stays in 0 to 9, and the result is their absolute gap, also 0 to 9.
        /// </summary>
        private void MarkAdjacentDifference()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            string value = string.Empty;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                // A smaller left digit borrows 10: for 352, 3 < 5 gives 3 + 10 - 5 = 8, and 5 >= 2
                // gives 3.
                int firstDifference = digits[0] < digits[1] ? digits[0] + 10 - digits[1] : digits[0] - digits[1];
                int secondDifference = digits[1] < digits[2] ? digits[1] + 10 - digits[2] : digits[1] - digits[2];
                // |8 - 3| = 5, so 352 matches forecast entry "5".
                int difference = Math.Abs(firstDifference - secondDifference);
                value = difference.ToString();
                if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                {
                    flags[i] = 1;
                }
            }
        }

        /// <summary>
        /// Labels a number by comparing its first two digits and marks it when that label is a
        /// forecast entry.
        /// </summary>
        private void MarkFirstSecondComparison()
        {
            PlanItem item = (PlanItem)planItem;
            int length = PublicExtendedFun.ToAnalyPosition(item.ChoiceItemName).Count;
            string value = string.Empty;
            int[] flags = (int[])numberFlags;
            for (int i = 0; i < flags.Length; i++)
            {
                int[] digits = i.ToString().PadLeft(length, '0').Select(c => int.Parse(c.ToString())).ToArray();
                // Greater gets label 1130, smaller gets 1136 and equal gets 1142, so 52, 25 and 55
                // each take a different label.
                if (digits[0] > digits[1])
                {
                    value = ResourceStrings.GetString(1130);
                }
                else if (digits[0] < digits[1])
                {
                    value = ResourceStrings.GetString(1136);
                }
                else
                {
                    value = ResourceStrings.GetString(1142);
                }
                if (item.NowFormulaData.Last().ForecastValue.Contains(value))
                {
                    flags[i] = 1;
                }
            }
        }
    }
}
