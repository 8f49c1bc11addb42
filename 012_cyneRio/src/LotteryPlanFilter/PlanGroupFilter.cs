/*
 * Works out which candidate number combinations match a plan's forecast values, then either keeps
 * those matches as the plan's auto-group result or stores how many matched on each formula row.
 * Both entry points first put the plan item in _planItem and rebuild _numberList from CpApi. They
 * then call ApplyForecastFilter, which picks one filter from the plan's choice-item group. Every
 * filter walks _numberList and sets an entry to null when its derived value appears among the
 * forecast strings. A null entry therefore means "matched", and callers read the nulls afterwards,
 * so the list must be filled before any filter runs.
 */
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zalvaVia;
using zenleNo.Enums;
using zendaRen;
using lanleTor;
using zenleNo.C11X5.Enums;

namespace LotteryPlanFilter {
    /// <summary>
    /// Holds per-call state in two fields, so one instance handles one plan computation at a time.
    /// </summary>
    class PlanGroupFilter {
        /// <summary>
        /// Stored as object and cast back to PlanItem wherever the filters need the choice item or
        /// formula data.
        /// </summary>
        private object _planItem;
        /// <summary>
        /// Candidate combinations, one int array per entry; the filters overwrite matched entries
        /// with null in place.
        /// </summary>
        private List<int[]> _numberList;

        /// <summary>
        /// Filters the full candidate set with the forecast from the plan's most recent formula
        /// row, then stores the matched combinations, in string form, in the plan's
        /// AutoGroupResult.
        /// </summary>
        internal void BuildAutoGroupResult(PlanItem a) {
            _planItem = a;
            // The number of analysis positions sets the combination length for both candidate
            // lists built below.
            var analyCount = PublicExtendedFun.ToAnalyPosition(((PlanItem)_planItem).ChoiceItemName).Count;

            ICpApi cpApi = new CpApi();

            // The integer candidates and their string twins are built from the same game type and
            // length, so index i refers to the same combination in _numberList and groupNumb.
            var baseNumbers = PublicExtendedFun.GetBaseNumberInt(App.AppCoreProject.GameTypeGroup, analyCount);
            _numberList = cpApi.GetLotteryNumberList(true, false, baseNumbers);

            var lotResult = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, analyCount);
            var groupNumb = cpApi.GetLotteryNumberList(true, false, lotResult);

            // Only the last NowFormulaData row is used here; this throws if that list is empty.
            ApplyForecastFilter(((PlanItem)_planItem).NowFormulaData.Last().ForecastValue);

            var resultList = new List<string[]>();

            // Collects the combinations the filter nulled, that is, those matching the forecast,
            // not the survivors.
            for (var i = 0; i < _numberList.Count; i++) {
                if (_numberList[i] != null) {
                    continue;
                }

                // Takes the string form from the parallel list, because the int entry at this
                // index is now null.
                resultList.Add(groupNumb[i]);
            }

            var bbb = new PlanGroupResult
            {
                IsLott = true,
                isGroupNumb = false,
                CodeLength = analyCount,
                ResultList = resultList,
            };

            ((PlanItem)_planItem).AutoGroupResult = bbb;
        }

