/*
 * Narrows the full list of three-number combinations by scoring each one against the filters set
 * in the shared NarrowThreeKL10Project settings. StartNarrow loads the combinations twice, as int
 * arrays for testing and as string arrays for output, then runs each filter in turn. A filter with
 * nothing selected is skipped. An active filter raises the active-filter count and adds one pass
 * to each combination whose test result equals that filter's IsSure flag. The private helpers
 * apply single filter kinds through the same two counting fields, so they only make sense after
 * StartNarrow has reset those fields. At the end, combinations whose pass count lies in a range
 * derived from two error indexes are kept, optionally converted by SingleToGroup, and written back
 * into the shared result object.
 */
namespace dradaVia.NarrowTools.KL10
{
    using static zalvaVia.App;
    using zalvaVia.NarrowTools.KL10;
    using zenleNo.Classs;
    using zenleNo.KL10.Enums;
    using lanleTor;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Holds the state of one narrowing run. StartNarrow rebuilds every field, so repeated calls
    /// start from fresh lists and counts.
    /// </summary>
    internal class ThreeMethed
    {
        /// <summary>
        /// Supplies the combination lists, the prime test used by the prime filters, and the
        /// single-to-group conversion.
        /// </summary>
        private ICpApi _cpApi;
        /// <summary>
        /// Every candidate combination as numbers. All numeric filters test these arrays by index
        /// i.
        /// </summary>
        private List<int[]> _allIntLottery;
        /// <summary>
        /// The same candidates as strings. Index i is read alongside the int list, both when
        /// matching ResourceNum entries and when building the output.
        /// </summary>
        private List<string[]> _allStrLottery;
        private NarrowThree _narrowItem;
        /// <summary>
        /// Number of filters that were active in this run. Only a filter with at least one selected
        /// option adds to it.
        /// </summary>
        private int _nseNarrowLength;
        /// <summary>
        /// Per-combination pass count, with one slot per entry of the int list, all starting at
        /// zero.
        /// </summary>
        private int[] _narrowResultIndex;

