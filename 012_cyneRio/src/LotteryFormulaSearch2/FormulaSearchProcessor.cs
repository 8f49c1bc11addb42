/*
 * Maps each analysed draw's numbers onto the labels of one chosen formula item, and lists every
 * label that item can take. RunSearch keeps the given CFormulaSearchData in searchData, reads
 * maxCount from the item's default setup, then picks one Set method by the item's group. Each Set
 * method fills AllLottNumb with the possible labels and gives every LottAnalyData entry a
 * one-element AnalyLottNumbTrans list. The caller gets back the same object it passed in, changed
 * in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using zenleNo.Classs;
using lanleTor;
using Resources;
using Bootstrap;
using Bootstrap2;

namespace LotteryFormulaSearch2 {
    internal partial class FormulaSearchProcessor {
        /// <summary>
        /// Holds the CFormulaSearchData for the current RunSearch call as object, so every Set
        /// method casts it back before use.
        /// </summary>
        private object searchData;
        
        /// <summary>
        /// Upper bound from the item's default setup: the divisor for sum remainders, and the top
        /// of the option ranges for span and sum tail.
        /// </summary>
        private int maxCount;
        
        internal CFormulaSearchData RunSearch(CFormulaSearchData data) {
            this.searchData = data;
            // maxCount must be set before the switch, because SetSumRemainder and SetSpanOrSumTail
            // read it.
            SFormulaTypeDefaultSetUp m = PublicExtendedFun.ToPlanFormulaDefaultSetUp(((CFormulaSearchData)searchData).ChoiceItemName);
            this.maxCount = m.MaxCount;
            // A group with no case here leaves the labels unchanged, and the data is returned as
            // it came in.
            switch (((CFormulaSearchData)searchData).ChoiceItemGroup)
            {
                case zenleNo.KL8.Enums.EChoiceItemList_Group.AllNumber:
                    SetAllNumber();
                    break;
                case zenleNo.KL8.Enums.EChoiceItemList_Group.SumBigSmall:
                    SetSumBigSmall();
                    break;
                case zenleNo.KL8.Enums.EChoiceItemList_Group.SumOddEven:
                    SetSumOddEven();
                    break;
                case zenleNo.KL8.Enums.EChoiceItemList_Group.LowerHalfCount:
                    SetLowerHalfCount();
                    break;
                case zenleNo.KL8.Enums.EChoiceItemList_Group.EvenCount:
                    SetEvenCount();
                    break;
                case zenleNo.KL8.Enums.EChoiceItemList_Group.SumRemainder:
                    SetSumRemainder();
                    break;
                case zenleNo.KL8.Enums.EChoiceItemList_Group.SpanTail:
                    SetSpanOrSumTail();
                    break;
            }
            return (CFormulaSearchData)searchData;
        }
        
        /// <summary>
        /// Offers every number from 1 to 80 and turns each drawn number into a two-digit string, so
        /// 7 becomes "07" on both lists.
        /// </summary>
        private void SetAllNumber() {
            ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(1, 80).Select(FormatAllNumber).ToList();
            foreach (CLottAnalyData _ in ((CFormulaSearchData)searchData).LottAnalyData)
            {
                _.AnalyLottNumbTrans = _.AnalyLottNumb.Select(FormatAnalyNumber).ToList();
            }
        }
        
        /// <summary>
        /// A draw whose sum is above 810 gets label 1154 and one below 810 gets 1148. A sum of
        /// exactly 810 gets label 1142, which is not on the option list.
        /// </summary>
        private void SetSumBigSmall() {
            int l; String s;
            ((CFormulaSearchData)searchData).AllLottNumb = new List<string> { ResourceStrings.GetString(1154), ResourceStrings.GetString(1148) };
            foreach (CLottAnalyData _ in ((CFormulaSearchData)searchData).LottAnalyData)
            {
                l = _.AnalyLottNumb.Sum();
                if (l > 810)
                    s = ResourceStrings.GetString(1154);
                else if (l < 810)
                    s = ResourceStrings.GetString(1148);
                else s = ResourceStrings.GetString(1142);
                _.AnalyLottNumbTrans = new List<string> { s };
            }
        }
        
        /// <summary>
        /// Labels each draw by its sum's parity: an even sum gets 1166 and an odd sum gets 1160.
        /// </summary>
        private void SetSumOddEven() {
            String s; int l;

            ((CFormulaSearchData)searchData).AllLottNumb = new List<string> { ResourceStrings.GetString(1160), ResourceStrings.GetString(1166) };
            foreach (CLottAnalyData _ in ((CFormulaSearchData)searchData).LottAnalyData)
            {
                l = _.AnalyLottNumb.Sum();
                if (l % 2 == 0)
                    s = ResourceStrings.GetString(1166);
                else
                    s = ResourceStrings.GetString(1160);
                _.AnalyLottNumbTrans = new List<string> { s };
            }
        }
        
        /// <summary>
        /// Counts drawn numbers of 40 or less. More than 10 gives label 2026, fewer than 10 gives
        /// 2032, and exactly 10 gives 1394.
        /// </summary>
        private void SetLowerHalfCount() {
            int l; String s;

            ((CFormulaSearchData)searchData).AllLottNumb = new List<string> { ResourceStrings.GetString(2026), ResourceStrings.GetString(1394), ResourceStrings.GetString(2032) };
            foreach (CLottAnalyData _ in ((CFormulaSearchData)searchData).LottAnalyData)
            {
                l = _.AnalyLottNumb.Count(IsLowerHalf);
                if (l > 10)
                    s = ResourceStrings.GetString(2026);
                else if (l < 10)
                    s = ResourceStrings.GetString(2032);
                else s = ResourceStrings.GetString(1394);

                _.AnalyLottNumbTrans = new List<string> { s };
            }
        }
        
        /// <summary>
        /// Counts even drawn numbers. More than 10 gives 2044, fewer than 10 gives 2038, and
        /// exactly 10 gives 1142.
        /// </summary>
        private void SetEvenCount() {
            int l; String s;

            ((CFormulaSearchData)searchData).AllLottNumb = new List<string> { ResourceStrings.GetString(2038), ResourceStrings.GetString(1142), ResourceStrings.GetString(2044) };
            foreach (CLottAnalyData _ in ((CFormulaSearchData)searchData).LottAnalyData)
            {
                l = _.AnalyLottNumb.Count(IsEven);
                if (l > 10)
                    s = ResourceStrings.GetString(2044);
                else if (l < 10)
                    s = ResourceStrings.GetString(2038);
                else s = ResourceStrings.GetString(1142);

                _.AnalyLottNumbTrans = new List<string> { s };
            }
        }
        
        /// <summary>
        /// The options run from "0" to maxCount-1, the same range the % step below can produce. For
        /// example, a sum of 812 with maxCount 5 gives "2". A maxCount of zero makes the % step
        /// throw DivideByZeroException.
        /// </summary>
        private void SetSumRemainder() {
            int l; String s;

            ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, maxCount)
                                                                     .Select(FormatRemainderOption)
                                                                     .ToList();
            foreach (CLottAnalyData _ in ((CFormulaSearchData)searchData).LottAnalyData)
            {
                l = _.AnalyLottNumb.Sum();
                l = l % maxCount;
                s = l.ToString();

                _.AnalyLottNumbTrans = new List<string> { s };
            }
        }
        
        /// <summary>
        /// Chooses by item name instead of group. Any name other than Span or SumTail leaves the
        /// data untouched.
        /// </summary>
        private void SetSpanOrSumTail() {
            int l; String s;

            switch (((CFormulaSearchData)searchData).ChoiceItemName)
            {
                // The options run from 19 up to maxCount. If maxCount is below 18, the count
                // passed to Range is negative and the call throws.
                case zenleNo.KL8.Enums.EChoiceItemList.Span:
                    ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(19, maxCount - 19 + 1)
                                                                             .Select(FormatSpanOption)
                                                                             .ToList();

                    foreach (CLottAnalyData _ in ((CFormulaSearchData)searchData).LottAnalyData)
                    {
                        // Span is the largest number minus the smallest. Max and Min throw on an
                        // empty draw. A span of 9 would be written as "09" to match the padded
                        // options.
                        l = _.AnalyLottNumb.Max() - _.AnalyLottNumb.Min();
                        s = l.ToString().PadLeft(2, '0');
                        _.AnalyLottNumbTrans = new List<string> { s };
                    }

                    break;
                // The options are "0" up to maxCount-1, but each label is only the last digit of
                // the sum. For example, a sum of 1234 gives "4".
                case zenleNo.KL8.Enums.EChoiceItemList.SumTail:
                    ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, maxCount)
                                                                             .Select(FormatTailOption)
                                                                             .ToList();

                    foreach (CLottAnalyData _ in ((CFormulaSearchData)searchData).LottAnalyData)
                    {
                        l = _.AnalyLottNumb.Sum();
                        s = l
                            .ToString()
                            .Last()
                            .ToString();

                        _.AnalyLottNumbTrans = new List<string> { s };
                    }

                    break;
            }
        }
        
        /// <summary>
        /// Runs StartupInitializer.Load before InitializeInstance is given this instance.
        /// </summary>
        public FormulaSearchProcessor() {
            StartupInitializer.Load();
            InitializeInstance(this);
        }
        
        /// <summary>
        /// C# runs this once, before the first instance is created or any static member is used.
        /// </summary>
        static FormulaSearchProcessor() {
            StaticInitializer.Initialize();
        }
        
        private static String FormatAllNumber(int a) {
            return a.ToString().PadLeft(2, '0');
        }
        
        private static String FormatAnalyNumber(int a) {
            return a.ToString().PadLeft(2, '0');
        }
        
        /// <summary>
        /// Numbers 1 through 40 count as the lower half, so 40 is included and 41 is not.
        /// </summary>
        private static bool IsLowerHalf(int a) {
            return a <= 40;
        }
        
        private static bool IsEven(int a) {
            return a % 2 == 0;
        }
        
        private static String FormatRemainderOption(int a) {
            return a.ToString();
        }
        
        private static String FormatSpanOption(int a) {
            return a.ToString().PadLeft(2, '0');
        }
        
        private static String FormatTailOption(int a) {
            return a.ToString();
        }
    }
}