        /// <summary>
        /// For each formula row from index i onward that has no count yet, rebuilds the candidates,
        /// applies that row's forecast and stores how many matched. Returns the analysis position
        /// count.
        /// </summary>
        internal int ComputeAnalysisCount(PlanItem a, int i) {
            _planItem = a;

            var postionCount = PublicExtendedFun.ToAnalyPosition(((PlanItem)_planItem).ChoiceItemName).Count;

            ICpApi cpApi = new CpApi();

            // Each row gets a fresh _numberList, because the previous row's filter left nulls in
            // it.
            for (var j = i; j < a.NowFormulaData.Count; j++)
            {
                // A positive GroupNumberCount marks a row as already done, so calling again with
                // the same i skips finished rows. A row whose count came out as 0 is computed
                // again.
                if (a.NowFormulaData[j].GroupNumberCount > 0)
                {
                    continue;
                }

                // Builds one base list per analysis position, each parsed from the same
                // comma-separated resource string. With two positions the same integer list
                // appears twice.
                var groupNumb = Enumerable.Range(0, postionCount).Select(n => Resources.ResourceStrings.GetString(1208)).Select(s => s.Split(',').Select(x => int.Parse(x)).ToArray()).ToList();

                _numberList = cpApi.GetLotteryNumberList(true, false, groupNumb);

                var tempForecastValue = a.NowFormulaData[j].ForecastValue;

                ApplyForecastFilter(tempForecastValue);

                // Counts the nulls, which is the number of combinations matching this row's
                // forecast.
                a.NowFormulaData[j].GroupNumberCount = _numberList.Count(x => x == null);
            }

            return postionCount;
        }

