/*
 * Narrows the full set of three-digit combinations by applying every filter configured in
 * App.NarrowThreeSSCProject and keeping those that pass enough of them. StartNarrow builds the
 * candidate list and then runs each filter group in turn: inline loops for whole-number
 * properties, and the private helpers for per-position, pair, compound and connect-set filters.
 * Every active filter adds one to the shared filter counter and one to each passing combination's
 * score in the parallel score array. The final step turns the two configured error indexes into an
 * allowed score range and writes the surviving combinations, as strings, back into the project's
 * result object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using zenleNo;
using zenleNo.Classs;
using zenleNo.SSC.Enums;
using zalvaVia;
using zalvaVia.NarrowTools.SSC;
using lanleTor;
using dradaVia;

namespace dradaVia.NarrowTools.SSC
{
    /// <summary>
    /// S3D: 时时彩，三星
    /// </summary>
    internal class ThreeMethed
    {
        /// <summary>
        /// Created anew at the start of each StartNarrow run; used to expand digit sets into
        /// combinations and, at the end, to convert results to groups.
        /// </summary>
        private ICpApi _cpApi;
        /// <summary>
        /// Candidate combinations as int arrays, one digit per position; every filter reads index i
        /// here and writes the matching index i of _narrowResultIndex.
        /// </summary>
        private List<int[]> _allIntLottery;
        /// <summary>
        /// Filter settings for this run, read from App.NarrowThreeSSCProject when StartNarrow
        /// begins.
        /// </summary>
        private NarrowThree _narrowItem;

        /// <summary>
        /// Number of filters that had at least one selection in this run. Filters with nothing
        /// selected do not add to it, so they do not raise the pass threshold.
        /// </summary>
        private int _nseNarrowLength;
        /// <summary>
        /// Per-combination pass counter, indexed in parallel with _allIntLottery; the result step
        /// compares each entry with the range derived from _nseNarrowLength.
        /// </summary>
        private int[] _narrowResultIndex;

        /// <summary>
        /// Runs the whole narrowing pass. Every field is reset here, so a call never carries counts
        /// over from an earlier one; the filter blocks may run in any order because each only
        /// increments counters, but all must finish before the result region reads the totals.
        /// </summary>
        internal void StartNarrow()
        {
            _cpApi = new CpApi();

            // Base digit sets for three positions, chosen by the current game type group, are
            // expanded into the candidate list that every filter below iterates.
            List<int[]> baseNumberInt = PublicExtendedFun.GetBaseNumberInt(App.AppCoreProject.GameTypeGroup, 3);
            _allIntLottery = _cpApi.GetLotteryNumberList(false, false, baseNumberInt);
            _nseNarrowLength = 0;
            // Fixed at 1000 entries; the result loop walks all of them and reads the same index
            // from the string combination list built at the end.
            _narrowResultIndex = new int[1000];
            _narrowItem = App.NarrowThreeSSCProject;

            #region 定胆
            // Per-position filters: the second argument is the digit position, 0 to 2, checked by
            // DinWei.
            DinWei(_narrowItem.DinWei1, 0);
            DinWei(_narrowItem.DinWei2, 1);
            DinWei(_narrowItem.DinWei3, 2);
            #endregion
            #region 胆码
            // Each DanMa call is an independent filter and adds its own pass point.
            DanMa(_narrowItem.DanMa1);
            DanMa(_narrowItem.DanMa2);
            DanMa(_narrowItem.DanMa3);
            #endregion
            #region 胆组
            // Each DanZou group is a separate filter; a group with no digits typed or no count
            // selected is skipped entirely.
            DanZou(_narrowItem.DanZou1);
            DanZou(_narrowItem.DanZou2);
            DanZou(_narrowItem.DanZou3);
            DanZou(_narrowItem.DanZou4);
            #endregion
            #region 和值
            // Selected sums come from the option descriptions parsed as integers; int.Parse throws
            // FormatException if a description is not numeric. The list is reused further down for
            // other filters.
            List<int> hezhiToCheckb = _narrowItem.HeZhi.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (hezhiToCheckb.Count >= 1)
            {
                // Pattern used by every filter: count this filter once, then give a point to each
                // combination whose match result equals IsSure. With IsSure true, matching
                // combinations score; with IsSure false, the non-matching ones score instead.
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Digit sum of the combination, e.g. 3,4,8 gives 15, which scores only if 15
                    // is among the selected sums (when IsSure is true).
                    if (hezhiToCheckb.Contains(_allIntLottery[i].Sum()) == _narrowItem.HeZhi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 合尾
            // Only the first character of each selected description is kept, so the list holds
            // single characters compared against the last character of the sum.
            List<char> heweiToCheck = _narrowItem.HeWei.ValueList.Where(a => a.IsSelect).Select(a => a.EName.ToDescription().First()).ToList();
            if (heweiToCheck.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Last character of the sum's decimal text, e.g. sum 15 gives '5', sum 7 gives
                    // '7'.
                    if (heweiToCheck.Contains((_allIntLottery[i].Sum()).ToString().Last()) == _narrowItem.HeWei.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 跨度
            List<int> kuaduToCheck = _narrowItem.KuaDu.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (kuaduToCheck.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Span is the largest digit minus the smallest, e.g. 2,9,4 gives 7.
                    if (kuaduToCheck.Contains(_allIntLottery[i].Max() - _allIntLottery[i].Min()) == _narrowItem.KuaDu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 重号
            // Options are cast to ENarrow3D and checked below; any option not handled by the
            // switch leaves the condition false.
            List<ENarrow3D> chonghaoToCheck = _narrowItem.ChongHao.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow3D)a.EName).ToList();
            if (chonghaoToCheck.Count >= 1)
            {
                _nseNarrowLength++;
                bool isCond = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Reset per combination so a match from the previous combination cannot leak
                    // in.
                    isCond = false;
                    for (int j = 0; j < chonghaoToCheck.Count; j++)
                    {
                        switch (chonghaoToCheck[j])
                        {
                            case ENarrow3D.ChongHao_3:
                                // Highest equals lowest only when all three digits are the same.
                                isCond = (_allIntLottery[i].Max() == _allIntLottery[i].Min());
                                break;
                            case ENarrow3D.ChongHao_2:
                                // Exactly two distinct values, e.g. 5,5,2.
                                isCond = (_allIntLottery[i].Distinct().Count() == 2);
                                break;
                            case ENarrow3D.ChongHao_0:
                                // Three distinct values, e.g. 1,4,7.
                                isCond = (_allIntLottery[i].Distinct().Count() == 3);
                                break;
                            default:
                                break;
                        }
                        // Selected options are OR-ed: the first one that matches stops the loop,
                        // so isCond is true if any selected option applies.
                        if (isCond)
                        {
                            break;
                        }
                    }
                    // Compared after the option loop so each combination contributes at most one
                    // point for this filter, whatever the number of options.
                    if (isCond == _narrowItem.ChongHao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 连号
            List<ENarrow3D> lianhaoToCheck = _narrowItem.LianHao.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow3D)a.EName).ToList();
            if (lianhaoToCheck.Count >= 1)
            {
                _nseNarrowLength++;
                bool isCond = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    isCond = false;
                    for (int j = 0; j < lianhaoToCheck.Count; j++)
                    {
                        switch (lianhaoToCheck[j])
                        {
                            case ENarrow3D.LianHao_L0:
                                // LianHaoCount returns 0, 2 or more; see that method for how runs
                                // across 9 and 0 are counted.
                                isCond = (LianHaoCount(_allIntLottery[i]) == 0);
                                break;
                            case ENarrow3D.LianHao_L2:
                                isCond = (LianHaoCount(_allIntLottery[i]) == 2);
                                break;
                            case ENarrow3D.LianHao_L3:
                                isCond = (LianHaoCount(_allIntLottery[i]) == 3);
                                break;
                            default:
                                break;
                        }
                        if (isCond)
                        {
                            break;
                        }
                    }
                    if (isCond == _narrowItem.LianHao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 形态
            // Shape options, OR-ed the same way as the repeat-digit filter above.
            List<ENarrow3D> xintaiToCheck = _narrowItem.XinTai.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow3D)a.EName).ToList();
            if (xintaiToCheck.Count >= 1)
            {
                _nseNarrowLength++;
                bool isCond = false;
                int temp;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    isCond = false;
                    for (int j = 0; j < xintaiToCheck.Count; j++)
                    {
                        switch (xintaiToCheck[j])
                        {
                            case ENarrow3D.XinTai_TuXin:
                                temp = _allIntLottery[i].Max();
                                // True only when the largest digit is strictly above both ends,
                                // e.g. 2,8,5; with 8,8,5 the max equals the first digit, so it
                                // fails.
                                isCond = (temp > _allIntLottery[i].First() && temp > _allIntLottery[i].Last());
                                break;
                            case ENarrow3D.XinTai_OuXin:
                                temp = _allIntLottery[i].Min();
                                // Mirror of the case above: the smallest digit must be strictly
                                // below both ends, e.g. 6,1,4.
                                isCond = (temp < _allIntLottery[i].First() && temp < _allIntLottery[i].Last());
                                break;
                            case ENarrow3D.XinTai_123:
                                // Strictly increasing left to right, e.g. 1,4,7; see
                                // IsShangXiaShan.
                                isCond = IsShangXiaShan(_allIntLottery[i], 123);
                                break;
                            case ENarrow3D.XinTai_321:
                                isCond = IsShangXiaShan(_allIntLottery[i], 321);
                                break;
                            default:
                                break;
                        }
                        if (isCond)
                        {
                            break;
                        }
                    }
                    if (isCond == _narrowItem.XinTai.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 大小比
            // The sum list is cleared and reused to hold the selected counts, 0 to 3, that the
            // switch below maps each option to.
            hezhiToCheckb.Clear();
            foreach (var item in _narrowItem.DaXiaoBi.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow3D)a.EName))
            {
                switch (item)
                {
                    case ENarrow3D.DaXiaoBi_03:
                        hezhiToCheckb.Add(0);
                        break;
                    case ENarrow3D.DaXiaoBi_12:
                        hezhiToCheckb.Add(1);
                        break;
                    case ENarrow3D.DaXiaoBi_21:
                        hezhiToCheckb.Add(2);
                        break;
                    case ENarrow3D.DaXiaoBi_30:
                        hezhiToCheckb.Add(3);
                        break;
                    default:
                        break;
                }
            }
            if (hezhiToCheckb.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Counts digits 5 and above, e.g. 7,2,5 has two, so it matches when the option
                    // mapped to 2 is selected.
                    if (hezhiToCheckb.Contains(_allIntLottery[i].Count(a => (a >= 5))) == _narrowItem.DaXiaoBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 奇偶比
            hezhiToCheckb.Clear();
            foreach (var item in _narrowItem.JiOuBi.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow3D)a.EName))
            {
                switch (item)
                {
                    case ENarrow3D.JiOuBi_03:
                        hezhiToCheckb.Add(0);
                        break;
                    case ENarrow3D.JiOuBi_12:
                        hezhiToCheckb.Add(1);
                        break;
                    case ENarrow3D.JiOuBi_21:
                        hezhiToCheckb.Add(2);
                        break;
                    case ENarrow3D.JiOuBi_30:
                        hezhiToCheckb.Add(3);
                        break;
                    default:
                        break;
                }
            }
            if (hezhiToCheckb.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Counts odd digits, e.g. 3,4,9 has two.
                    if (hezhiToCheckb.Contains(_allIntLottery[i].Count(a => (a % 2 == 1))) == _narrowItem.JiOuBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 质合比
            hezhiToCheckb.Clear();
            foreach (var item in _narrowItem.ZhiHeBi.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow3D)a.EName))
            {
                switch (item)
                {
                    case ENarrow3D.ZhiHeBi_03:
                        hezhiToCheckb.Add(0);
                        break;
                    case ENarrow3D.ZhiHeBi_12:
                        hezhiToCheckb.Add(1);
                        break;
                    case ENarrow3D.ZhiHeBi_21:
                        hezhiToCheckb.Add(2);
                        break;
                    case ENarrow3D.ZhiHeBi_30:
                        hezhiToCheckb.Add(3);
                        break;
                    default:
                        break;
                }
            }
            if (hezhiToCheckb.Count >= 1)
            {
                // Digits counted as members of this set; the same set is used again in the pattern
                // filter below, and the count is compared with the selected 0 to 3 values.
                int[] zhiShous = { 1, 2, 3, 5, 7 };
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (hezhiToCheckb.Contains(_allIntLottery[i].Count(a => zhiShous.Contains(a))) == _narrowItem.ZhiHeBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 大小
            // Each option name is stripped to its digits, giving a pattern string compared with
            // the combination's own 0/1 string.
            List<string> daxiaoToCheck = _narrowItem.DaXiao.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (daxiaoToCheck.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Builds a 0/1 string per position, '1' for a digit of 5 or more, e.g. 7,2,5
                    // gives "101".
                    if (daxiaoToCheck.Contains(String.Concat(_allIntLottery[i].Select(a => (a >= 5) ? '1' : '0'))) == _narrowItem.DaXiao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 奇偶
            daxiaoToCheck = _narrowItem.JiOu.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (daxiaoToCheck.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // '1' marks an odd digit, e.g. 3,4,9 gives "101".
                    if (daxiaoToCheck.Contains(String.Concat(_allIntLottery[i].Select(a => (a % 2 == 0) ? '0' : '1'))) == _narrowItem.JiOu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 质合
            daxiaoToCheck = _narrowItem.ZhiHe.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (daxiaoToCheck.Count >= 1)
            {
                int[] zhiShous = { 1, 2, 3, 5, 7 };
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // '1' marks a digit in the set above, e.g. 2,4,7 gives "101".
                    if (daxiaoToCheck.Contains(String.Concat(_allIntLottery[i].Select(a => zhiShous.Contains(a) ? '1' : '0'))) == _narrowItem.ZhiHe.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 012路
            // Same digit-stripping as above; option names with no digits become empty strings.
            daxiaoToCheck = _narrowItem.LouSou.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (daxiaoToCheck.Count >= 1)
            {
                // Empty patterns are dropped so that, when no selected option has digits, the
                // count check below fails and the filter stays inactive.
                daxiaoToCheck.RemoveAll(delegate(String a) { return String.IsNullOrEmpty(a); });
            }
            if (daxiaoToCheck.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Concatenates each digit modulo 3, e.g. 4,5,9 gives "120".
                    if (daxiaoToCheck.Contains(String.Concat(_allIntLottery[i].Select(a => a % 3))) == _narrowItem.LouSou.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 两码跨
            // Whole-combination pair filters: each checks the three pairs (0,1), (0,2), (1,2)
            // together and passes if any selected value occurs among them.
            hezhiToCheckb = _narrowItem.LiangMaKua_All.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (hezhiToCheckb.Count >= 1)
            {
                _nseNarrowLength++;
                List<int> spanList = new List<int>();
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    spanList.Clear();
                    // Absolute differences of the three pairs, e.g. 1,6,3 gives 5, 2 and 3.
                    spanList.Add(Math.Abs(_allIntLottery[i][0] - _allIntLottery[i][1]));
                    spanList.Add(Math.Abs(_allIntLottery[i][0] - _allIntLottery[i][2]));
                    spanList.Add(Math.Abs(_allIntLottery[i][1] - _allIntLottery[i][2]));
                    // True when at least one selected value appears among the three pair values.
                    if ((hezhiToCheckb.Count(a => spanList.Contains(a)) >= 1) == _narrowItem.LiangMaKua_All.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Last character of each pair sum, e.g. 4,8,9 gives '2', '3' and '7'.
            heweiToCheck = _narrowItem.LiangMaHe_All.ValueList.Where(a => a.IsSelect).Select(a => a.EName.ToDescription().First()).ToList();
            if (heweiToCheck.Count >= 1)
            {
                _nseNarrowLength++;
                List<char> tailList = new List<char>();
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    tailList.Clear();
                    tailList.Add((_allIntLottery[i][0] + _allIntLottery[i][1]).ToString().Last());
                    tailList.Add((_allIntLottery[i][0] + _allIntLottery[i][2]).ToString().Last());
                    tailList.Add((_allIntLottery[i][1] + _allIntLottery[i][2]).ToString().Last());
                    if ((heweiToCheck.Count(a => tailList.Contains(a)) >= 1) == _narrowItem.LiangMaHe_All.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Pair difference taken one way round, with 10 added to the first digit when it is
            // smaller, so the result always falls in 0 to 9.
            hezhiToCheckb = _narrowItem.LiangMaCha_All.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (hezhiToCheckb.Count >= 1)
            {
                _nseNarrowLength++;
                List<int> spanList = new List<int>();
                int temp = -1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    spanList.Clear();
                    // E.g. first digit 2, second 7: 2 < 7, so 12 - 7 = 5; with 7 then 2 the result
                    // is 7 - 2 = 5 as well, but 3 then 8 gives 5 while 8 then 3 gives 5 too; 1
                    // then 4 gives 7 against 4 then 1 giving 3.
                    temp = (_allIntLottery[i][0] < _allIntLottery[i][1]) ? (_allIntLottery[i][0] + 10) : _allIntLottery[i][0];
                    spanList.Add(temp - _allIntLottery[i][1]);
                    temp = (_allIntLottery[i][0] < _allIntLottery[i][2]) ? (_allIntLottery[i][0] + 10) : _allIntLottery[i][0];
                    spanList.Add(temp - _allIntLottery[i][2]);
                    temp = (_allIntLottery[i][1] < _allIntLottery[i][2]) ? (_allIntLottery[i][1] + 10) : _allIntLottery[i][1];
                    spanList.Add(temp - _allIntLottery[i][2]);
                    if ((hezhiToCheckb.Count(a => spanList.Contains(a)) >= 1) == _narrowItem.LiangMaCha_All.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Last character of each pair product, e.g. 7 and 8 give 56, so '6'.
            heweiToCheck = _narrowItem.LiangMaJi_All.ValueList.Where(a => a.IsSelect).Select(a => a.EName.ToDescription().First()).ToList();
            if (heweiToCheck.Count >= 1)
            {
                _nseNarrowLength++;
                List<char> tailList = new List<char>();
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    tailList.Clear();
                    tailList.Add((_allIntLottery[i][0] * _allIntLottery[i][1]).ToString().Last());
                    tailList.Add((_allIntLottery[i][0] * _allIntLottery[i][2]).ToString().Last());
                    tailList.Add((_allIntLottery[i][1] * _allIntLottery[i][2]).ToString().Last());
                    if ((heweiToCheck.Count(a => tailList.Contains(a)) >= 1) == _narrowItem.LiangMaJi_All.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Per-pair versions of the four pair filters; the two numbers are the positions
            // compared, and each call is its own filter.
            LiangMaKua(_narrowItem.LiangMaKua12, 0, 1);
            LiangMaKua(_narrowItem.LiangMaKua13, 0, 2);
            LiangMaKua(_narrowItem.LiangMaKua23, 1, 2);

            LiangMaHe(_narrowItem.LiangMaHe12, 0, 1);
            LiangMaHe(_narrowItem.LiangMaHe13, 0, 2);
            LiangMaHe(_narrowItem.LiangMaHe23, 1, 2);

            LiangMaCha(_narrowItem.LiangMaCha12, 0, 1);
            LiangMaCha(_narrowItem.LiangMaCha13, 0, 2);
            LiangMaCha(_narrowItem.LiangMaCha23, 1, 2);

            LiangMaJi(_narrowItem.LiangMaJi12, 0, 1);
            LiangMaJi(_narrowItem.LiangMaJi13, 0, 2);
            LiangMaJi(_narrowItem.LiangMaJi23, 1, 2);
            #endregion
            #region 复式
            // Each compound set is a separate filter; see FuShi for how hits are counted.
            FuShi(_narrowItem.FuShi1);
            FuShi(_narrowItem.FuShi2);
            FuShi(_narrowItem.FuShi3);
            FuShi(_narrowItem.FuShi4);
            FuShi(_narrowItem.FuShi5);
            FuShi(_narrowItem.FuShi6);
            FuShi(_narrowItem.FuShi7);
            #endregion
            #region 两连号组态
            // ConnectNum is used both for these pair settings and for the DaDiHaoMa sets below.
            ConnectNum(_narrowItem.ConnectNum2D_All);
            ConnectNum(_narrowItem.ConnectNum2D_12);
            ConnectNum(_narrowItem.ConnectNum2D_13);
            ConnectNum(_narrowItem.ConnectNum2D_23);
            #endregion
            #region 大底号码
            ConnectNum(_narrowItem.DaDiHaoMa1);
            ConnectNum(_narrowItem.DaDiHaoMa2);
            ConnectNum(_narrowItem.DaDiHaoMa3);
            ConnectNum(_narrowItem.DaDiHaoMa4);
            ConnectNum(_narrowItem.DaDiHaoMa5);
            ConnectNum(_narrowItem.DaDiHaoMa6);
            #endregion
            #region 结果
            // Two error allowances from the result settings; their order does not matter because
            // the min and max are taken next.
            List<int> errorList = new List<int> { App.NarrowThreeSSCProject.NarrowResult.ErrorIndexA, App.NarrowThreeSSCProject.NarrowResult.ErrorIndexB };
            // Converts each allowance into a required score, e.g. 10 active filters with
            // allowances 0 and 2 give required scores 10 and 8.
            List<int> maxErrorList = errorList.Select(a => _nseNarrowLength - a).ToList();
            int maxError = maxErrorList.Max();
            int minError = maxErrorList.Min();

            // Three positions, each with the digit strings 0 to 9, expanded below into string
            // combinations that must come out in the same order as _allIntLottery for the index
            // lookup to match.
            List<string[]> allIntLotteryB = Enumerable.Range(0, 3).Select(i => "0,1,2,3,4,5,6,7,8,9".Split(',')).ToList();
            List<string[]> allIntLotteryD = _cpApi.GetLotteryNumberList(false, false, allIntLotteryB);
            List<string[]> resultList = new List<string[]>();
            // Keeps combinations whose score lies in the inclusive range, e.g. scores 8, 9 or 10
            // in the example above. With no active filters, both bounds are 0 minus the
            // allowances.
            for (int i = 0; i < _narrowResultIndex.Length; i++)
            {
                if (_narrowResultIndex[i] >= minError && _narrowResultIndex[i] <= maxError)
                {
                    resultList.Add(allIntLotteryD[i]);
                }
            }
            // When the single-number flag is off, the kept combinations are passed through
            // SingleToGroup before being stored.
            if (!(App.NarrowThreeSSCProject.NarrowResult.IsSengleNum))
            {
                resultList = _cpApi.SingleToGroup(resultList);
            }
            // Both the list and its length are written back to the shared project so other code
            // can read them.
            App.NarrowThreeSSCProject.NarrowResult.NarrowResultList = resultList;
            App.NarrowThreeSSCProject.NarrowResult.NarrowResultListLength = resultList.Count;
            #endregion
        }
        /// <summary>
        /// 两码跨
        /// </summary>
        /// <param name="narrowItem"></param>
        private void LiangMaKua(NarrowItem narrowItem, int positionA, int positionB)
        {
            // One pair version of the whole-combination span filter: absolute difference between
            // the two given positions.
            List<Int32> hezhiToCheckb;
            hezhiToCheckb = narrowItem.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (hezhiToCheckb.Count >= 1)
            {

                _nseNarrowLength++;
                int temp = -1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // E.g. positions 0 and 2 of 8,1,3 give |8 - 3| = 5.
                    temp = Math.Abs(_allIntLottery[i][positionA] - _allIntLottery[i][positionB]);
                    if ((hezhiToCheckb.Contains(temp)) == narrowItem.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
        /// <summary>
        /// Last character of the sum of the digits at two positions, compared with the first
        /// character of each selected description.
        /// </summary>
        private void LiangMaHe(NarrowItem narrowItem, int positionA, int positionB)
        {
            List<Char> daxiaoToCheck;
            daxiaoToCheck = narrowItem.ValueList.Where(a => a.IsSelect).Select(a => a.EName.ToDescription().First()).ToList();
            if (daxiaoToCheck.Count >= 1)
            {
                _nseNarrowLength++;
                char temp;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // E.g. 6 and 7 give 13, so '3'.
                    temp = (_allIntLottery[i][positionA] + _allIntLottery[i][positionB]).ToString().Last();
                    if ((daxiaoToCheck.Contains(temp)) == narrowItem.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
        /// <summary>
        /// Difference from positionA to positionB with a wrap: 10 is added to the first digit when
        /// it is smaller, so the result is 0 to 9.
        /// </summary>
        private void LiangMaCha(NarrowItem narrowItem, int positionA, int positionB)
        {
            List<Int32> hezhiToCheckb;
            hezhiToCheckb = narrowItem.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (hezhiToCheckb.Count >= 1)
            {
                _nseNarrowLength++;
                int temp = -1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // E.g. positionA digit 3, positionB digit 8: 3 < 8, so 13 - 8 = 5.
                    temp = (_allIntLottery[i][positionA] < _allIntLottery[i][positionB]) ? (_allIntLottery[i][positionA] + 10) : _allIntLottery[i][positionA];
                    temp = temp - _allIntLottery[i][positionB];
                    if ((hezhiToCheckb.Contains(temp)) == narrowItem.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
        /// <summary>
        /// Last character of the product of the digits at two positions.
        /// </summary>
        private void LiangMaJi(NarrowItem narrowItem, int positionA, int positionB)
        {
            List<Char> daxiaoToCheck;
            daxiaoToCheck = narrowItem.ValueList.Where(a => a.IsSelect).Select(a => a.EName.ToDescription().First()).ToList();
            if (daxiaoToCheck.Count >= 1)
            {
                _nseNarrowLength++;
                char temp;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // E.g. 4 and 9 give 36, so '6'; any product with 0 gives '0'.
                    temp = (_allIntLottery[i][positionA] * _allIntLottery[i][positionB]).ToString().Last();
                    if ((daxiaoToCheck.Contains(temp)) == narrowItem.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
        /// <summary>
        /// Matches combinations against a set of digit strings at one or more position groups. Keys
        /// are the NarrowValue entries concatenated; the indexer overwrites on duplicates, so
        /// repeated entries are harmless here. Nothing runs when NarrowValue is empty.
        /// </summary>
        private void ConnectNum(ConnectMatc value)
        {
            if (value.NarrowValue.Count >= 1)
            {
                // Several position groups: count how many groups form a key in the set, and pass
                // by whether that count is among the selected values, against IsSure.
                if (value.ConnectPositions.Count > 1)
                {
                    if (value.ValueList.Count(a => a.IsSelect) >= 1)
                    {
                        _nseNarrowLength++;
                        var dictionary = new Dictionary<string, int>();
                        for (int i = 0; i < value.NarrowValue.Count; i++)
                        {
                            dictionary[string.Concat(value.NarrowValue[i])] = i;
                        }
                        var valueList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
                        var allConnects = new int[value.ConnectPositions.Count];
                        for (int i = 0; i < _allIntLottery.Count; i++)
                        {
                            for (int j = 0; j < value.ConnectPositions.Count; j++)
                            {
                                // Digits at this group's positions concatenated in order, e.g.
                                // positions 0 and 2 of 4,7,1 give "41".
                                var key = string.Concat(value.ConnectPositions[j].Select(a => _allIntLottery[i][a]));
                                allConnects[j] = (dictionary.Keys.Contains(key)) ? 1 : 0;
                            }
                            // E.g. three groups of which two hit give a sum of 2, which must be a
                            // selected value for a match.
                            if (valueList.Contains(allConnects.Sum()) == value.IsSure)
                            {
                                _narrowResultIndex[i]++;
                            }
                        }
                    }
                }
                else if (value.ConnectPositions.Count == 1)
                {
                    // A single group needs no count selection: membership of its key alone is
                    // compared with IsSure.
                    _nseNarrowLength++;
                    var dictionary = new Dictionary<string, int>();
                    for (int i = 0; i < value.NarrowValue.Count; i++)
                    {
                        dictionary[string.Concat(value.NarrowValue[i])] = i;
                    }
                    var positions = value.ConnectPositions.First();
                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        var key = string.Concat(positions.Select(a => _allIntLottery[i][a]));
                        if (dictionary.Keys.Contains(key) == value.IsSure)
                        {
                            _narrowResultIndex[i]++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Single position-group variant; dictionary.Add throws ArgumentException if two
        /// NarrowValue entries concatenate to the same key.
        /// </summary>
        private void ConnectSingleNum(ConnectSingleMatc value)
        {
            if (value.NarrowValue.Count >= 1)
            {
                _nseNarrowLength++;
                var dictionary = new Dictionary<string, int>();
                for (int i = 0; i < value.NarrowValue.Count; i++)
                {
                    dictionary.Add(string.Concat(value.NarrowValue[i]), i);
                }
                string key;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    key = string.Concat(value.ConnectPositions.Select(a => _allIntLottery[i][a]));
                    if (dictionary.Keys.Contains(key) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
        /// <summary>
        /// Multi-group variant like the first branch of ConnectNum, but using Add, which throws on
        /// duplicate keys.
        /// </summary>
        private void ConnectMoreNum(ConnectMoreMatc value)
        {
            if (value.NarrowValue.Count >= 1)
            {
                if (value.ValueList.Count(a => a.IsSelect) >= 1)
                {
                    _nseNarrowLength++;
                    var dictionary = new Dictionary<string, int>();
                    for (int i = 0; i < value.NarrowValue.Count; i++)
                    {
                        dictionary.Add(string.Concat(value.NarrowValue[i]), i);
                    }
                    var valueList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
                    string key;
                    var allConnects = new int[value.ConnectPositions.Count];
                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        for (int ii = 0; ii < value.ConnectPositions.Count; ii++)
                        {
                            key = string.Concat(value.ConnectPositions[ii].Select(a => _allIntLottery[i][a]));
                            allConnects[ii] = (dictionary.Keys.Contains(key)) ? 1 : 0;
                        }
                        // IsSure is not consulted here: a combination scores only when its hit
                        // count is a selected value.
                        if (valueList.Contains(allConnects.Sum()))
                        {
                            _narrowResultIndex[i]++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Compound filter: each of three positions has its own digit string; a blank one accepts
        /// every digit. The filter is skipped when the three strings together contain no digit or
        /// no hit count is selected.
        /// </summary>
        private void FuShi(CompoundMatc_NumbType value)
        {
            if (!(String.IsNullOrEmpty(Regex.Replace((value.Number1 + value.Number2 + value.Number3), "[^0-9]", ""))))
            {
                if (value.ValueList.Count(a => a.IsSelect) >= 1)
                {
                    _nseNarrowLength++;
                    // Non-digit characters are dropped from each string, so "1,3" and "13" give
                    // the same set.
                    List<int[]> positionList
                        = new List<int[]>() { (String.IsNullOrEmpty(value.Number1)) ? new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number1.Where(a => "0123456789".Contains(a)).Select(a => int.Parse(a.ToString())).ToArray(),
                            (String.IsNullOrEmpty(value.Number2)) ? new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number2.Where(a => "0123456789".Contains(a)).Select(a => int.Parse(a.ToString())).ToArray(), 
                            (String.IsNullOrEmpty(value.Number3)) ? new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number3.Where(a => "0123456789".Contains(a)).Select(a => int.Parse(a.ToString())).ToArray() };
                    // Accepted hit counts are the digits left in each selected option name.
                    var valueList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(Regex.Replace(a.EName.ToString(), "[^0-9]", ""))).ToList();
                    int temp = -1;
                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        // Counts positions whose digit is in that position's set, e.g. sets {1,3},
                        // all, {5} with 1,4,6 give 2.
                        temp = Enumerable.Range(0, _allIntLottery[i].Length).Count(a => positionList[a].Contains(_allIntLottery[i][a]));
                        // Only matches score; IsSure is not used by this filter.
                        if (valueList.Contains(temp))
                        {
                            _narrowResultIndex[i]++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True for a strict rise (type 123) or strict fall (type 321) across all values; any other
        /// type, or ends that are equal or the wrong way round, give false.
        /// </summary>
        private bool IsShangXiaShan(int[] values, int type)
        {
            //正的
            if (type == 123)
            {
                //123型
                if (values.First() < values.Last())
                {
                    // Ends already rise; every neighbour step must also rise, so 1,5,3 fails at 5
                    // to 3.
                    for (int i = 0; i < (values.Length - 1); i++)
                    {
                        if (values[i] >= values[i + 1])
                        {//大了或等于不相形数了
                            return false;
                        }
                    }
                    return true;
                }
            }
            else if (type == 321)
            {
                //321型
                if (values.First() > values.Last())
                {
                    // Mirror check for a fall, e.g. 9,6,2 passes and 9,9,2 fails.
                    for (int i = 0; i < (values.Length - 1); i++)
                    {
                        if (values[i] <= values[i + 1])
                        {//小了或等于不相形数了
                            return false;
                        }
                    }
                    return true;
                }
            }
            // Reached when the ends do not fit the requested direction or the type is neither
            // value.
            return false;
        }

        /// <summary>
        /// Scores consecutive digits, treating 9 and 0 as neighbours. Returns 0 when no digit has a
        /// neighbour, 2 when neighbours exist but none has two, and 2 plus the number of digits
        /// with two neighbours otherwise. E.g. 1,2,5 gives 2; 1,2,3 and 9,0,1 give 3; 4,7,1 gives
        /// 0.
        /// </summary>
        private int LianHaoCount(int[] values)
        {
            // Duplicates are removed first, so 2,2,3 is treated as the pair 2,3.
            int[] tempNums = values.Distinct().ToArray();
            List<int> lianHaoNums = new List<int>();
            int temp = 0;
            // Collects each digit that has at least one neighbour, differences of 1 or 9 covering
            // the 9-0 wrap.
            for (int i = 0; i < tempNums.Length; i++)
            {
                for (int k = 0; k < tempNums.Length; k++)
                {
                    temp = tempNums[i] - tempNums[k];
                    if (temp == 1 || temp == 9 || temp == -1 || temp == -9)
                    {
                        lianHaoNums.Add(tempNums[i]);
                        break;
                    }
                }
            }
            // Neighbour links are mutual, so this list holds zero or at least two digits; zero
            // means no run.
            if (lianHaoNums.Count <= 1)
            {
                return 0;
            }
            int lianHaoCount = 0;
            int count = 0;
            // Counts digits that are neighbours of two others in the list, i.e. the middle of a
            // run of three.
            for (int i = 0; i < lianHaoNums.Count; i++)
            {
                count = 0;
                for (int k = 0; k < lianHaoNums.Count; k++)
                {
                    temp = lianHaoNums[i] - lianHaoNums[k];
                    if (temp == 1 || temp == 9 || temp == -1 || temp == -9)
                    {
                        count++;
                    }
                }
                if (count >= 2)
                {
                    lianHaoCount++;
                }
            }
            // For three input digits at most one can be a middle, giving 3; larger counts would
            // give 4 or 5.
            switch (lianHaoCount)
            {
                case 3:
                case 2:
                case 1:
                    return (2 + lianHaoCount);
                default:
                    return 2;
            }
        }
        /// <summary>
        /// 定胆
        /// </summary>
        /// <param name="value"></param>
        private void DinWei(NarrowItem value, int postion)
        {
            // Selected digits for one position; the combination's digit at postion is tested
            // against them.
            List<int> valueList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (valueList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // E.g. selected 1 and 6 with postion 0: 6,3,2 matches, 3,6,2 does not.
                    if (valueList.Contains(_allIntLottery[i][postion]) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
        /// <summary>
        /// 胆码
        /// </summary>
        /// <param name="value"></param>
        private void DanMa(NarrowItem value)
        {
            List<int> valueList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (valueList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Matches when any of the three digits is selected, e.g. selected 5 with
                    // 1,5,9.
                    if ((_allIntLottery[i].Count(a => valueList.Contains(a)) >= 1) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
        /// <summary>
        /// 胆组
        /// </summary>
        /// <param name="value"></param>
        private void DanZou(NumbGroupMatc_NumbType value)
        {
            if (!(string.IsNullOrEmpty(value.Numbers)))
            {
                // Digits typed into the group, without separators and duplicates; selected values
                // are the accepted hit counts.
                List<int> numberList = value.Numbers.Where(a => "0123456789".Contains(a)).Select(a => int.Parse(a.ToString())).Distinct().ToList();
                List<int> valueList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
                bool isRepeat = value.IsRepeat;
                if (numberList.Count >= 1 && valueList.Count >= 1)
                {
                    _nseNarrowLength++;

                    // With repeats on, each matching digit of the combination counts, e.g. set
                    // {1,2} with 1,1,5 gives 2; otherwise each set digit present counts once,
                    // giving 1. Only matches score here; IsSure is not used.
                    if (isRepeat)
                    {
                        for (int i = 0; i < _allIntLottery.Count; i++)
                        {
                            if (valueList.Contains(_allIntLottery[i].Count(a => numberList.Contains(a))))
                            {
                                _narrowResultIndex[i]++;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < _allIntLottery.Count; i++)
                        {
                            if (valueList.Contains(numberList.Count(a => _allIntLottery[i].Contains(a))))
                            {
                                _narrowResultIndex[i]++;
                            }
                        }
                    }
                }
            }
        }
    }
}
