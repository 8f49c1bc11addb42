/*
 * Turns each drawing's numbers in a formula-search data object into the text tokens one analysis
 * option works on, and fills in the full list of tokens that option can produce. ApplyChoiceGroup
 * stores the object and its default maximum count in fields, then picks one Apply method by the
 * option group. Each Apply method writes searchData.AllLottNumb (all possible tokens) and, for
 * every CLottAnalyData entry, AnalyLottNumbTrans (that drawing's tokens), taken from its raw
 * AnalyLottNumb integers. The small static helpers at the end wrap casts and library calls that
 * the Apply methods use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using lanleTor;
using zenleNo;
using zenleNo.SportDataClasss;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.C11X5.Enums;
using Resources;

namespace LotteryFormulaAnalysis
{
    class FormulaSearchProcessor
    {
        /// <summary>
        /// Numeric positions of EChoiceItemList_Group that the switch in ApplyChoiceGroup matches
        /// on; each name here stands for the enum value cast from that integer, so the enum's order
        /// must keep these positions.
        /// </summary>
        private const EChoiceItemList_Group FirstNumberGroup = (EChoiceItemList_Group)0;
        private const EChoiceItemList_Group PaddedNumbersGroupA = (EChoiceItemList_Group)1;
        private const EChoiceItemList_Group PaddedNumbersGroupB = (EChoiceItemList_Group)2;
        private const EChoiceItemList_Group PaddedNumbersGroupC = (EChoiceItemList_Group)3;
        private const EChoiceItemList_Group ChosenPositionsGroup = (EChoiceItemList_Group)4;
        private const EChoiceItemList_Group SortedPositionsGroup = (EChoiceItemList_Group)5;
        private const EChoiceItemList_Group FirstBigSmallGroup = (EChoiceItemList_Group)6;
        private const EChoiceItemList_Group FirstOddEvenGroup = (EChoiceItemList_Group)7;
        private const EChoiceItemList_Group FirstPrimeGroup = (EChoiceItemList_Group)8;
        private const EChoiceItemList_Group FirstModThreeGroup = (EChoiceItemList_Group)9;
        private const EChoiceItemList_Group FirstModuloGroup = (EChoiceItemList_Group)10;
        private const EChoiceItemList_Group SumValueGroup = (EChoiceItemList_Group)11;
        private const EChoiceItemList_Group SumTailGroup = (EChoiceItemList_Group)12;
        private const EChoiceItemList_Group FirstLastCompareGroup = (EChoiceItemList_Group)13;
        private const EChoiceItemList_Group SumPropertyGroup = (EChoiceItemList_Group)14;

        /// <summary>
        /// EChoiceItemList values that ApplySumProperty compares against to pick which property of
        /// the sum it labels.
        /// </summary>
        private const EChoiceItemList SumBigSmallItem = (EChoiceItemList)18;
        private const EChoiceItemList SumOddEvenItem = (EChoiceItemList)19;
        private const EChoiceItemList SumTailBigSmallItem = (EChoiceItemList)20;

        /// <summary>
        /// EChoiceItemList values that GetSumStart maps to the lowest sum listed by ApplySumValue:
        /// 58–59 give 3, 60–62 give 6, 63–64 give 10, 65 gives 15.
        /// </summary>
        private const EChoiceItemList SumFromThreeItemA = (EChoiceItemList)58;
        private const EChoiceItemList SumFromThreeItemB = (EChoiceItemList)59;
        private const EChoiceItemList SumFromSixItemA = (EChoiceItemList)60;
        private const EChoiceItemList SumFromSixItemB = (EChoiceItemList)61;
        private const EChoiceItemList SumFromSixItemC = (EChoiceItemList)62;
        private const EChoiceItemList SumFromTenItemA = (EChoiceItemList)63;
        private const EChoiceItemList SumFromTenItemB = (EChoiceItemList)64;
        private const EChoiceItemList SumFromFifteenItem = (EChoiceItemList)65;

        /// <summary>
        /// Per-call state: both fields are overwritten at the start of each ApplyChoiceGroup call
        /// and read by the Apply methods it calls.
        /// </summary>
        private CFormulaSearchData searchData;
        private int maxCount;

        /// <summary>
        /// Mutates the passed object in place and returns that same instance. maxCount must be set
        /// before the switch, since the modulo, sum-value and sum-tail paths read it. A group value
        /// outside 0–14 matches no case, so the object comes back unchanged.
        /// </summary>
        internal CFormulaSearchData ApplyChoiceGroup(CFormulaSearchData a)
        {
            searchData = a;
            SFormulaTypeDefaultSetUp setUp = ToDefaultSetUp(GetChoiceItemName(searchData));
            maxCount = setUp.MaxCount;
            EChoiceItemList_Group group = (EChoiceItemList_Group)GetChoiceItemGroup(a);
            switch (group)
            {
                case FirstNumberGroup:
                    ApplyFirstNumber();
                    break;
                case PaddedNumbersGroupA:
                case PaddedNumbersGroupB:
                case PaddedNumbersGroupC:
                    ApplyPaddedNumbers();
                    break;
                case ChosenPositionsGroup:
                    ApplyChosenPositions();
                    break;
                case SortedPositionsGroup:
                    ApplySortedPositions();
                    break;
                case FirstBigSmallGroup:
                    ApplyFirstBigSmall();
                    break;
                case FirstOddEvenGroup:
                    ApplyFirstOddEven();
                    break;
                case FirstPrimeGroup:
                    ApplyFirstPrime();
                    break;
                case FirstModThreeGroup:
                    ApplyFirstModThree();
                    break;
                case FirstModuloGroup:
                    ApplyFirstModulo();
                    break;
                case SumValueGroup:
                    ApplySumValue();
                    break;
                case SumTailGroup:
                    ApplySumTail();
                    break;
                case FirstLastCompareGroup:
                    ApplyFirstLastCompare();
                    break;
                case SumPropertyGroup:
                    ApplySumProperty();
                    break;
            }
            return searchData;
        }

        /// <summary>
        /// All possible tokens are "01" through "11"; each drawing keeps only its first number,
        /// padded. First() throws if a drawing's AnalyLottNumb is empty.
        /// </summary>
        private void ApplyFirstNumber()
        {
            searchData.AllLottNumb = Enumerable.Range(1, 11).Select(n => PadNumber(n)).ToList();
            foreach (CLottAnalyData item in searchData.LottAnalyData)
            {
                item.AnalyLottNumbTrans = new List<string>
                {
                    PadNumber(item.AnalyLottNumb.First())
                };
            }
        }

        /// <summary>
        /// Shared by three groups: tokens "01".."11", and every number of each drawing is padded,
        /// so 3, 11 becomes "03", "11".
        /// </summary>
        private void ApplyPaddedNumbers()
        {
            searchData.AllLottNumb = Enumerable.Range(1, 11).Select(n => PadNumber(n)).ToList();
            foreach (CLottAnalyData item in searchData.LottAnalyData)
            {
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(n => PadNumber(n)).ToList();
            }
        }

        /// <summary>
        /// The position count is the length of the List&lt;int&gt; that ToAnalyPosition returns for
        /// the option; GetBaseNumberString builds base numbers for the current game type group from
        /// it, and each combination from GetLotteryNumberList is glued into one token with no
        /// separator.
        /// </summary>
        private void ApplyChosenPositions()
        {
            lanleTor.ICpApi api = new lanleTor.CpApi();
            int positionCount = CountList(PublicExtendedFun.ToAnalyPosition(GetChoiceItemName(searchData)));
            List<string[]> baseNumbers = PublicExtendedFun.GetBaseNumberString(GetGameTypeGroup(GetAppCoreProject()), positionCount);
            List<string[]> lotteryNumbers = api.GetLotteryNumberList(true, false, baseNumbers);
            searchData.AllLottNumb = lotteryNumbers.Select(n => (string)JoinStringArray(n)).ToList();
            foreach (CLottAnalyData item in searchData.LottAnalyData)
            {
                // Drawings are padded one number per token, while AllLottNumb holds joined
                // combinations.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(n => PadNumber(n)).ToList();
            }
        }

        /// <summary>
        /// Same as ApplyChosenPositions except that GetLotteryNumberList gets true as its second
        /// argument and each drawing's padded numbers are sorted before being stored.
        /// </summary>
        private void ApplySortedPositions()
        {
            lanleTor.ICpApi api = new lanleTor.CpApi();
            int positionCount = CountList(PublicExtendedFun.ToAnalyPosition(GetChoiceItemName(searchData)));
            List<string[]> baseNumbers = PublicExtendedFun.GetBaseNumberString(GetGameTypeGroup(GetAppCoreProject()), positionCount);
            List<string[]> lotteryNumbers = api.GetLotteryNumberList(true, true, baseNumbers);
            searchData.AllLottNumb = lotteryNumbers.Select(n => (string)JoinStringArray(n)).ToList();
            foreach (CLottAnalyData item in searchData.LottAnalyData)
            {
                List<string> numbers = item.AnalyLottNumb.Select(n => PadNumber(n)).ToList();
                // Padding to two digits makes string order follow numeric order for values under
                // 100, so 9, 10, 2 sorts to "02", "09", "10".
                SortStringList(numbers);
                item.AnalyLottNumbTrans = numbers;
            }
        }

        /// <summary>
        /// A first number of 5 or less gets resource text 1148, anything larger gets 1154;
        /// AlternatingLabels gives the list of possible tokens in the same two texts.
        /// </summary>
        private void ApplyFirstBigSmall()
        {
            searchData.AllLottNumb = AlternatingLabels(1148, 1154);
            foreach (CLottAnalyData item in searchData.LottAnalyData)
            {
                string text;
                if (item.AnalyLottNumb.First() <= 5)
                {
                    text = ResourceStrings.GetString(1148);
                }
                else
                {
                    text = ResourceStrings.GetString(1154);
                }
                item.AnalyLottNumbTrans = new List<string>
                {
                    text
                };
            }
        }

        /// <summary>
        /// Even first numbers get text 1166 and odd ones 1160, matching the even/odd index pattern
        /// of the label list built from the same IDs.
        /// </summary>
        private void ApplyFirstOddEven()
        {
            searchData.AllLottNumb = AlternatingLabels(1160, 1166);
            foreach (CLottAnalyData item in searchData.LottAnalyData)
            {
                string text;
                if (item.AnalyLottNumb.First() % 2 == 0)
                {
                    text = ResourceStrings.GetString(1166);
                }
                else
                {
                    text = ResourceStrings.GetString(1160);
                }
                item.AnalyLottNumbTrans = new List<string>
                {
                    text
                };
            }
        }

        /// <summary>
        /// One CpApi instance is created before the loop and reused for every primality check;
        /// IsPrimeNumber true selects text 1178, false selects 1172.
        /// </summary>
        private void ApplyFirstPrime()
        {
            searchData.AllLottNumb = AlternatingLabels(1172, 1178);
            lanleTor.ICpApi api = new lanleTor.CpApi();
            foreach (CLottAnalyData item in searchData.LottAnalyData)
            {
                string text;
                if (CheckPrime(api, item.AnalyLottNumb.First()))
                {
                    text = ResourceStrings.GetString(1178);
                }
                else
                {
                    text = ResourceStrings.GetString(1172);
                }
                item.AnalyLottNumbTrans = new List<string>
                {
                    text
                };
            }
        }

        /// <summary>
        /// Possible tokens are "0" up to maxCount - 1; each drawing's token is its first number mod
        /// 3, e.g. 8 gives "2".
        /// </summary>
        private void ApplyFirstModThree()
        {
            searchData.AllLottNumb = Enumerable.Range(0, maxCount).Select(n => n.ToString()).ToList();
            int divisor = 3;
            foreach (CLottAnalyData item in searchData.LottAnalyData)
            {
                int remainder = item.AnalyLottNumb.First() % divisor;
                item.AnalyLottNumbTrans = new List<string>
                {
                    remainder.ToString()
                };
            }
        }

        /// <summary>
        /// The divisor is picked by whether the option's enum name, as text, contains resource text
        /// 1184 (divisor 4) or else 1196 (divisor 5); the first check wins if both are present.
        /// </summary>
        private void ApplyFirstModulo()
        {
            searchData.AllLottNumb = Enumerable.Range(0, maxCount).Select(n => n.ToString()).ToList();
            string itemText = GetChoiceItemName(searchData).ToString();
            int divisor = int.MaxValue;
            if (ContainsText(itemText, ResourceStrings.GetString(1184)))
            {
                divisor = 4;
            }
            else if (ContainsText(itemText, ResourceStrings.GetString(1196)))
            {
                divisor = 5;
            }
            foreach (CLottAnalyData item in searchData.LottAnalyData)
            {
                // Example with divisor 4: a first number of 11 gives remainder 3, stored as "3".
                int remainder = item.AnalyLottNumb.First() % divisor;
                item.AnalyLottNumbTrans = new List<string>
                {
                    remainder.ToString()
                };
            }
        }

        /// <summary>
        /// Range yields maxCount + 1 values from start, and the Where keeps only those up to
        /// maxCount, so the list runs from start to maxCount. Example: start 6, maxCount 30 gives
        /// 6..36 filtered to "06".."30".
        /// </summary>
        private void ApplySumValue()
        {
            int start = GetSumStart(GetChoiceItemName(searchData));
            searchData.AllLottNumb = Enumerable.Range(start, maxCount + 1)
                .Where(n => n <= maxCount)
                .Select(n => PadNumber(n))
                .ToList();
            foreach (CLottAnalyData item in searchData.LottAnalyData)
            {
                // The token is the padded sum of all numbers in the drawing; a sum of 100 or more
                // stays three digits because PadLeft never truncates.
                item.AnalyLottNumbTrans = new List<string>
                {
                    PadNumber(item.AnalyLottNumb.Sum())
                };
            }
        }

        /// <summary>
        /// Items not in any of the four groups start at 0.
        /// </summary>
        private static int GetSumStart(Enum itemName)
        {
            if (itemName.Equals(SumFromThreeItemA) || itemName.Equals(SumFromThreeItemB))
            {
                return 3;
            }
            if (itemName.Equals(SumFromSixItemA) || itemName.Equals(SumFromSixItemB) || itemName.Equals(SumFromSixItemC))
            {
                return 6;
            }
            if (itemName.Equals(SumFromTenItemA) || itemName.Equals(SumFromTenItemB))
            {
                return 10;
            }
            if (itemName.Equals(SumFromFifteenItem))
            {
                return 15;
            }
            return 0;
        }

        /// <summary>
        /// Possible tokens are "0" up to maxCount - 1; each drawing's token is the last decimal
        /// digit of its sum.
        /// </summary>
        private void ApplySumTail()
        {
            searchData.AllLottNumb = Enumerable.Range(0, maxCount).Select(n => n.ToString()).ToList();
            foreach (CLottAnalyData item in searchData.LottAnalyData)
            {
                int sum = item.AnalyLottNumb.Sum();
                // The last char of the sum's text is turned back into a one-char string: sum 27
                // gives '7' and then "7".
                string text = (string)ConcatObject(sum.ToString().Last());
                item.AnalyLottNumbTrans = new List<string>
                {
                    text
                };
            }
        }

        /// <summary>
        /// The IDs are passed in the order (1136, 1130), so index 0 of the label list holds 1130
        /// and index 1 holds 1136.
        /// </summary>
        private void ApplyFirstLastCompare()
        {
            searchData.AllLottNumb = AlternatingLabels(1136, 1130);
            foreach (CLottAnalyData item in searchData.LottAnalyData)
            {
                string text;
                // Only a strictly greater first number gets 1130; equal first and last numbers
                // fall to 1136. Last() and First() both need a non-empty drawing.
                if (item.AnalyLottNumb.First() > item.AnalyLottNumb.Last())
                {
                    text = ResourceStrings.GetString(1130);
                }
                else
                {
                    text = ResourceStrings.GetString(1136);
                }
                item.AnalyLottNumbTrans = new List<string>
                {
                    text
                };
            }
        }

        /// <summary>
        /// Only three item names are handled; any other name leaves AllLottNumb and every
        /// AnalyLottNumbTrans as they were.
        /// </summary>
        private void ApplySumProperty()
        {
            Enum itemName = GetChoiceItemName(searchData);
            if (itemName.Equals(SumBigSmallItem))
            {
                searchData.AllLottNumb = AlternatingLabels(1148, 1154);
                foreach (CLottAnalyData item in searchData.LottAnalyData)
                {
                    string text;
                    // The sum splits at 29: a sum of 29 gets text 1148, a sum of 30 gets 1154.
                    if (item.AnalyLottNumb.Sum() <= 29)
                    {
                        text = ResourceStrings.GetString(1148);
                    }
                    else
                    {
                        text = ResourceStrings.GetString(1154);
                    }
                    item.AnalyLottNumbTrans = new List<string>
                    {
                        text
                    };
                }
            }
            else if (itemName.Equals(SumOddEvenItem))
            {
                searchData.AllLottNumb = AlternatingLabels(1160, 1166);
                foreach (CLottAnalyData item in searchData.LottAnalyData)
                {
                    string text;
                    // Labels come from the parity of the whole sum: sum 24 gives 1166, sum 25
                    // gives 1160.
                    if (item.AnalyLottNumb.Sum() % 2 == 0)
                    {
                        text = ResourceStrings.GetString(1166);
                    }
                    else
                    {
                        text = ResourceStrings.GetString(1160);
                    }
                    item.AnalyLottNumbTrans = new List<string>
                    {
                        text
                    };
                }
            }
            else if (itemName.Equals(SumTailBigSmallItem))
            {
                searchData.AllLottNumb = AlternatingLabels(1148, 1154);
                foreach (CLottAnalyData item in searchData.LottAnalyData)
                {
                    int sum = item.AnalyLottNumb.Sum();
                    // Only the last decimal digit of the sum matters: sum 34 has tail 4 and gets
                    // 1148, sum 35 has tail 5 and gets 1154.
                    char tail = sum.ToString().Last();
                    string text;
                    if (ParseInt(tail.ToString()) <= 4)
                    {
                        text = ResourceStrings.GetString(1148);
                    }
                    else
                    {
                        text = ResourceStrings.GetString(1154);
                    }
                    item.AnalyLottNumbTrans = new List<string>
                    {
                        text
                    };
                }
            }
        }

        /// <summary>
        /// Builds a fixed 100-entry list in which even indexes get evenTextId and odd indexes get
        /// oddTextId, starting with evenTextId at index 0. The resource lookup runs once for each
        /// entry.
        /// </summary>
        private static List<string> AlternatingLabels(int oddTextId, int evenTextId)
        {
            return Enumerable.Range(0, 100)
                .Select(n => n % 2 != 0 ? ResourceStrings.GetString(oddTextId) : ResourceStrings.GetString(evenTextId))
                .ToList();
        }

        /// <summary>
        /// Left-pads to at least two characters with '0': 7 becomes "07", 12 stays "12", 123 stays
        /// "123".
        /// </summary>
        private static string PadNumber(int number)
        {
            return (string)PadLeftString(number.ToString(), 2, '0');
        }

        /// <summary>
        /// The argument must be a CFormulaSearchData; any other type throws InvalidCastException.
        /// </summary>
        internal static Enum GetChoiceItemName(object a)
        {
            return ((CFormulaSearchData)a).ChoiceItemName;
        }

        /// <summary>
        /// Gives the option's default setup, of which only MaxCount is used here.
        /// </summary>
        internal static SFormulaTypeDefaultSetUp ToDefaultSetUp(Enum a)
        {
            return PublicExtendedFun.ToPlanFormulaDefaultSetUp(a);
        }

        internal static Enum GetChoiceItemGroup(object a)
        {
            return ((CFormulaSearchData)a).ChoiceItemGroup;
        }

        /// <summary>
        /// The argument must be a string; PadLeft only adds characters up to the given width and
        /// never shortens.
        /// </summary>
        internal static object PadLeftString(object a, int i, char o)
        {
            return ((string)a).PadLeft(i, o);
        }

        /// <summary>
        /// int.Parse throws on text that is not a whole number; here it only receives one digit of
        /// a sum.
        /// </summary>
        internal static int ParseInt(object a)
        {
            return int.Parse((string)a);
        }

        /// <summary>
        /// Works only when ToAnalyPosition's result is a List&lt;int&gt;; any other type makes the
        /// cast throw.
        /// </summary>
        internal static int CountList(object a)
        {
            return ((List<int>)a).Count;
        }

        /// <summary>
        /// Reads the shared application object, which GetGameTypeGroup then casts to AppCore.
        /// </summary>
        internal static object GetAppCoreProject()
        {
            return zalvaVia.App.AppCoreProject;
        }

        internal static zenleNo.Enums.EGameTypeGroup GetGameTypeGroup(object a)
        {
            return ((zalvaVia.AppCore)a).GameTypeGroup;
        }

        /// <summary>
        /// Sorts the list in place with the default string comparer; the caller keeps using the
        /// same list object.
        /// </summary>
        internal static void SortStringList(object a)
        {
            ((List<string>)a).Sort();
        }

        /// <summary>
        /// The first argument must be an ICpApi, which does the actual primality test.
        /// </summary>
        internal static bool CheckPrime(object a, int i)
        {
            return ((lanleTor.ICpApi)a).IsPrimeNumber(i);
        }

        internal static bool ContainsText(object a, object i)
        {
            // Uses string.Contains with ordinal, case-sensitive matching.
            return ((string)a).Contains((string)i);
        }

        /// <summary>
        /// Passing a char gives a one-character string; the result is returned as object and cast
        /// by the caller.
        /// </summary>
        internal static object ConcatObject(object a)
        {
            return string.Concat(a);
        }

        /// <summary>
        /// Joins the array elements with no separator, so {"01", "05"} becomes "0105".
        /// </summary>
        internal static object JoinStringArray(object a)
        {
            return string.Concat((string[])a);
        }
    }
}