        internal void StartNarrow()
        {
            this._cpApi = new CpApi();
            // Both lists are built from the same game type group with the same flags, and the code
            // treats their indexes as matching.
            List<int[]> baseNumberInt = PublicExtendedFun.GetBaseNumberInt(AppCoreProject.GameTypeGroup, 3);
            this._allIntLottery = this._cpApi.GetLotteryNumberList(true, false, baseNumberInt);
            List<string[]> baseNumberString = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, 3);
            this._allStrLottery = this._cpApi.GetLotteryNumberList(true, false, baseNumberString);
            // The settings come from the static App import. Their NarrowResult object also
            // receives the output at the end.
            this._narrowItem = NarrowThreeKL10Project;
            // Resetting the count and reallocating the pass array keeps passes from an earlier
            // call from carrying over.
            this._nseNarrowLength = 0;
            this._narrowResultIndex = new int[this._allIntLottery.Count];
            // Position filters for the first, second and third number, using indexes 0, 1 and 2 of
            // each combination.
            this.DinWei(this._narrowItem.DinWei1, 0);
            this.DinWei(this._narrowItem.DinWei2, 1);
            this.DinWei(this._narrowItem.DinWei3, 2);
            this.DanMa(this._narrowItem.DanMa1);
            this.DanZou(this._narrowItem.DanZou1);
            this.DanZou(this._narrowItem.DanZou2);
            // Sum-tail filter: the first character of each selected option's description is
            // compared with the last digit of the combination's sum. For example, 3+7+15=25 gives
            // '5'.
            List<char> list = (from a in this._narrowItem.HeWei.ValueList
                               where a.IsSelect
                               select PublicExtendedFun.ToDescription(a.EName).First<char>()).ToList<char>();
            if (list.Count >= 1)
            {
                this._nseNarrowLength++;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    if (list.Contains(this._allIntLottery[i].Sum().ToString().Last<char>()) == this._narrowItem.HeWei.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
            // Span filter: max minus min. For example, {3,7,15} gives 12, which passes when 12 is
            // among the selected spans.
            List<int> chosenValues = (from a in this._narrowItem.KuaDu.ValueList
                               where a.IsSelect
                               select int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList<int>();
            if (chosenValues.Count >= 1)
            {
                this._nseNarrowLength++;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    if (chosenValues.Contains(this._allIntLottery[i].Max() - this._allIntLottery[i].Min()) == this._narrowItem.KuaDu.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
            // Consecutive-number filter. L0, L2 and L3 match combinations with 0, 1 or 2
            // consecutive pairs, as counted by LianHaoCount.
            List<ENarrow3D> lianHaoList = (from a in this._narrowItem.LianHao.ValueList
                                           where a.IsSelect
                                           select (ENarrow3D)a.EName).ToList<ENarrow3D>();
            if (lianHaoList.Count >= 1)
            {
                this._nseNarrowLength++;

                bool matched = false;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    // matched is reset for each combination. The inner loop stops at the first
                    // option that fits, so the selected options combine as an OR.
                    matched = false;
                    for (int j = 0; j < lianHaoList.Count; j++)
                    {
                        switch (lianHaoList[j])
                        {
                            case ENarrow3D.LianHao_L0:
                                matched = this.LianHaoCount(this._allIntLottery[i]) == 0;
                                break;

                            case ENarrow3D.LianHao_L2:
                                matched = this.LianHaoCount(this._allIntLottery[i]) == 1;
                                break;

                            case ENarrow3D.LianHao_L3:
                                matched = this.LianHaoCount(this._allIntLottery[i]) == 2;
                                break;

                            default:
                                break;
                        }
                        if (matched)
                        {
                            break;
                        }
                    }
                    // Comparing with IsSure means a false IsSure counts passes for combinations
                    // that match none of the options.
                    if (matched == this._narrowItem.LianHao.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
            // Shape filter over the order of the three drawn numbers, using the same first-match
            // OR logic as the consecutive filter.
            List<ENarrow3D> chosenShapes = (from a in this._narrowItem.XinTai.ValueList
                                     where a.IsSelect
                                     select (ENarrow3D)a.EName).ToList<ENarrow3D>();
            if (chosenShapes.Count >= 1)
            {
                this._nseNarrowLength++;
                bool matched = false;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    matched = false;
                    for (int j = 0; j < chosenShapes.Count; j++)
                    {
                        switch (chosenShapes[j])
                        {
                            // Peak shape: the largest value must exceed both the first and last
                            // numbers. For example, {3,15,7} matches, but {15,3,7} does not
                            // because the max sits first.
                            case ENarrow3D.XinTai_TuXin:
                                var a1 = this._allIntLottery[i].Max();
                                matched = a1 > this._allIntLottery[i].First()
                                       && a1 > this._allIntLottery[i].Last();
                                break;

                            // Valley shape: the smallest value must be below both ends. For
                            // example, {9,2,7} matches.
                            case ENarrow3D.XinTai_OuXin:
                                var a2 = this._allIntLottery[i].Min();
                                matched = a2 < this._allIntLottery[i].First()
                                       && a2 < this._allIntLottery[i].Last();

                                break;

                            case ENarrow3D.XinTai_123:
                                // The two type codes passed to IsShangXiaShan select its ascending
                                // or descending check.
                                matched = this.IsShangXiaShan(this._allIntLottery[i], 0x7b);
                                break;

                            case ENarrow3D.XinTai_321:
                                matched = this.IsShangXiaShan(this._allIntLottery[i], 0x141);
                                break;

                            default:
                                break;
                        }
                        if (matched)
                        {
                            break;
                        }
                    }
                    if (matched == this._narrowItem.XinTai.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
            // chosenValues is reused for each ratio rule, so it must be cleared before it is refilled.
            chosenValues.Clear();
            // Big/small ratio options are turned into the number of big values they stand for,
            // from 0 to 3.
            foreach (ENarrow3D item in from a in this._narrowItem.DaXiaoBi.ValueList
                                       where a.IsSelect
                                       select (ENarrow3D)a.EName)
            {
                switch (item)
                {
                    case ENarrow3D.DaXiaoBi_03:
                        chosenValues.Add(0);
                        break;

                    case ENarrow3D.DaXiaoBi_12:
                        chosenValues.Add(1);
                        break;

                    case ENarrow3D.DaXiaoBi_21:
                        chosenValues.Add(2);
                        break;

                    case ENarrow3D.DaXiaoBi_30:
                        chosenValues.Add(3);
                        break;
                }
            }
            if (chosenValues.Count >= 1)
            {
                this._nseNarrowLength++;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    // A value of 11 or more counts as big. For example, {3,12,18} has 2 big values
                    // and passes if 2 was chosen.
                    if (chosenValues.Contains(this._allIntLottery[i].Count<int>(a => a >= 11)) == this._narrowItem.DaXiaoBi.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
            chosenValues.Clear();
            // Odd/even ratio options are mapped to an odd-value count in the same way.
            foreach (ENarrow3D item in from a in this._narrowItem.JiOuBi.ValueList
                                       where a.IsSelect
                                       select (ENarrow3D)a.EName)
            {
                switch (item)
                {
                    case ENarrow3D.JiOuBi_03:
                        chosenValues.Add(0);
                        break;

                    case ENarrow3D.JiOuBi_12:
                        chosenValues.Add(1);
                        break;

                    case ENarrow3D.JiOuBi_21:
                        chosenValues.Add(2);
                        break;

                    case ENarrow3D.JiOuBi_30:
                        chosenValues.Add(3);
                        break;
                }
            }
            if (chosenValues.Count >= 1)
            {
                this._nseNarrowLength++;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    // For example, {3,12,17} has 2 odd values.
                    if (chosenValues.Contains(this._allIntLottery[i].Count<int>(a => (a % 2) == 1)) == this._narrowItem.JiOuBi.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
            chosenValues.Clear();
            // Prime/composite ratio options are mapped to a prime count in the same way.
            foreach (ENarrow3D item in from a in this._narrowItem.ZhiHeBi.ValueList
                                       where a.IsSelect
                                       select (ENarrow3D)a.EName)
            {
                switch (item)
                {
                    case ENarrow3D.ZhiHeBi_03:
                        chosenValues.Add(0);
                        break;

                    case ENarrow3D.ZhiHeBi_12:
                        chosenValues.Add(1);
                        break;

                    case ENarrow3D.ZhiHeBi_21:
                        chosenValues.Add(2);
                        break;

                    case ENarrow3D.ZhiHeBi_30:
                        chosenValues.Add(3);
                        break;
                }
            }
            if (chosenValues.Count >= 1)
            {
                this._nseNarrowLength++;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    // The prime test comes from the API, so which values count as prime depends on
                    // IsPrimeNumber.
                    if (chosenValues.Contains(this._allIntLottery[i].Count<int>(a => this._cpApi.IsPrimeNumber(a))) == this._narrowItem.ZhiHeBi.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
            // Pattern filters keep only the digits of each selected option's enum name and compare
            // them with a per-position string built from the combination.
            List<string> chosenPatterns = (from a in this._narrowItem.DaXiao.ValueList
                                  where a.IsSelect
                                  select Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList<string>();
            if (chosenPatterns.Count >= 1)
            {
                this._nseNarrowLength++;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    // Big is '1' and small is '0', in draw order. For example, {3,12,18} gives
                    // "011".
                    if (chosenPatterns.Contains(string.Concat<char>(from a in this._allIntLottery[i] select (a >= 11) ? '1' : '0')) == this._narrowItem.DaXiao.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
            chosenPatterns = (from a in this._narrowItem.JiOu.ValueList
                     where a.IsSelect
                     select Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList<string>();
            if (chosenPatterns.Count >= 1)
            {
                this._nseNarrowLength++;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    // Odd is '1' and even is '0'. For example, {3,12,18} gives "100".
                    if (chosenPatterns.Contains(string.Concat<char>(from a in this._allIntLottery[i] select (a % 2) == 0 ? '0' : '1')) == this._narrowItem.JiOu.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
            chosenPatterns = (from a in this._narrowItem.ZhiHe.ValueList
                     where a.IsSelect
                     select Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList<string>();
            if (chosenPatterns.Count >= 1)
            {
                this._nseNarrowLength++;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    // Prime positions are '1' and all others are '0'.
                    if (chosenPatterns.Contains(string.Concat<char>(from a in this._allIntLottery[i] select this._cpApi.IsPrimeNumber(a) ? '1' : '0')) == this._narrowItem.ZhiHe.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
            // Remainder pattern: each number modulo 3, with the digits joined.
            chosenPatterns = (from a in this._narrowItem.LouSou.ValueList
                     where a.IsSelect
                     select Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList<string>();
            if (chosenPatterns.Count >= 1)
            {
                // Options whose names contain no digits become empty strings and are dropped. If
                // every option is dropped, the filter stays inactive.
                chosenPatterns.RemoveAll(a => string.IsNullOrEmpty(a));
            }
            if (chosenPatterns.Count >= 1)
            {
                this._nseNarrowLength++;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    // For example, {3,13,17} gives remainders 0, 1 and 2, so the pattern is "012".
                    if (chosenPatterns.Contains(string.Concat<int>(from a in this._allIntLottery[i] select a % 3)) == this._narrowItem.LouSou.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
            // Six user-supplied number-set filters, each counted as its own filter when non-empty.
            this.ResourceNum(this._narrowItem.DaDiHaoMa1);
            this.ResourceNum(this._narrowItem.DaDiHaoMa2);
            this.ResourceNum(this._narrowItem.DaDiHaoMa3);
            this.ResourceNum(this._narrowItem.DaDiHaoMa4);
            this.ResourceNum(this._narrowItem.DaDiHaoMa5);
            this.ResourceNum(this._narrowItem.DaDiHaoMa6);
            // Each error index is turned into an allowed pass count. With 8 active filters and
            // error indexes 0 and 2, the bounds are 8 and 6. Taking the min and max makes the
            // order of the two indexes irrelevant.
            List<int> passBounds = (from a in new List<int> { NarrowThreeKL10Project.NarrowResult.ErrorIndexA, NarrowThreeKL10Project.NarrowResult.ErrorIndexB }
                               select (this._nseNarrowLength - a)).ToList<int>();
            int maxPasses = passBounds.Max();
            int minPasses = passBounds.Min();
            List<string[]> results = new List<string[]>();
            for (int i = 0; i < this._narrowResultIndex.Length; i++)
            {
                // Both bounds are inclusive. In the example, combinations that passed 6, 7 or 8
                // filters are kept.
                if ((this._narrowResultIndex[i] >= minPasses) && (this._narrowResultIndex[i] <= maxPasses))
                {
                    // Output is taken from the string list at the same index as the int
                    // combination that was scored.
                    results.Add(this._allStrLottery[i]);
                }
            }
            if (!NarrowThreeKL10Project.NarrowResult.IsSengleNum)
            {
                // When single numbers are not wanted, the kept list is passed to SingleToGroup
                // before it is stored.
                results = this._cpApi.SingleToGroup(results);
            }
            // Both the list and its count are stored, so the count always describes the stored,
            // possibly converted, list.
            NarrowThreeKL10Project.NarrowResult.NarrowResultList = results;
            NarrowThreeKL10Project.NarrowResult.NarrowResultListLength = results.Count;
        }

        /// <summary>
        /// Number-set filter: a combination passes when whether its joined string is in the set
        /// equals IsSure. An empty NarrowValue leaves the filter inactive.
        /// </summary>
        private void ResourceNum(ConnectMatc value)
        {
            if (value.NarrowValue.Count >= 1)
            {
                this._nseNarrowLength++;
                var dic = new Dictionary<string, int>();
                for (int i = 0; i < value.NarrowValue.Count; i++)
                {
                    // Each entry is joined into one string key. Duplicate entries overwrite the
                    // same key, so they act as one.
                    dic[string.Concat(value.NarrowValue[i])] = i;
                }
                for (int i = 0; i < this._allStrLottery.Count; i++)
                {
                    // Matching is by exact joined string, so number order and formatting must
                    // match the string list's entries.
                    if (dic.Keys.Contains<string>(string.Concat(this._allStrLottery[i])) == value.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// Checks for a monotone run across all values. Equal neighbours are allowed, but the first
        /// and last values must differ strictly, so {5,5,5} fails. Any other type code returns
        /// false.
        /// </summary>
        private bool IsShangXiaShan(int[] values, int type)
        {
            if (type == 0x7b)
            {
                // Ascending case. For example, {2,2,9} passes, while {2,9,4} returns false at the
                // second step.
                if (values.First<int>() < values.Last<int>())
                {
                    for (int i = 0; i < (values.Length - 1); i++)
                    {
                        if (values[i] > values[i + 1])
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            else if ((type == 0x141) && (values.First<int>() > values.Last<int>()))
            {
                // Descending case, mirroring the ascending loop with the comparison reversed.
                for (int i = 0; i < (values.Length - 1); i++)
                {
                    if (values[i] < values[i + 1])
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts adjacent consecutive pairs after removing duplicates and sorting. Because the
        /// values are then distinct and ascending, a difference of -1 can only occur between
        /// neighbours. For example, {6,4,5} gives 2 and {5,5,6} gives 1.
        /// </summary>
        private int LianHaoCount(int[] values)
        {
            var values2 = values.Distinct<int>().ToList<int>();
            values2.Sort();
            int num = 0;
            for (int i = 0; i < (values2.Count - 1); i++)
            {
                for (int j = i + 1; j < values2.Count; j++)
                {
                    if ((values2[i] - values2[j]) == -1)
                    {
                        num++;
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Position filter: a combination passes when the value at postion being among the selected
        /// numbers equals IsSure. postion must be a valid index into every combination.
        /// </summary>
        private void DinWei(NarrowItem value, int postion)
        {
            List<int> list = (from a in value.ValueList
                              where a.IsSelect
                              select int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList<int>();
            if (list.Count >= 1)
            {
                this._nseNarrowLength++;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    if (list.Contains(this._allIntLottery[i][postion]) == value.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// Must-contain filter: a combination passes when containing at least one selected number
        /// equals IsSure.
        /// </summary>
        private void DanMa(NarrowItem value)
        {
            List<int> values = (from a in value.ValueList
                                where a.IsSelect
                                select int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList<int>();
            if (values.Count >= 1)
            {
                this._nseNarrowLength++;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    if ((from a in values where this._allIntLottery[i].Contains<int>(a) select a).Count<int>() >= 1 == value.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// Hit-count filter: counts how many of the selected numbers appear in the combination.
        /// Both the number list and the count list need a selection for the filter to be active.
        /// </summary>
        private void DanZou(NumbGroupMatc_LottType value)
        {
            List<int> list = (from a in value.NumberList
                              where a.IsSelect
                              select int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList<int>();
            List<int> chosenCounts = (from a in value.ValueList
                               where a.IsSelect
                               select int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList<int>();
            if ((list.Count >= 1) && (chosenCounts.Count >= 1))
            {
                this._nseNarrowLength++;
                for (int i = 0; i < this._allIntLottery.Count; i++)
                {
                    // For example, selected numbers {2,5,9} against {2,9,14} give 2 hits, which
                    // pass when 2 is a chosen count. This test is not compared with IsSure.
                    if (chosenCounts.Contains(list.Count<int>(a => this._allIntLottery[i].Contains<int>(a))))
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
        }
    }
}
