/*
 * Converts the draw numbers of a formula search request into the string values the search
 * compares. RunFormulaSearch stores the request and the configured maximum count in two fields,
 * then picks one Apply method by the request's choice group. Each Apply method fills AllLottNumb
 * with the candidate values for that choice. It then rewrites every record in LottAnalyData so
 * AnalyLottNumbTrans holds that record's numbers in the same form: zero-padded digits, sums,
 * remainders or resource-string labels. The request is changed in place and the same instance is
 * returned. The static helpers at the end wrap the casts and string calls the Apply methods use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.PK10.Enums;
using lanleTor;
using Resources;

namespace LotteryFormulaSearch
{
    internal class FormulaSearchRunner
    {
        /// <summary>
        /// State shared by one run. RunFormulaSearch is the only place that sets these fields. The
        /// Apply methods read them, so they must only run after it has set both.
        /// </summary>
        private object searchData; private int maxCount;

        /// <summary>
        /// Sets the shared fields, then dispatches on the choice group. A group with no case leaves
        /// the request untouched, but it is still returned. maxCount is looked up before the switch
        /// for every group, even groups whose Apply method never reads it.
        /// </summary>
        internal CFormulaSearchData RunFormulaSearch(CFormulaSearchData a)
        {
            searchData = a;
            // The default setup is looked up by the choice item name. Its MaxCount bounds the sum
            // ranges and sets the length of the remainder and sum-tail candidate lists.
            maxCount = GetDefaultSetUp(GetChoiceItemName(searchData)).MaxCount;
            switch ((EChoiceItemList_Group)GetChoiceItemGroup(a))
            {
                case EChoiceItemList_Group.ChkGroup_ColumnNumb:
                    {
                        ApplyFirstNumber();
                        break;
                    }
                case EChoiceItemList_Group.ChkGroup_ColumnBigOrSmall:
                    {
                        ApplyFirstBigOrSmall();
                        break;
                    }
                case EChoiceItemList_Group.ChkGroup_ColumnOddOrEven:
                    {
                        ApplyFirstOddOrEven();
                        break;
                    }
                case EChoiceItemList_Group.ChkGroup_ColumnCompositePrime:
                    {
                        ApplyFirstPrimeOrComposite();
                        break;
                    }
                case EChoiceItemList_Group.ChkGroup_ColumnDragonTiger:
                    {
                        ApplyFirstVersusLast();
                        break;
                    }
                case EChoiceItemList_Group.ChkGroup_AllLottSum:
                    {
                        ApplySumAnalysis();
                        break;
                    }
                // These four groups share one transform: each number is zero-padded to two digits.
                case EChoiceItemList_Group.ChkGroup_ColumnDistance:
                case EChoiceItemList_Group.ChkGroup_AllLottDistance:
                case EChoiceItemList_Group.ChkGroup_ColumnSpeace:
                case EChoiceItemList_Group.ChkGroup_ColumnMin:
                    {
                        ApplyPositionNumbers();
                        break;
                    }
                // These seven groups also use the plain per-number padding transform, against the
                // candidates 01 to 10.
                case EChoiceItemList_Group.ChkGroup_ColumnAnumeration:
                case EChoiceItemList_Group.ChkGroup_ColumnFirstTail:
                case EChoiceItemList_Group.ChkGroup_AllLottFields:
                case EChoiceItemList_Group.ChkGroup_OddOrEven:
                case EChoiceItemList_Group.ChkGroup_ColumnNumb_or_Sum_Tail:
                case EChoiceItemList_Group.ChkGroup_ColumnCompositePrimeOdd:
                case EChoiceItemList_Group.ChkGroup_AllLottSumOddOrEven:
                    {
                        ApplyColumnNumbers();
                        break;
                    }
                case EChoiceItemList_Group.ChkGroup_ColumnCombination:
                    {
                        ApplyLotteryNumberList();
                        break;
                    }
                case EChoiceItemList_Group.ChkGroup_AllLottSumBigOrSmall1019:
                    {
                        ApplyDistanceNumbers();
                        break;
                    }
                case EChoiceItemList_Group.ChkGroup_AllLottShape:
                    {
                        ApplyNumberPattern();
                        break;
                    }
                case EChoiceItemList_Group.ChkGroup_ColumnRemainder3:
                    {
                        ApplyFirstRemainderOfThree();
                        break;
                    }
                case EChoiceItemList_Group.ChkGroup_ColumnRemainder:
                    {
                        ApplyFirstRemainder();
                        break;
                    }
                case EChoiceItemList_Group.ChkGroup_AllLottSumBigOrSmall:
                    {
                        ApplySumRange();
                        break;
                    }
                case EChoiceItemList_Group.ChkGroup_AllLottSumTails:
                    {
                        ApplySumTail();
                        break;
                    }
            }

            return (CFormulaSearchData)searchData;
        }

        private void ApplyFirstNumber()
        {
            var data = (CFormulaSearchData)searchData;
            // The candidates are "01" through "10". Only the first number of each record is kept,
            // so a record starting with 7 becomes ["07"].
            data.AllLottNumb = Enumerable.Range(1, 10).Select(a => (string)PadLeftString(a.ToString(), 2, '0')).ToList();
            foreach (var i in data.LottAnalyData)
            {
                i.AnalyLottNumbTrans = new List<String>() {
                    (string)PadLeftString(i.AnalyLottNumb.First().ToString(), 2, '0')
                };
            }
        }

        private void ApplyColumnNumbers()
        {
            var data = (CFormulaSearchData)searchData;
            data.AllLottNumb = Enumerable.Range(1, 10).Select(a => (string)PadLeftString(a.ToString(), 2, '0')).ToList();
            foreach (var i in data.LottAnalyData)
            {
                // Every number is padded and the original order is kept, so [3, 10] becomes ["03",
                // "10"].
                i.AnalyLottNumbTrans = i.AnalyLottNumb.Select(a => (string)PadLeftString(a.ToString(), 2, '0')).ToList();
            }
        }

        private void ApplySumAnalysis()
        {
            var data = (CFormulaSearchData)searchData;
            string itemName = GetChoiceItemName(searchData).ToString();
            // Each branch tests whether the item name contains a resource string, in order, and
            // the first match wins. If no branch matches, the request is left unchanged.
            if (StringContains(itemName, ResourceStrings.GetString(2654)))
            {
                // The range is started at 3 and filtered to values no greater than maxCount,
                // giving 3..maxCount. With maxCount 27 that is "03" to "27", 25 entries.
                data.AllLottNumb = Enumerable.Range(3, maxCount + 1).Where(a => a <= maxCount).Select(a => (string)PadLeftString(a.ToString(), 2, '0')).ToList();
                foreach (var i in data.LottAnalyData)
                {
                    i.AnalyLottNumbTrans = new List<String>() { (string)PadLeftString(i.AnalyLottNumb.Sum().ToString(), 2, '0') };
                }
            }
            else if (StringContains(itemName, ResourceStrings.GetString(2572)))
            {
                data.AllLottNumb = new List<String>() {
                    ResourceStrings.GetString(1154),
                    ResourceStrings.GetString(1148),
                };
                foreach (var i in data.LottAnalyData)
                {
                    // A sum of 12 or more maps to label 1154, and anything lower maps to 1148. For
                    // example, 5+8 = 13 gives 1154.
                    i.AnalyLottNumbTrans = new List<String>() {
                        i.AnalyLottNumb.Sum() >= 12 ? ResourceStrings.GetString(1154) : ResourceStrings.GetString(1148)
                    };
                }
            }
            else if (StringContains(itemName, ResourceStrings.GetString(2588)))
            {
                data.AllLottNumb = new List<String>() {
                    ResourceStrings.GetString(1160),
                    ResourceStrings.GetString(1166),
                };
                foreach (var i in data.LottAnalyData)
                {
                    // An even sum maps to label 1166 and an odd sum to 1160.
                    i.AnalyLottNumbTrans = new List<String>() {
                        i.AnalyLottNumb.Sum() % 2 == 0 ? ResourceStrings.GetString(1166) : ResourceStrings.GetString(1160)
                    };
                }
            }
            else if (StringContains(itemName, ResourceStrings.GetString(2670)))
            {
                // One CpApi instance serves every record's prime test in this branch.
                ICpApi cpApi = new CpApi();
                data.AllLottNumb = new List<String>() {
                    ResourceStrings.GetString(1178),
                    ResourceStrings.GetString(1172),
                };
                foreach (var i in data.LottAnalyData)
                {
                    i.AnalyLottNumbTrans = new List<String>() {
                        IsPrimeViaCp(cpApi, i.AnalyLottNumb.Sum()) ? ResourceStrings.GetString(1178) : ResourceStrings.GetString(1172)
                    };
                }
            }
        }

        /// <summary>
        /// Uses the same candidates and per-number padding as ApplyColumnNumbers.
        /// </summary>
        private void ApplyDistanceNumbers()
        {
            var data = (CFormulaSearchData)searchData;
            data.AllLottNumb = Enumerable.Range(1, 10).Select(a => (string)PadLeftString(a.ToString(), 2, '0')).ToList();
            foreach (var i in data.LottAnalyData)
            {
                i.AnalyLottNumbTrans = i.AnalyLottNumb.Select(a => (string)PadLeftString(a.ToString(), 2, '0')).ToList();
            }
        }

        /// <summary>
        /// Uses the same candidates and per-number padding as ApplyColumnNumbers.
        /// </summary>
        private void ApplyPositionNumbers()
        {
            var data = (CFormulaSearchData)searchData;
            data.AllLottNumb = Enumerable.Range(1, 10).Select(a => (string)PadLeftString(a.ToString(), 2, '0')).ToList();
            foreach (var i in data.LottAnalyData)
            {
                i.AnalyLottNumbTrans = i.AnalyLottNumb.Select(a => (string)PadLeftString(a.ToString(), 2, '0')).ToList();
            }
        }

        private void ApplyLotteryNumberList()
        {
            var data = (CFormulaSearchData)searchData;
            ICpApi cp = new CpApi();
            // The count of analysed positions for the choice item is used as the size passed when
            // building the base numbers for the current game type group.
            int index = GetListCount(PublicExtendedFun.ToAnalyPosition(GetChoiceItemName(searchData)));
            List<string[]> baseNumbers = PublicExtendedFun.GetBaseNumberString(GetGameTypeGroup(GetAppCoreProject()), index);
            // Each returned array is joined without separators to form one candidate, so
            // {"01","02"} becomes "0102".
            List<string[]> q = cp.GetLotteryNumberList(true, false, baseNumbers);
            data.AllLottNumb = q.Select(a => (string)ConcatStringArray(a)).ToList();
            foreach (var i in data.LottAnalyData)
            {
                // Records keep their per-number padded form rather than being joined like the
                // candidates.
                i.AnalyLottNumbTrans = i.AnalyLottNumb.Select(a => (string)PadLeftString(a.ToString(), 2, '0')).ToList();
            }
        }

        private void ApplyNumberPattern()
        {
            var data = (CFormulaSearchData)searchData;
            string w = GetChoiceItemName(searchData).ToString();
            ICpApi cp = new CpApi();
            // As in ApplySumAnalysis, the first branch whose resource string occurs in the item
            // name wins. If none match, nothing is changed.
            if (StringContains(w, ResourceStrings.GetString(2572)))
            {
                string label = ResourceStrings.GetString(2684);
                // One copy of the label is made per analysed position. GetValueGroup's result
                // becomes the candidate list.
                List<string> labels = Enumerable.Range(0, GetListCount(PublicExtendedFun.ToAnalyPosition(GetChoiceItemName(searchData)))).Select(a => label).ToList();
                data.AllLottNumb = cp.GetValueGroup(labels);
                foreach (var i in data.LottAnalyData)
                {
                    // One label per number is joined into a single string. Numbers [3, 8] give
                    // label 1148 followed by label 1154, because the cutoff is 6.
                    i.AnalyLottNumbTrans = new List<string>() {
                        String.Concat(i.AnalyLottNumb.Select(a => a < 6 ? ResourceStrings.GetString(1148) : ResourceStrings.GetString(1154)))
                    };
                }
            }
            else if (StringContains(w, ResourceStrings.GetString(2588)))
            {
                string label = ResourceStrings.GetString(1936);
                List<string> labels = Enumerable.Range(0, GetListCount(PublicExtendedFun.ToAnalyPosition(GetChoiceItemName(searchData)))).Select(a => label).ToList();
                data.AllLottNumb = cp.GetValueGroup(labels);
                foreach (var i in data.LottAnalyData)
                {
                    i.AnalyLottNumbTrans = new List<string>() {
                        String.Concat(i.AnalyLottNumb.Select(a => a % 2 != 0 ? ResourceStrings.GetString(1160) : ResourceStrings.GetString(1166)))
                    };
                }
            }
            else if (StringContains(w, ResourceStrings.GetString(1944)))
            {
                string label = ResourceStrings.GetString(1956);
                List<string> labels = Enumerable.Range(0, GetListCount(PublicExtendedFun.ToAnalyPosition(GetChoiceItemName(searchData)))).Select(a => label).ToList();
                data.AllLottNumb = cp.GetValueGroup(labels);
                foreach (var i in data.LottAnalyData)
                {
                    // A number counts as matching when its decimal text occurs as a substring of
                    // resource string 1794.
                    i.AnalyLottNumbTrans = new List<string>() {
                        String.Concat(i.AnalyLottNumb.Select(a => StringContains(ResourceStrings.GetString(1794), a.ToString()) ? ResourceStrings.GetString(1178) : ResourceStrings.GetString(1172)))
                    };
                }
            }
        }

        private void ApplyFirstBigOrSmall()
        {
            var data = (CFormulaSearchData)searchData;
            // The candidate list has 100 entries that alternate by index: odd indexes get label
            // 1148 and even indexes get 1154.
            data.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 != 0 ? ResourceStrings.GetString(1148) : ResourceStrings.GetString(1154)).ToList();
            foreach (var i in data.LottAnalyData)
            {
                // The first number decides the label: 6 or higher gives 1154 and below 6 gives
                // 1148. This uses the same cutoff as ApplyNumberPattern.
                i.AnalyLottNumbTrans = new List<String>() {
                    i.AnalyLottNumb.First() >= 6 ? ResourceStrings.GetString(1154) : ResourceStrings.GetString(1148)
                };
            }
        }

        private void ApplyFirstOddOrEven()
        {
            var data = (CFormulaSearchData)searchData;
            // The candidate list is 100 entries alternating labels 1160 and 1166. Each record is
            // labelled by the parity of its first number only.
            data.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 != 0 ? ResourceStrings.GetString(1160) : ResourceStrings.GetString(1166)).ToList();
            foreach (var i in data.LottAnalyData)
            {
                i.AnalyLottNumbTrans = new List<String>() {
                    i.AnalyLottNumb.First() % 2 == 0 ? ResourceStrings.GetString(1166) : ResourceStrings.GetString(1160)
                };
            }
        }

        private void ApplyFirstPrimeOrComposite()
        {
            var data = (CFormulaSearchData)searchData;
            // The candidate list alternates 1172 and 1178 over 100 entries. The record label comes
            // from the substring test against resource string 1794, not from parity.
            data.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 != 0 ? ResourceStrings.GetString(1172) : ResourceStrings.GetString(1178)).ToList();
            foreach (var i in data.LottAnalyData)
            {
                i.AnalyLottNumbTrans = new List<String>() {
                    StringContains(ResourceStrings.GetString(1794), i.AnalyLottNumb.First().ToString()) ? ResourceStrings.GetString(1178) : ResourceStrings.GetString(1172)
                };
            }
        }

        private void ApplyFirstRemainderOfThree()
        {
            var data = (CFormulaSearchData)searchData;
            // The candidates are "0" to maxCount-1, unpadded. Unlike the padded lists, they match
            // remainder text directly.
            data.AllLottNumb = Enumerable.Range(0, maxCount).Select(a => a.ToString()).ToList();
            int divisor = 3;
            foreach (var i in data.LottAnalyData)
            {
                // Only the first number is used, so a first number of 10 gives "1".
                int remainder = i.AnalyLottNumb.First() % divisor;
                i.AnalyLottNumbTrans = new List<String>() { remainder.ToString() };
            }
        }

        private void ApplyFirstRemainder()
        {
            var data = (CFormulaSearchData)searchData;
            data.AllLottNumb = Enumerable.Range(0, maxCount).Select(a => a.ToString()).ToList();
            string w = GetChoiceItemName(searchData).ToString();
            // If neither resource string occurs in the item name, the divisor stays at
            // Int32.MaxValue. Any non-negative number below it then comes out unchanged, so 7
            // gives "7".
            int divisor = Int32.MaxValue;
            if (StringContains(w, ResourceStrings.GetString(1184)))
            {
                divisor = 4;
            }
            else if (StringContains(w, ResourceStrings.GetString(1196)))
            {
                divisor = 5;
            }
            foreach (var i in data.LottAnalyData)
            {
                int remainder = i.AnalyLottNumb.First() % divisor;
                i.AnalyLottNumbTrans = new List<String>() { remainder.ToString() };
            }
        }

        private void ApplySumRange()
        {
            var data = (CFormulaSearchData)searchData;
            Int32 x = 0;
            Enum itemName = GetChoiceItemName(searchData);
            // The item name picks the lowest candidate sum. An item not listed leaves the start at
            // 0.
            if (itemName.Equals(EChoiceItemList.NumberTotalSum3) || itemName.Equals(EChoiceItemList.ColumnTotalSum3)) x = 3;
            else if (itemName.Equals(EChoiceItemList.NumberTotalSum6) || itemName.Equals(EChoiceItemList.ColumnTotalSum6)) x = 6;
            else if (itemName.Equals(EChoiceItemList.NumberTotalSum10) || itemName.Equals(EChoiceItemList.ColumnTotalSum10)) x = 10;
            else if (itemName.Equals(EChoiceItemList.NumberTotalSum15) || itemName.Equals(EChoiceItemList.ColumnTotalSum15)) x = 15;
            // The range covers x..maxCount after filtering. With x 6 and maxCount 27 that is "06"
            // to "27". If x is above maxCount, the list is empty.
            data.AllLottNumb = Enumerable.Range(
                x,
                maxCount + 1).Where(a => a <= maxCount).Select(a =>
                {
                    return (string)PadLeftString(a.ToString(), 2, '0');
                }).ToList();
            foreach (var i in data.LottAnalyData)
            {
                // The record becomes its two-digit padded sum, so 4+5 gives "09" and matches
                // candidates of the same format.
                i.AnalyLottNumbTrans = new List<String>() { (string)PadLeftString(i.AnalyLottNumb.Sum().ToString(), 2, '0') };
            }
        }

        private void ApplySumTail()
        {
            var data = (CFormulaSearchData)searchData;
            // The candidates are "0" to maxCount-1. Each record keeps only the last decimal digit
            // of its sum.
            data.AllLottNumb = Enumerable.Range(0, maxCount).Select(a => a.ToString()).ToList();
            foreach (var i in data.LottAnalyData)
            {
                int sum = i.AnalyLottNumb.Sum();
                // The last character of the sum's text is taken, so a sum of 23 gives "3".
                i.AnalyLottNumbTrans = new List<String>() { (string)ConcatObject(sum.ToString().Last()) };
            }
        }

        private void ApplyFirstVersusLast()
        {
            var data = (CFormulaSearchData)searchData;
            // The candidates are 100 entries alternating labels 1130 and 1136.
            data.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 != 0 ? ResourceStrings.GetString(1136) : ResourceStrings.GetString(1130)).ToList();
            foreach (var i in data.LottAnalyData)
            {
                // Only a strictly larger first number gives 1130, so equal first and last numbers
                // fall to 1136.
                i.AnalyLottNumbTrans = new List<String>() {
                    (i.AnalyLottNumb.First() > i.AnalyLottNumb.Last()) ? ResourceStrings.GetString(1130) : ResourceStrings.GetString(1136)
                };
            }
        }

        /// <summary>
        /// Like the other helpers below, this casts its argument. Passing a different type throws
        /// InvalidCastException.
        /// </summary>
        internal static Enum GetChoiceItemName(object a)
        {
            return ((CFormulaSearchData)a).ChoiceItemName;
        }

        /// <summary>
        /// Returns the default formula setup for the item name. RunFormulaSearch reads its
        /// MaxCount.
        /// </summary>
        internal static SFormulaTypeDefaultSetUp GetDefaultSetUp(Enum a)
        {
            return PublicExtendedFun.ToPlanFormulaDefaultSetUp(a);
        }

        internal static Enum GetChoiceItemGroup(object a)
        {
            return ((CFormulaSearchData)a).ChoiceItemGroup;
        }

        /// <summary>
        /// Pads on the left to a total width. Text already that long is returned unchanged, so "7"
        /// becomes "07" and "12" stays "12".
        /// </summary>
        internal static object PadLeftString(object a, int i, char o)
        {
            return ((string)a).PadLeft(i, o);
        }

        /// <summary>
        /// string.Contains is an ordinal, case-sensitive substring test, so partial matches inside
        /// longer text also count.
        /// </summary>
        internal static bool StringContains(object a, object i)
        {
            return ((string)a).Contains((string)i);
        }

        internal static bool IsPrimeViaCp(object a, int i)
        {
            return ((ICpApi)a).IsPrimeNumber(i);
        }

        /// <summary>
        /// The argument must be a List&lt;int&gt;, which is what the Apply methods pass from
        /// ToAnalyPosition.
        /// </summary>
        internal static int GetListCount(object a)
        {
            return ((List<int>)a).Count;
        }

        internal static object GetAppCoreProject()
        {
            // Returns the application core object. GetGameTypeGroup casts it to AppCore.
            return App.AppCoreProject;
        }

        internal static EGameTypeGroup GetGameTypeGroup(object a)
        {
            return ((AppCore)a).GameTypeGroup;
        }

        /// <summary>
        /// string.Concat of one object yields its ToString text, so the char '3' becomes "3".
        /// </summary>
        internal static object ConcatObject(object a)
        {
            return string.Concat(a);
        }

        internal static object ConcatStringArray(object a)
        {
            // Joins the array elements with no separator, which builds the combined candidate
            // strings in ApplyLotteryNumberList.
            return string.Concat((string[])a);
        }
    }
}
