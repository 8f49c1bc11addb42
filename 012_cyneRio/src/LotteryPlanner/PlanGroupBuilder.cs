/*
 * Builds candidate lottery number groups for a plan item from its latest forecast, and counts how
 * many candidates each formula row's forecast covers. Both entry methods first store the plan item
 * in a field and derive the code length from its choice group. They then fill numberList with
 * every combination from the lottery API, and FilterByForecast picks one rule from the group. Each
 * rule marks a candidate as matched by setting its slot to null, so later steps only read which
 * slots became null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using zenleNo.Enums;
using zenleNo.PK10.Enums;
using System.Runtime.CompilerServices;

namespace LotteryPlanner
{

    class PlanGroupBuilder
    {

        /// <summary>
        /// The plan item being processed; both entry methods set it before GetCodeLength or any
        /// filter reads it.
        /// </summary>
        private zenleNo.Classs.PlanItem planItem;

        /// <summary>
        /// Candidate combinations, one int array per entry. Filters turn matched entries into null
        /// instead of removing them, so an index keeps pointing at the same combination.
        /// </summary>
        private List<int[]> numberList;


        //生成号码
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildPlanGroups(zenleNo.Classs.PlanItem a) {
            // Stored first because GetCodeLength and the filters read the field, not the argument.
            planItem = a;
            int codeLength = GetCodeLength();
            lanleTor.ICpApi api = new lanleTor.CpApi();
            List<int[]> baseNumbers = PublicExtendedFun.GetBaseNumberInt(zalvaVia.App.AppCoreProject.GameTypeGroup, codeLength);
            numberList = api.GetLotteryNumberList(true, false, baseNumbers);
            List<string[]> baseStrings = PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, codeLength);
            // The string list is built with the same flags and group as the int list, and the loop
            // below pairs the two lists by index, so they must stay in the same order and length.
            List<string[]> numberStrings = api.GetLotteryNumberList(true, false, baseStrings);
            // Only the last formula row's forecast is used here; Last throws if NowFormulaData is
            // empty.
            List<string> forecastValue = planItem.NowFormulaData.Last().ForecastValue;
            FilterByForecast(forecastValue);
            List<string[]> resultList = new List<string[]>();
            // Collects the string form of every candidate the filter matched (null slot). If the
            // group has no filter rule, nothing is nulled and ResultList stays empty.
            for (int index = 0; index < numberList.Count; index++) {
                if (numberList[index] == null) {
                    resultList.Add(numberStrings[index]);
                }
            }
            planItem.AutoGroupResult = new zenleNo.Classs.PlanGroupResult { IsLott = true, isGroupNumb = false, CodeLength = codeLength, ResultList = resultList };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int FilterCandidateNumbers(zenleNo.Classs.PlanItem a, int i) {
            // Overwrites the shared fields, so numberList afterwards holds the candidates of the
            // last row that was recomputed.
            planItem = a;
            int codeLength = GetCodeLength();
            lanleTor.ICpApi api = new lanleTor.CpApi();
            // Starts at row i and only fills rows whose GroupNumberCount is zero or less, so rows
            // that already have a count keep it.
            for (int index = i; index < a.NowFormulaData.Count; index++) {
                if (a.NowFormulaData[index].GroupNumberCount <= 0) {
                    // Builds codeLength copies of the same int array, each parsed from a
                    // comma-separated resource string; int.Parse throws if any piece is not a
                    // number.
                    List<int[]> baseNumbers = (from Y in Enumerable.Range(0, codeLength) select Resources.ResourceStrings.GetString(2610) into Y select Y.Split(',').Select(s => int.Parse(s)).ToArray()).ToList();
                    numberList = api.GetLotteryNumberList(true, false, baseNumbers);
                    this.FilterByForecast(a.NowFormulaData[index].ForecastValue);
                    // The stored count is the number of candidates matched by that row's forecast.
                    // For example, with 10 single-position candidates and forecast "3","7" under a
                    // number group, the count is 2.
                    a.NowFormulaData[index].GroupNumberCount = numberList.Count<int[]>(Y => Y == null);
                }
            }
            // Returns the code length of the plan item, not a count.
            return codeLength;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetCodeLength() {
            int length = 0;
            // Groups 0 and 6 to 16 are single-position choices and always give length 1.
            switch ((EChoiceItemList_Group)planItem.ChoiceItemGroupName) {
            case (EChoiceItemList_Group)0:
            case (EChoiceItemList_Group)6:
            case (EChoiceItemList_Group)7:
            case (EChoiceItemList_Group)8:
            case (EChoiceItemList_Group)9:
            case (EChoiceItemList_Group)10:
            case (EChoiceItemList_Group)11:
            case (EChoiceItemList_Group)12:
            case (EChoiceItemList_Group)13:
            case (EChoiceItemList_Group)14:
            case (EChoiceItemList_Group)15:
            case (EChoiceItemList_Group)16:
                length = 1;
                break;
            }
            if (length == 0) {
                // For every other group the length is the number of positions parsed from
                // ChoiceItemName.
                return PublicExtendedFun.ToAnalyPosition(planItem.ChoiceItemName).Count;
            }
            return length;
        }

        //根据当前号码生成
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByForecast(List<string> forecastValue) {
            // Each group maps to one filter; groups not listed here leave numberList unchanged.
            switch ((EChoiceItemList_Group)planItem.ChoiceItemGroupName) {
            case (EChoiceItemList_Group)0:
                this.FilterByNumber(forecastValue);
                break;

            case (EChoiceItemList_Group)1:
                this.FilterByBigSmall(forecastValue);
                break;

            case (EChoiceItemList_Group)2:
                this.FilterByOddEven(forecastValue);
                break;

            case (EChoiceItemList_Group)3:
                this.FilterByHighDigit(forecastValue);
                break;

            case (EChoiceItemList_Group)4:
                this.FilterByDragonTiger(forecastValue);
                break;

            case (EChoiceItemList_Group)5:
                this.FilterBySum(forecastValue);
                break;

            case (EChoiceItemList_Group)6:
            case (EChoiceItemList_Group)7:
            case (EChoiceItemList_Group)8:
            case (EChoiceItemList_Group)9:
            case (EChoiceItemList_Group)10:
            case (EChoiceItemList_Group)11:
            case (EChoiceItemList_Group)12:
            case (EChoiceItemList_Group)13:
            case (EChoiceItemList_Group)14:
            case (EChoiceItemList_Group)15:
            case (EChoiceItemList_Group)16:
                this.FilterByNumber(forecastValue);
                break;

            case (EChoiceItemList_Group)17:
                this.FilterByExactNumbers(forecastValue);
                break;

            case (EChoiceItemList_Group)18:
                this.FilterByContainedNumbers(forecastValue);
                break;

            case (EChoiceItemList_Group)19:
                this.FilterByPattern(forecastValue);
                break;

            case (EChoiceItemList_Group)20:
                this.FilterByRemainderOfThree(forecastValue);
                break;

            case (EChoiceItemList_Group)21:
                this.FilterByRemainder(forecastValue);
                break;

            case (EChoiceItemList_Group)22:
                this.FilterBySumValue(forecastValue);
                break;

            case (EChoiceItemList_Group)23:
                this.FilterBySumTail(forecastValue);
                break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByNumber(List<string> forecastValue) {
            // Every forecast value must parse as an int, or this throws. Only the first element of
            // each candidate is compared.
            int[] numbers = forecastValue.Select<string, int>(value => int.Parse(value)).ToArray<int>();
            for (int index = 0; index < numberList.Count; index++) {
                if (numbers.Contains(numberList[index].First())) {
                    numberList[index] = null;
                }
            }
        }

        //两面盘大小
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByBigSmall(List<string> forecastValue) {
            for (int index = 0; index < numberList.Count; index++) {
                // A first number of 6 or more counts as big: 6 gives "大", 5 gives "小".
                string text = numberList[index].First() >= 6 ? "大" : "小";
                if (forecastValue.Contains(text)) {
                    numberList[index] = null;
                }
            }
        }
        //两面盘单双
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByOddEven(List<string> forecastValue) {
            for (int index = 0; index < numberList.Count; index++) {
                string text = numberList[index].First() % 2 == 0 ? "双" : "单";
                if (forecastValue.Contains(text)) {
                    numberList[index] = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByHighDigit(List<string> forecastValue) {
            for (int index = 0; index < numberList.Count; index++) {
                // A substring test on the number's text: single digits 6 to 9 give "合", and 1 to 5
                // give "尾". A multi-digit value gives "合" only if its text appears inside "6789",
                // so 10 gives "尾".
                string text = "6789".Contains(numberList[index].First().ToString()) ? "合" : "尾";
                if (forecastValue.Contains(text)) {
                    numberList[index] = null;
                }
            }
        }

        //两面盘冠亚军龙虎和
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByDragonTiger(List<string> forecastValue) {
            for (int index = 0; index < numberList.Count; index++) {
                string text;
                // Compares only the first two elements, so candidates need at least two; equal
                // values give "和".
                if (numberList[index][0] > numberList[index][1]) {
                    text = "龙";
                }
                else if (numberList[index][0] < numberList[index][1]) {
                    text = "虎";
                }
                else {
                    text = "和";
                }
                if (forecastValue.Contains(text)) {
                    numberList[index] = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterBySum(List<string> forecastValue) {
            // The sub-rule is chosen by ChoiceItemName; names other than 45 to 48 leave the
            // candidates unchanged.
            switch ((EChoiceItemList)planItem.ChoiceItemName) {
            case (EChoiceItemList)45:
                int[] numbers = forecastValue.Select<string, int>(value => int.Parse(value)).ToArray<int>();
                for (int index = 0; index < numberList.Count; index++) {
                    if (numbers.Contains(numberList[index].Sum())) {
                        numberList[index] = null;
                    }
                }
            break;

            case (EChoiceItemList)46:
                for (int index = 0; index < numberList.Count; index++) {
                    // The sum decides the label; for example, [5,7] sums to 12 and counts as "大",
                    // and [5,6] sums to 11 and counts as "小".
                    string text = numberList[index].Sum() >= 12 ? "大" : "小";
                    if (forecastValue.Contains(text)) {
                        numberList[index] = null;
                    }
                }
            break;

            case (EChoiceItemList)47:
                for (int index = 0; index < numberList.Count; index++) {
                    string text = numberList[index].Sum() % 2 == 0 ? "双" : "单";
                    if (forecastValue.Contains(text)) {
                        numberList[index] = null;
                    }
                }
            break;

            case (EChoiceItemList)48:
            {
                lanleTor.ICpApi api = new lanleTor.CpApi();
                for (int index = 0; index < numberList.Count; index++) {
                    // A prime sum gives "合", and any other sum gives "尾".
                    string text = api.IsPrimeNumber(numberList[index].Sum()) ? "合" : "尾";
                    if (forecastValue.Contains(text)) {
                        numberList[index] = null;
                    }
                }
            }
            break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByExactNumbers(List<string> forecastValue) {
            for (int index = 0; index < numberList.Count; index++) {
                // Each number is padded to two digits and joined, so [3,10] becomes "0310", and
                // the forecast must use the same format.
                string text = string.Concat(numberList[index].Select(number => number.ToString().PadLeft(2, '0')));
                if (forecastValue.Contains(text)) {
                    numberList[index] = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByContainedNumbers(List<string> forecastValue) {
            int index;
            int matchCount = 0;
            // The number of positions in the choice is how many forecast hits a candidate needs
            // before it is matched.
            int formalbe = PublicExtendedFun.ToAnalyPosition(planItem.ChoiceItemName).Count;
            int[] forecastNumb = forecastValue.Select<string, int>(value => int.Parse(value)).ToArray<int>();
            for (index = 0; index < numberList.Count; index++) {
                // Counts candidate elements found in the forecast, so repeats count each time. For
                // example, with 2 positions and forecast 1,5,7, [5,7] gets 2 hits and is nulled,
                // and [5,8] gets 1 and stays.
                matchCount = numberList[index].Count<int>(number => forecastNumb.Contains(number));
                if (formalbe.Equals(matchCount)) {
                    numberList[index] = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByPattern(List<string> forecastValue) {
            // The checks run in this order, so a name containing "百" uses the big/small pattern
            // even if it also contains another marker. A name with none of the markers filters
            // nothing.
            if (planItem.ChoiceItemName.ToString().Contains("百")) {
                for (int index = 0; index < numberList.Count; index++) {
                    // Builds one label per element in order; for example, [3,8] becomes "小大".
                    string text = string.Concat(numberList[index].Select(number => number < 6 ? "小" : "大"));
                    if (forecastValue.Contains(text)) {
                        numberList[index] = null;
                    }
                }
            }
            else if (planItem.ChoiceItemName.ToString().Contains("十")) {
                for (int index = 0; index < numberList.Count; index++) {
                    string text = string.Concat(numberList[index].Select(number => number % 2 != 0 ? "单" : "双"));
                    if (forecastValue.Contains(text)) {
                        numberList[index] = null;
                    }
                }
            }
            else if (planItem.ChoiceItemName.ToString().Contains("个")) {
                for (int index = 0; index < numberList.Count; index++) {
                    string text = string.Concat(numberList[index].Select(number => "6789".Contains(number.ToString()) ? "合" : "尾"));
                    if (forecastValue.Contains(text)) {
                        numberList[index] = null;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByRemainderOfThree(List<string> forecastValue) {
            int divisor = 3;
            string remainder = string.Empty;
            for (int index = 0; index < numberList.Count; index++) {
                // Uses the first number only; for example, 7 gives remainder "1".
                remainder = (numberList[index].First() % divisor).ToString();
                if (forecastValue.Contains(remainder)) {
                    numberList[index] = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterByRemainder(List<string> forecastValue) {
            // With no "前四" or "前五" in the name, the divisor stays int.MaxValue, so a non-negative
            // number stays the same; for example, 9 gives "9".
            int divisor = int.MaxValue;
            if (planItem.ChoiceItemName.ToString().Contains("前四")) {
                divisor = 4;
            }
            else if (planItem.ChoiceItemName.ToString().Contains("前五")) {
                divisor = 5;
            }
            string remainder = string.Empty;
            for (int index = 0; index < numberList.Count; index++) {
                remainder = (numberList[index].First() % divisor).ToString();
                if (forecastValue.Contains(remainder)) {
                    numberList[index] = null;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterBySumValue(List<string> forecastValue) {
            string sumText = string.Empty;
            for (int index = 0; index < numberList.Count; index++) {
                // The sum is padded to two digits: 7 becomes "07" and 15 stays "15".
                sumText = numberList[index].Sum().ToString().PadLeft(2, '0');
                if (forecastValue.Contains(sumText)) {
                    numberList[index] = null;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterBySumTail(List<string> forecastValue) {
            string tailText = string.Empty;
            for (int index = 0; index < numberList.Count; index++) {
                // Only the last character of the sum's text is kept; for example, 23 gives "3".
                tailText = numberList[index].Sum().ToString().Last().ToString();
                if (forecastValue.Contains(tailText)) {
                    numberList[index] = null;
                }
            }
        }
    }
}