        /// <summary>
        /// Sends the forecast to exactly one filter, chosen from the plan's choice-item group. A
        /// group not listed leaves _numberList unchanged, so nothing counts as matched.
        /// </summary>
        private void ApplyForecastFilter(List<string> forecastValues) {
            switch ((EChoiceItemList_Group)((PlanItem)_planItem).ChoiceItemGroupName) {
                case EChoiceItemList_Group.EChoiceItemList_Group_TYPE_EQPB:
                    FilterByFirstNumber(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_BALLNO:
                    FilterByBallNumber(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_BETTYPE:
                    FilterByBetType(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_BALLPOSTIONCOUNT:
                    FilterByPositionCount(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_BALLPOSTION:
                    FilterByPosition(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_TEN:
                    FilterByTen(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_SIZE:
                    FilterBySize(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_ODDSEVEN:
                    FilterByOddEven(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_PRIMENUMBER:
                    FilterByPrime(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_ODD_3:
                    FilterByModThree(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_ODD_45:
                    FilterByModFourFive(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_RESULT:
                    FilterBySum(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_SUMVALUETAIL:
                    FilterBySumTail(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_DRAGON_TIGER:
                    FilterByDragonTiger(forecastValues);
                    break;
                case EChoiceItemList_Group.EChoiceItemList_Group_ZHI_HE:
                    FilterBySumTotal(forecastValues);
                    break;
            }
        }

        /// <summary>
        /// Matches a combination when its first number is one of the forecast numbers.
        /// </summary>
        private void FilterByFirstNumber(List<string> forecastValues) {
            var forecastNumb = forecastValues.Select(x => int.Parse(x)).ToArray();

            for (var i = 0; i < _numberList.Count; i++) {
                if (forecastNumb.Contains(_numberList[i].First())) {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Matches a combination when any of its numbers is among the forecast numbers.
        /// </summary>
        private void FilterByBallNumber(List<string> forecastValues) {
            var forecastNumb = forecastValues.Select(x => int.Parse(x)).ToArray();

            for (var i = 0; i < _numberList.Count; i++) {
                var a = _numberList[i];
                if (a.Count(x => forecastNumb.Contains(x)) >= 1) {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Matches a combination when at least eventValue of its numbers are forecast numbers. The
        /// threshold comes from the specific choice item, EQ1 through EQ5.
        /// </summary>
        private void FilterByBetType(List<string> forecastValues) {
            // If the choice item is none of the five cases, the threshold stays -1, and every
            // combination passes the >= test and is nulled.
            var eventValue = -1;
            switch ((EChoiceItemList)((PlanItem)_planItem).ChoiceItemName)
            {
                case EChoiceItemList.EChoiceItemList_BBetType_EQ1:
                    eventValue = 1;
                    break;
                case EChoiceItemList.EChoiceItemList_BBetType_EQ2:
                    eventValue = 2;
                    break;
                case EChoiceItemList.EChoiceItemList_BBetType_EQ3:
                    eventValue = 3;
                    break;
                case EChoiceItemList.EChoiceItemList_BBetType_EQ4:
                    eventValue = 4;
                    break;
                case EChoiceItemList.EChoiceItemList_BBetType_EQ5:
                    eventValue = 5;
                    break;
            }

            var forecastNumb = forecastValues.Select(x => int.Parse(x)).ToArray();

            for (var i = 0; i < _numberList.Count; i++)
            {
                var a = _numberList[i];
                if (a.Count(x => forecastNumb.Contains(x)) >= eventValue)
                {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Matches a combination only when the count of its numbers found in the forecast equals
        /// the number of analysis positions. For a length-3 plan, all three numbers must be
        /// forecast numbers.
        /// </summary>
        private void FilterByPositionCount(List<string> forecastValues) {
            var forecastNumb = PublicExtendedFun.ToAnalyPosition(((PlanItem)_planItem).ChoiceItemName).Count;

            var betType = forecastValues.Select(x => int.Parse(x)).ToArray();

            for (var i = 0; i < _numberList.Count; i++)
            {
                var a = _numberList[i];
                var b = a.Count(x => betType.Contains(x));
                if (forecastNumb.Equals(b))
                {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Joins each number zero-padded to two digits, so [3, 11] becomes "0311", and compares
        /// that against the forecast strings.
        /// </summary>
        private void FilterByPosition(List<string> forecastValues) {
            for (var i = 0; i < _numberList.Count; i++)
            {
                var a = string.Concat(_numberList[i].Select(x => x.ToString().PadLeft(2, '0')));
                if (forecastValues.Contains(a))
                {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Uses the same two-digit joined key as FilterByPosition; for example, [1, 2] gives
        /// "0102".
        /// </summary>
        private void FilterByTen(List<string> forecastValues) {
            for (var i = 0; i < _numberList.Count; i++)
            {
                var a = string.Concat(_numberList[i].Select(x => x.ToString().PadLeft(2, '0')));
                if (forecastValues.Contains(a))
                {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Labels each combination by comparing its first two numbers: 龙 when the first is greater,
        /// 虎 when smaller, 合 when equal. It matches when that label is forecast, and it needs at
        /// least two numbers per combination.
        /// </summary>
        private void FilterByDragonTiger(List<string> forecastValues) {
            string a = null;

            for (var i = 0; i < _numberList.Count; i++)
            {
                if (_numberList[i][0] > _numberList[i][1])
                {
                    a = "龙";
                }
                else if (_numberList[i][0] < _numberList[i][1])
                {
                    a = "虎";
                }
                else
                {
                    a = "合";
                }

                if (forecastValues.Contains(a))
                {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Labels the first number 大 when it is 6 or more and 小 otherwise; for example, 5 gives 小.
        /// </summary>
        private void FilterBySize(List<string> forecastValues) {
            string a = null;

            for (var i = 0; i < _numberList.Count; i++)
            {
                a = _numberList[i].First() >= 6 ? "大" : "小";
                if (forecastValues.Contains(a))
                {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Labels the first number 双 when it is even and 单 when odd.
        /// </summary>
        private void FilterByOddEven(List<string> forecastValues) {
            string a = null;

            for (var i = 0; i < _numberList.Count; i++)
            {
                a = _numberList[i].First() % 2 == 0 ? "双" : "单";
                if (forecastValues.Contains(a))
                {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Labels the first number 质 or 合, depending on CpApi.IsPrimeNumber.
        /// </summary>
        private void FilterByPrime(List<string> forecastValues) {
            string a = null;

            ICpApi b = new CpApi();
            for (var i = 0; i < _numberList.Count; i++)
            {
                a = b.IsPrimeNumber(_numberList[i].First()) ? "质" : "合";
                if (forecastValues.Contains(a))
                {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Matches on the sum of the whole combination, padded to at least two digits; for example,
        /// 3+4 gives "07" and 10+9 gives "19".
        /// </summary>
        private void FilterBySum(List<string> forecastValues) {
            string a = string.Empty;

            for (int i = 0; i < _numberList.Count; i++)
            {
                a = _numberList[i].Sum().ToString().PadLeft(2, '0');
                if (forecastValues.Contains(a))
                {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Matches on the last digit of the sum; for example, a sum of 23 gives "3".
        /// </summary>
        private void FilterBySumTail(List<string> forecastValues) {
            string a = string.Empty;

            for (int i = 0; i < _numberList.Count; i++)
            {
                a = _numberList[i].Sum().ToString().Last().ToString();
                if (forecastValues.Contains(a))
                {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Matches on the first number's remainder mod 3; for example, 7 gives "1".
        /// </summary>
        private void FilterByModThree(List<string> forecastValues) {
            int calVaule = 3;
            string a = string.Empty;

            for (int i = 0; i < _numberList.Count; i++)
            {
                a = (_numberList[i].First() % calVaule).ToString();
                if (forecastValues.Contains(a))
                {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Chooses modulus 4 or 5 according to whether the choice item's text contains 四 or 五, then
        /// matches on the first number's remainder.
        /// </summary>
        private void FilterByModFourFive(List<string> forecastValues) {
            // If neither character appears, the modulus stays int.MaxValue. The remainder then
            // equals the number itself, so 7 gives "7".
            int calVaule = int.MaxValue;
            if (((PlanItem)_planItem).ChoiceItemName.ToString().Contains("四"))
            {
                calVaule = 4;
            }
            else if (((PlanItem)_planItem).ChoiceItemName.ToString().Contains("五"))
            {
                calVaule = 5;
            }

            string a = string.Empty;

            for (int i = 0; i < _numberList.Count; i++)
            {
                a = (_numberList[i].First() % calVaule).ToString();
                if (forecastValues.Contains(a))
                {
                    _numberList[i] = null;
                }
            }
        }

        /// <summary>
        /// Matches on the whole combination's sum. The reading depends on which of three choice
        /// items the plan has, and any other choice item leaves the list unchanged.
        /// </summary>
        private void FilterBySumTotal(List<string> forecastValues) {
            string a = string.Empty;

            if (((PlanItem)_planItem).ChoiceItemName.Equals(EChoiceItemList.EChoiceItemList_ClsZHI_HE_JH))
            {
                for (int i = 0; i < _numberList.Count; i++)
                {
                    // Sums of 29 or less are labelled 小; for example, 30 gives 大.
                    a = _numberList[i].Sum() <= 29 ? "小" : "大";
                    if (forecastValues.Contains(a))
                    {
                        _numberList[i] = null;
                    }
                }

                return;
            }
            
            // Labels the sum 双 when even and 单 when odd.
            if (((PlanItem)_planItem).ChoiceItemName.Equals(EChoiceItemList.EChoiceItemList_ClsZHI_HE_DS))
            {
                for (int i = 0; i < _numberList.Count; i++)
                {
                    a = _numberList[i].Sum() % 2 == 0 ? "双" : "单";
                    if (forecastValues.Contains(a))
                    {
                        _numberList[i] = null;
                    }
                }

                return;
            }
            
            if (((PlanItem)_planItem).ChoiceItemName.Equals(EChoiceItemList.EChoiceItemList_ClsZHI_HE_WR))
            {
                for (int i = 0; i < _numberList.Count; i++)
                {
                    // Takes the last digit of the sum: 0–4 is 小 and 5–9 is 大. For example, a sum
                    // of 37 has tail 7 and gives 大.
                    a = int.Parse(_numberList[i].Sum().ToString().Last().ToString()) <= 4 ? "小" : "大";
                    if (forecastValues.Contains(a))
                    {
                        _numberList[i] = null;
                    }
                }

                return;
            }
        }
    }
}
