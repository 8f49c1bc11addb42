/*
 * Sorts lottery draws into categories for a formula search: RunSearch takes a CFormulaSearchData,
 * picks one Analyze method from ChoiceItemName, and returns the same object after changing it in
 * place. Each Analyze method does two things: it replaces AllLottNumb with every label its
 * category can produce, and it gives each LottAnalyData item a new AnalyLottNumbTrans list holding
 * the label or labels worked out from that item's AnalyLottNumb numbers. The searchData and
 * maxCount fields are set by RunSearch first and only read by the Analyze methods, so those
 * methods depend on RunSearch having run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.XY28.Enums;

namespace LotteryFormulaSearch3
{
    internal class FormulaSearchProcessor
    {
        /// <summary>
        /// The object passed to RunSearch; every Analyze method writes its results into it rather
        /// than building a new one.
        /// </summary>
        private CFormulaSearchData searchData;

        /// <summary>
        /// Upper bound read from the default setup for the chosen category; only AnalyzeSumValue
        /// and AnalyzeRemainder use it to size AllLottNumb.
        /// </summary>
        private int maxCount;

        internal CFormulaSearchData RunSearch(CFormulaSearchData formulaSearchData)
        {
            this.searchData = formulaSearchData;
            this.maxCount = PublicExtendedFun.ToPlanFormulaDefaultSetUp(formulaSearchData.ChoiceItemName).MaxCount;

            // A ChoiceItemName that matches none of these cases falls through, so the data comes
            // back unchanged apart from the fields having been set.
            switch ((EChoiceItemList)formulaSearchData.ChoiceItemName)
            {
                case EChoiceItemList.BigSmall:
                    this.AnalyzeBigSmall();
                    break;
                case EChoiceItemList.OddEven:
                    this.AnalyzeOddEven();
                    break;
                case EChoiceItemList.MiddleSides:
                    this.AnalyzeMiddleSides();
                    break;
                case EChoiceItemList.TailBigSmall:
                    this.AnalyzeTailBigSmall();
                    break;
                case EChoiceItemList.SumValue:
                    this.AnalyzeSumValue();
                    break;
                case EChoiceItemList.NumberValue:
                    this.AnalyzeNumberValue();
                    break;
                case EChoiceItemList.MaxNumber:
                    this.AnalyzeMaxNumber();
                    break;
                case EChoiceItemList.MinNumber:
                    this.AnalyzeMinNumber();
                    break;
                case EChoiceItemList.BigSmallOddEven:
                    this.AnalyzeBigSmallOddEven();
                    break;
                case EChoiceItemList.Remainder3:
                    this.AnalyzeRemainder3();
                    break;
                case EChoiceItemList.Remainder4:
                    this.AnalyzeRemainder4();
                    break;
                case EChoiceItemList.Remainder5:
                    this.AnalyzeRemainder5();
                    break;
            }

            return this.searchData;
        }

        private void AnalyzeSumValue()
        {
            // Range(0, maxCount + 1) includes maxCount, and every value is padded to two digits:
            // with maxCount 27 this gives "00" through "27".
            this.searchData.AllLottNumb =
                Enumerable.Range(0, this.maxCount + 1).Select(n => n.ToString().PadLeft(2, '0')).ToList();
            foreach (var item in this.searchData.LottAnalyData)
            {
                // The sum gets the same two-digit padding so it equals an entry of AllLottNumb as
                // a string, e.g. numbers 1, 2, 4 give "07".
                item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.Sum().ToString().PadLeft(2, '0') };
            }
        }

        private void AnalyzeBigSmall()
        {
            this.searchData.AllLottNumb = new List<string> { Resources.ResourceStrings.GetString(1154), Resources.ResourceStrings.GetString(1148) };
            string text = string.Empty;
            foreach (var item in this.searchData.LottAnalyData)
            {
                // A sum of 14 or more takes the first label; for example 3, 5, 6 sum to 14 and
                // take it, while a sum of 13 takes the second.
                text = (item.AnalyLottNumb.Sum() >= 14) ? Resources.ResourceStrings.GetString(1154) : Resources.ResourceStrings.GetString(1148);
                item.AnalyLottNumbTrans = new List<string> { text };
            }
        }

        private void AnalyzeOddEven()
        {
            this.searchData.AllLottNumb = new List<string> { Resources.ResourceStrings.GetString(1160), Resources.ResourceStrings.GetString(1166) };
            string text = string.Empty;
            foreach (var item in this.searchData.LottAnalyData)
            {
                // An odd sum takes the first label; an even sum, including 0, takes the second.
                text = (item.AnalyLottNumb.Sum() % 2 != 0) ? Resources.ResourceStrings.GetString(1160) : Resources.ResourceStrings.GetString(1166);
                item.AnalyLottNumbTrans = new List<string> { text };
            }
        }

        private void AnalyzeMiddleSides()
        {
            this.searchData.AllLottNumb = new List<string> { Resources.ResourceStrings.GetString(1394), Resources.ResourceStrings.GetString(2534) };
            int sum = -1;
            string text = string.Empty;
            foreach (var item in this.searchData.LottAnalyData)
            {
                sum = item.AnalyLottNumb.Sum();
                // The range is inclusive at both ends: sums 10 through 17 take the first label,
                // while 9 or 18 take the second.
                text = (sum >= 10 && sum <= 17) ? Resources.ResourceStrings.GetString(1394) : Resources.ResourceStrings.GetString(2534);
                item.AnalyLottNumbTrans = new List<string> { text };
            }
        }

        private void AnalyzeTailBigSmall()
        {
            this.searchData.AllLottNumb = new List<string> { Resources.ResourceStrings.GetString(1154), Resources.ResourceStrings.GetString(1148) };
            string text = string.Empty;
            foreach (var item in this.searchData.LottAnalyData)
            {
                int sum = item.AnalyLottNumb.Sum();
                // Only the last decimal digit of the sum counts, so a sum of 23 gives '3' and the
                // second label, and 15 gives '5' and the first.
                char lastDigit = sum.ToString().Last();
                text = (int.Parse(lastDigit.ToString()) >= 5) ? Resources.ResourceStrings.GetString(1154) : Resources.ResourceStrings.GetString(1148);
                item.AnalyLottNumbTrans = new List<string> { text };
            }
        }

        private void AnalyzeNumberValue()
        {
            // The labels are the single digits "0" to "9" with no padding, so an item value
            // matches an entry only if it lies in that range.
            this.searchData.AllLottNumb = Enumerable.Range(0, 10).Select(n => n.ToString()).ToList();
            foreach (var item in this.searchData.LottAnalyData)
            {
                // Unlike the other categories, this one keeps one label per drawn number, so the
                // list is as long as AnalyLottNumb.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(n => n.ToString()).ToList();
            }
        }

        private void AnalyzeMaxNumber()
        {
            this.searchData.AllLottNumb = Enumerable.Range(0, 10).Select(n => n.ToString()).ToList();
            foreach (var item in this.searchData.LottAnalyData)
            {
                // Enumerable.Max throws InvalidOperationException when AnalyLottNumb is empty.
                item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.Max().ToString() };
            }
        }

        private void AnalyzeMinNumber()
        {
            this.searchData.AllLottNumb = Enumerable.Range(0, 10).Select(n => n.ToString()).ToList();
            foreach (var item in this.searchData.LottAnalyData)
            {
                // Enumerable.Min likewise throws when AnalyLottNumb is empty.
                item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.Min().ToString() };
            }
        }

        private void AnalyzeBigSmallOddEven()
        {
            // Four combined labels; an item matches one of them only if that resource string
            // equals a size label followed by a parity label.
            this.searchData.AllLottNumb = new List<string> { Resources.ResourceStrings.GetString(2540), Resources.ResourceStrings.GetString(2548), Resources.ResourceStrings.GetString(2556), Resources.ResourceStrings.GetString(2564) };
            string sizeText = string.Empty;
            string parityText = string.Empty;
            foreach (var item in this.searchData.LottAnalyData)
            {
                sizeText = (item.AnalyLottNumb.Sum() >= 14) ? Resources.ResourceStrings.GetString(1154) : Resources.ResourceStrings.GetString(1148);
                parityText = (item.AnalyLottNumb.Sum() % 2 != 0) ? Resources.ResourceStrings.GetString(1160) : Resources.ResourceStrings.GetString(1166);
                // Size comes first, then parity: a sum of 15 gives the first size label joined to
                // the first parity label.
                item.AnalyLottNumbTrans = new List<string> { sizeText + parityText };
            }
        }

        private void AnalyzeRemainder3()
        {
            // The three remainder categories differ only in the divisor they pass to
            // AnalyzeRemainder.
            AnalyzeRemainder(3);
        }

        private void AnalyzeRemainder4()
        {
            AnalyzeRemainder(4);
        }

        private void AnalyzeRemainder5()
        {
            AnalyzeRemainder(5);
        }

        private void AnalyzeRemainder(int divisor)
        {
            // Unlike AnalyzeSumValue, this range stops before maxCount and is not padded, so the
            // labels are "0" through maxCount minus one.
            this.searchData.AllLottNumb = Enumerable.Range(0, this.maxCount).Select(n => n.ToString()).ToList();
            string i = string.Empty;
            foreach (var o in this.searchData.LottAnalyData)
            {
                // The label is the sum's remainder after division by the divisor; a sum of 14 with
                // divisor 4 gives "2".
                int remainder = o.AnalyLottNumb.Sum() % divisor;
                i = remainder.ToString();
                o.AnalyLottNumbTrans = new List<string> { i };
            }
        }
    }
}
