/*
 * Filters every four-value candidate combination against user-configured conditions and publishes
 * the candidates that survive. StartNarrow builds parallel integer and string candidate lists,
 * then applies each condition; each condition that has selections adds one to a shared
 * active-condition total and adds one to the pass counter of each candidate it accepts. The
 * private helpers write into that same shared state, so they only work after StartNarrow has built
 * the lists and the counter array. At the end, a candidate is kept when its pass count falls
 * inside a window derived from the total and two allowed-miss values. The kept list is optionally
 * passed through SingleToGroup before it is stored.
 */
using zenleNo;
using zenleNo.C11X5.Enums;
using zenleNo.Classs;
using zalvaVia;
using zalvaVia.NarrowTools.C11X5;
using lanleTor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dradaVia.NarrowTools.C11X5
{
internal class FourMethed
{
    /// <summary>
    /// Created fresh on each StartNarrow run and used to expand base numbers, test primes and
    /// regroup results.
    /// </summary>
    private ICpApi _cpApi;
    /// <summary>
    /// Candidates as integers; most conditions read positions 0 to 3 of each entry.
    /// </summary>
    private List<int[]> _allIntLottery;
    /// <summary>
    /// String form of the candidates. Index i must describe the same combination as
    /// _allIntLottery[i], because ConnectNum, ResourceNum and the final selection read this list
    /// with the integer list's indices.
    /// </summary>
    private List<string[]> _allStrLottery;

    /// <summary>
    /// Condition settings for this run, taken from App.NarrowFour11X5Project.
    /// </summary>
    private NarrowFour _narrowItem;
    /// <summary>
    /// Number of active conditions in this run. A helper adds one only when its condition has
    /// selections, so conditions that are not set count against no candidate.
    /// </summary>
    private int _nseNarrowLength;
    /// <summary>
    /// Per-candidate count of active conditions passed, parallel to _allIntLottery and compared
    /// with _nseNarrowLength at the end.
    /// </summary>
    private int[] _narrowResultIndex;

    /// <summary>
    /// Resets the shared state, applies every condition, then selects and publishes the result.
    /// Conditions only add to counters, so their order does not change the outcome; only which
    /// conditions are active does.
    /// </summary>
    internal void StartNarrow()
    {
        this._cpApi = new CpApi();
        List<int[]> allBasenum = PublicExtendedFun.GetBaseNumberInt(App.AppCoreProject.GameTypeGroup, 4);
        // Both lists come from the same game type group, the same position count and the same
        // flags, which is what keeps them index-aligned.
        this._allIntLottery = this._cpApi.GetLotteryNumberList(true, false, allBasenum);

        List<string[]> allStrBase = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, 4);
        this._allStrLottery = this._cpApi.GetLotteryNumberList(true, false, allStrBase);


        this._narrowItem = App.NarrowFour11X5Project;
        this._nseNarrowLength = 0;
        // Sized from the integer list, so every condition loop and the final loop share this
        // indexing.
        this._narrowResultIndex = new int[this._allIntLottery.Count];

        //定位
        this.DinWei(this._narrowItem.DinWei1, 0);
        // The second argument is the zero-based position checked, so DinWei2 reads index 1 of each
        // candidate.
        this.DinWei(this._narrowItem.DinWei2, 1);
        this.DinWei(this._narrowItem.DinWei3, 2);
        this.DinWei(this._narrowItem.DinWei4, 3);
        //胆码碰码
        this.DanMa(this._narrowItem.DanMa1);
        // Each DanMa setting is an independent condition, so the four settings can add up to four
        // to the total.
        this.DanMa(this._narrowItem.DanMa2);
        this.DanMa(this._narrowItem.DanMa3);
        this.DanMa(this._narrowItem.DanMa4);
        //胆码邹码
        this.DanZou(this._narrowItem.DanZou1);
        // A DanZou setting counts only when both its number list and its count list have
        // selections.
        this.DanZou(this._narrowItem.DanZou2);
        this.DanZou(this._narrowItem.DanZou3);
        this.DanZou(this._narrowItem.DanZou4);

        //和值
        var intList = this._narrowItem.HeZhi.ValueList
                          .Where(a => a.IsSelect == true)
                          .Select(a => int.Parse(a.EName.ToDescription())).ToList();
        // A candidate passes when its sum's membership in the selected sums equals IsSure. Sum 20
        // passes with IsSure true only if 20 is selected, and with IsSure false only if it is not.
        // Most conditions below use the same equality.
        if (intList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                if (intList.Contains(this._allIntLottery[i].Sum()) ==
                    this._narrowItem.HeZhi.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }

        //和尾
        var charList = this._narrowItem.HeWei.ValueList
                           .Where(a => a.IsSelect == true)
                           .Select(a => a.EName.ToDescription().First()).ToList();
        // Compares characters: the last decimal digit of the sum against the first character of
        // each selected description. Sum 23 gives '3'.
        if (charList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                if (charList.Contains(this._allIntLottery[i].Sum().ToString().Last()) ==
                    this._narrowItem.HeWei.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }

        //跨度
        intList = this._narrowItem.KuaDu.ValueList
                      .Where(a => a.IsSelect == true)
                      .Select(a => int.Parse(a.EName.ToDescription())).ToList();
        // Span is largest minus smallest; {2, 5, 9, 11} gives 9.
        if (intList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                if (intList.Contains(this._allIntLottery[i].Max() - this._allIntLottery[i].Min()) ==
                     this._narrowItem.KuaDu.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }

        //连号
        var enList = this._narrowItem.LianHao.ValueList
                         .Where(a => a.IsSelect == true)
                         .Select(a => (ENarrow4D)a.EName).ToList();
        // Selected options are alternatives: the inner loop stops at the first option the
        // candidate satisfies. Options outside the four listed cases leave isSure false.
        if (enList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            bool isSure = false;
            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                // Reset for each candidate so a match on the previous one does not carry over.
                isSure = false;
                for (int j = 0; j < enList.Count; j++)
                {
                    switch (enList[j])
                    {
                        case ENarrow4D.LianHao_L0:
                            isSure = this.LianHaoCount(this._allIntLottery[i]) == 0;
                            break;
                        case ENarrow4D.LianHao_L2:
                            isSure = this.LianHaoCount(this._allIntLottery[i]) == 2;
                            break;
                        case ENarrow4D.LianHao_L3:
                            isSure = this.LianHaoCount(this._allIntLottery[i]) == 3;
                            break;
                        case ENarrow4D.LianHao_L4:
                            isSure = this.LianHaoCount(this._allIntLottery[i]) == 4;
                            break;
                        default:
                            break;
                    }
                    if (isSure == true) break;
                }
                if (isSure == this._narrowItem.LianHao.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }

        //形态
        enList = this._narrowItem.XinTai.ValueList
                     .Where(a => a.IsSelect == true)
                     .Select(a => (ENarrow4D)a.EName).ToList();
        // Shape options are tried in order until one matches. All of them read indices 0 to 3, so
        // each candidate needs at least four values.
        if (enList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            bool isSure = false;
            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                isSure = false;
                for (int j = 0; j < enList.Count; j++)
                {
                    switch (enList[j])
                    {
                        // True when the largest value is strictly above both ends, which puts it
                        // at index 1 or 2: {3, 9, 5, 4} passes and {9, 3, 5, 4} does not.
                        case ENarrow4D.XinTai_TuXin:
                            int t = this._allIntLottery[i].Max();
                            isSure = t > this._allIntLottery[i].First() && t > this._allIntLottery[i].Last();
                            break;
                        // Mirror of the case above: the smallest value must be strictly below both
                        // ends.
                        case ENarrow4D.XinTai_OuXin:
                            t = this._allIntLottery[i].Min();
                            isSure = t < this._allIntLottery[i].First() && t < this._allIntLottery[i].Last();
                            break;
                        // Up, down, up: {2, 8, 4, 10} passes because 2<8, 8>4 and 4<10.
                        case ENarrow4D.XinTai_NXin:
                            isSure = this._allIntLottery[i][0] < this._allIntLottery[i][1] &&
                                     this._allIntLottery[i][2] < this._allIntLottery[i][3] &&
                                     this._allIntLottery[i][1] > this._allIntLottery[i][2];
                            break;
                        // Down, up, down, the reverse of the previous case, e.g. {8, 2, 10, 4}.
                        case ENarrow4D.XinTai_FanNXin:
                            isSure = this._allIntLottery[i][0] > this._allIntLottery[i][1] &&
                                     this._allIntLottery[i][2] > this._allIntLottery[i][3] &&
                                     this._allIntLottery[i][1] < this._allIntLottery[i][2];
                            break;
                        // The codes 123 and 321 select the rising and falling checks in
                        // IsShangXiaShan.
                        case ENarrow4D.XinTai_123:
                            isSure = this.IsShangXiaShan(this._allIntLottery[i], 123);
                            break;
                        case ENarrow4D.XinTai_321:
                            isSure = this.IsShangXiaShan(this._allIntLottery[i], 321);
                            break;
                        default:
                            break;
                    }
                    if (isSure == true) break;
                }
                if (isSure == this._narrowItem.XinTai.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }

        //大小比
        intList.Clear();
        // intList is reused from the span condition, so it is cleared first. Each selected option
        // is mapped to a required count of values that are 6 or more; DaXiaoBi_31 maps to 3.
        foreach (var item in this._narrowItem.DaXiaoBi.ValueList
                                 .Where(a => a.IsSelect == true)
                                 .Select(a => (ENarrow4D)a.EName).ToList())
        {
            switch (item)
            {
                case ENarrow4D.DaXiaoBi_04:
                    intList.Add(0);
                     break;
                case ENarrow4D.DaXiaoBi_13:
                    intList.Add(1);
                    break;
                case ENarrow4D.DaXiaoBi_22:
                    intList.Add(2);
                    break;
                case ENarrow4D.DaXiaoBi_31:
                    intList.Add(3);
                    break;
                case ENarrow4D.DaXiaoBi_40:
                    intList.Add(4);
                    break;
                default:
                    break;

            }
        }
        // {2, 6, 7, 11} has three values of 6 or more, so it matches when the option mapped to 3
        // is selected.
        if (intList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                if (intList.Contains(this._allIntLottery[i].Count(a => a >= 6)) ==
                    this._narrowItem.DaXiaoBi.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }

        //奇偶比
        intList.Clear();
        // Same mapping, here to the required count of odd values.
        foreach (var item in this._narrowItem.JiOuBi.ValueList
                                 .Where(a => a.IsSelect == true)
                                 .Select(a => (ENarrow4D)a.EName).ToList())
        {
            switch (item)
            {
                case ENarrow4D.JiOuBi_04:
                    intList.Add(0);
                    break;
                case ENarrow4D.JiOuBi_13:
                    intList.Add(1);
                    break;
                case ENarrow4D.JiOuBi_22:
                    intList.Add(2);
                    break;
                case ENarrow4D.JiOuBi_31:
                    intList.Add(3);
                    break;
                case ENarrow4D.JiOuBi_40:
                    intList.Add(4);
                    break;
                default:
                    break;

            }
        }
        // {1, 4, 7, 10} has two odd values and matches the option mapped to 2.
        if (intList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                if (intList.Contains(this._allIntLottery[i].Count(a => a % 2 == 1)) ==
                    this._narrowItem.JiOuBi.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }

        //质合比
        intList.Clear();
        // Same mapping again, to the count of values for which _cpApi.IsPrimeNumber returns true.
        foreach (var item in this._narrowItem.ZhiHeBi.ValueList
                                 .Where(a => a.IsSelect == true)
                                 .Select(a => (ENarrow4D)a.EName).ToList())
        {
            switch (item)
            {
                case ENarrow4D.ZhiHeBi_04:
                    intList.Add(0);
                    break;
                case ENarrow4D.ZhiHeBi_13:
                    intList.Add(1);
                    break;
                case ENarrow4D.ZhiHeBi_22:
                    intList.Add(2);
                    break;
                case ENarrow4D.ZhiHeBi_31:
                    intList.Add(3);
                    break;
                case ENarrow4D.ZhiHeBi_40:
                    intList.Add(4);
                    break;
                default:
                    break;

            }
        }
        if (intList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                if (intList.Contains(this._allIntLottery[i].Count(a => this._cpApi.IsPrimeNumber(a))) ==
                    this._narrowItem.ZhiHeBi.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }

        //紫大号码
        intList = this._narrowItem.ZiDaHaoMa.ValueList
                      .Where(a => a.IsSelect == true)
                      .Select(a => int.Parse(a.EName.ToDescription())).ToList();
        // Tests only the candidate's largest value.
        if (intList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                if (intList.Contains(this._allIntLottery[i].Max()) ==
                    this._narrowItem.ZiDaHaoMa.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }

        //中间号码
        intList = this._narrowItem.ZhongJianHaoMa.ValueList
                      .Where(a => a.IsSelect == true)
                      .Select(a => int.Parse(a.EName.ToDescription())).ToList();
        // Tests the values strictly between the candidate's largest and smallest. {2, 5, 7, 11}
        // gives {5, 7}; {2, 2, 9, 9} gives none, so with IsSure true it cannot pass.
        if (intList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            // These start values are overwritten for every candidate before they are used.
            int max = -1;
            int min = 999;
            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                max = this._allIntLottery[i].Max();
                min = this._allIntLottery[i].Min();

                var shuiXinList = this._allIntLottery[i].Where(a => a < max && a > min).ToList();

                if (shuiXinList.Count(a => intList.Contains(a)) >= 1 ==
                    this._narrowItem.ZhongJianHaoMa.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }

        //子心号码
        intList = this._narrowItem.ZiXinHaoMa.ValueList
                      .Where(a => a.IsSelect == true)
                      .Select(a => int.Parse(a.EName.ToDescription())).ToList();
        // Tests only the candidate's smallest value.
        if (intList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                if (intList.Contains(this._allIntLottery[i].Min()) ==
                    this._narrowItem.ZiXinHaoMa.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }

        //复式碰蛋
        this.FuShiPiPen(this._narrowItem.FuShiPiPen1);
        // Six independent settings; each one that is configured is a separate condition.
        this.FuShiPiPen(this._narrowItem.FuShiPiPen2);
        this.FuShiPiPen(this._narrowItem.FuShiPiPen3);
        this.FuShiPiPen(this._narrowItem.FuShiPiPen4);
        this.FuShiPiPen(this._narrowItem.FuShiPiPen5);
        this.FuShiPiPen(this._narrowItem.FuShiPiPen6);

        // Each setting reads the candidate positions listed in its own ConnectPositions.
        this.ConnectNum(this._narrowItem.ConnectNum2D_All);
        this.ConnectNum(this._narrowItem.ConnectNum2D_12);
        this.ConnectNum(this._narrowItem.ConnectNum2D_13);
        this.ConnectNum(this._narrowItem.ConnectNum2D_14);
        this.ConnectNum(this._narrowItem.ConnectNum2D_23);
        this.ConnectNum(this._narrowItem.ConnectNum2D_24);
        this.ConnectNum(this._narrowItem.ConnectNum2D_34);
        this.ConnectNum(this._narrowItem.ConnectNum3D_All);
        this.ConnectNum(this._narrowItem.ConnectNum3D_123);
        this.ConnectNum(this._narrowItem.ConnectNum3D_124);
        this.ConnectNum(this._narrowItem.ConnectNum3D_134);
        this.ConnectNum(this._narrowItem.ConnectNum3D_234);

        // Each setting compares the entire joined candidate string against its own list.
        this.ResourceNum(this._narrowItem.DaDiHaoMa1);
        this.ResourceNum(this._narrowItem.DaDiHaoMa2);
        this.ResourceNum(this._narrowItem.DaDiHaoMa3);
        this.ResourceNum(this._narrowItem.DaDiHaoMa4);
        this.ResourceNum(this._narrowItem.DaDiHaoMa5);
        this.ResourceNum(this._narrowItem.DaDiHaoMa6);

        //结果计算
        var indexList = new List<int> { App.NarrowFour11X5Project.NarrowResult.ErrorIndexA,
                                         App.NarrowFour11X5Project.NarrowResult.ErrorIndexB}
                                    .Select(a => this._nseNarrowLength - a).ToList();
        // Window for the pass count: each allowed-miss value is subtracted from the active total,
        // and taking max and min means the order of ErrorIndexA and ErrorIndexB does not matter.
        // With 10 active conditions and values 0 and 2, the window is 8 to 10.
        int max_in = indexList.Max();
        int min_in = indexList.Min();

        var resultList = new List<string[]>();
        for (int i = 0; i < this._narrowResultIndex.Length; i++)
        {
            // With no active conditions and both miss values 0, the window is 0 to 0 and every
            // count is 0, so all candidates are kept.
            if (this._narrowResultIndex[i] >= min_in &&
                this._narrowResultIndex[i] <= max_in)
            {
                resultList.Add(this._allStrLottery[i]);
            }
        }
        if (App.NarrowFour11X5Project.NarrowResult.IsSengleNum == false)
        {
            resultList = this._cpApi.SingleToGroup(resultList);
        }

        // Publishes the list and its length on the shared project settings object; the length is
        // taken after any regrouping.
        App.NarrowFour11X5Project.NarrowResult.NarrowResultList = resultList;
        App.NarrowFour11X5Project.NarrowResult.NarrowResultListLength = resultList.Count;
    }

    /// <summary>
    /// Matches the strings at chosen positions against a set of allowed keys. With several position
    /// groups, it counts how many groups produce a listed key and checks that count against the
    /// selected counts. With one group, it checks membership against IsSure. Nothing happens when
    /// NarrowValue or ConnectPositions is empty.
    /// </summary>
    private void ConnectNum(ConnectMatc value)
    {
        if (value.NarrowValue.Count >= 1)
        {
            //复式
            if (value.ConnectPositions.Count > 1)
            {
                // The multi-group case counts as a condition only when a count option is selected;
                // the single-group case below needs none.
                if (value.ValueList.Count(a => a.IsSelect == true) >= 1)
                {
                    this._nseNarrowLength += 1;

                    //先写基本数
                    var keyList = new Dictionary<string, int>();
                    // Keys are the text form of each NarrowValue entry; a repeated entry makes
                    // Dictionary.Add throw.
                    for (int i = 0; i < value.NarrowValue.Count; i++)
                    {
                        keyList.Add(value.NarrowValue[i] + "", i);
                    }

                    var boolList = value.ValueList.Where(a => a.IsSelect == true).Select(a => int.Parse(a.EName.ToDescription())).ToList();

                    // One slot per position group. Every slot is overwritten for each candidate,
                    // so no reset is needed between candidates.
                    int[] basePosition = new int[value.ConnectPositions.Count];

                    for (int i = 0; i < this._allStrLottery.Count; i++)
                    {
                        //生成判断key值
                        for (int j = 0; j < value.ConnectPositions.Count; j++)
                        {
                            // The key joins the candidate's strings at this group's positions with
                            // no separator: positions [0, 2] of {"a","b","c","d"} give "ac".
                            var key = string.Concat(value.ConnectPositions[j].Select(a => this._allStrLottery[i][a]));
                            basePosition[j] = keyList.Keys.Contains(key) ? 1 : 0;
                        }
                        // The sum is the number of groups whose key is listed. Three groups with
                        // two hits give 2, which must be among the selected counts when IsSure is
                        // true.
                        if (boolList.Contains(basePosition.Sum()) ==
                            value.IsSure)
                        {
                            this._narrowResultIndex[i] += 1;
                        }
                    }
                }
            }
            else if (value.ConnectPositions.Count == 1)
            {
                this._nseNarrowLength += 1;

                var keyList = new Dictionary<string, int>();
                for (int i = 0; i < value.NarrowValue.Count; i++)
                {
                    keyList.Add(value.NarrowValue[i] + "", i);
                }

                // Only the single position group is read.
                var positions = value.ConnectPositions.First();

                for (int i = 0; i < this._allStrLottery.Count; i++)
                {
                    var key = string.Concat(positions.Select(a => this._allStrLottery[i][a]));
                    if (keyList.Keys.Contains(key) ==
                        value.IsSure)
                    {
                        this._narrowResultIndex[i] += 1;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Joins all strings of the candidate without a separator and checks whether the result is
    /// among the NarrowValue keys. The candidate passes when that membership equals IsSure.
    /// </summary>
    private void ResourceNum(ConnectMatc value)
    {
        if (value.NarrowValue.Count >= 1)
        {
            this._nseNarrowLength += 1;

            var keyList = new Dictionary<string, int>();
            for (int i = 0; i < value.NarrowValue.Count; i++)
            {
                keyList.Add(value.NarrowValue[i] + "", i);
            }

            for (int i = 0; i < this._allStrLottery.Count; i++)
            {
                if (keyList.Keys.Contains(string.Concat(this._allStrLottery[i])) ==
                    value.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }
    }

    /// <summary>
    /// Type 123 accepts non-decreasing values whose first is strictly below the last, e.g. {2, 4,
    /// 4, 9}. Type 321 accepts non-increasing values whose first is strictly above the last. Equal
    /// ends such as {5, 5, 5, 5} fail both, and any other type returns false.
    /// </summary>
    private bool IsShangXiaShan(int[] values, int type)
    {
        if (type == 123)
        {
            if (values.First() < values.Last())
            {
                for (int i = 0; i < values.Length - 1; i++)
                {
                    if (values[i] > values[i + 1]) return false;
                }
                return true;
            }
        }
        else if (type == 321)
        {
            if (values.First() > values.Last())
            {
                for (int i = 0; i < values.Length - 1; i++)
                {
                    if (values[i] < values[i + 1]) return false;
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Codes how the distinct values form consecutive runs. It returns 0 when no two values differ
    /// by one. Otherwise it counts the values with neighbours on both sides and maps that count
    /// through the final switch. {3, 4, 8, 10} gives 2, {3, 4, 5, 9} gives 3 and {1, 2, 3, 4} gives
    /// 4; two separate pairs such as {1, 2, 5, 6} also give 2.
    /// </summary>
    private int LianHaoCount(int[] values)
    {
        // Duplicates are removed so each value enters okList at most once.
        int[] newValue = values.Distinct().ToArray();
        var okList = new List<int>();
        int introut = 0;
        for (int i = 0; i < newValue.Length; i++)
        {
            for (int j = 0; j < newValue.Length; j++)
            {
                introut = newValue[i] - newValue[j];
                if (introut == 1 || introut == -1)
                {
                    // The break keeps a value with neighbours on both sides from being added
                    // twice.
                    okList.Add(newValue[i]);
                    break;
                }
            }
        }
        // Adjacency is mutual, so okList holds either no values or at least two; no values means
        // no consecutive pair.
        if (okList.Count <= 1)
        {
            return 0;
        }

        int lianhaoCount = 0;
        int introut1 = 0;
        for (int i = 0; i < okList.Count; i++)
        {
            introut1 = 0;
            for (int j = 0; j < okList.Count; j++)
            {
                introut = okList[i] - okList[j];
                if (introut == 1 || introut == -1)
                {
                    introut1 += 1;
                }
            }
            // A value with two neighbours in okList is the middle of a run of at least three.
            if (introut1 >= 2)
            {
                lianhaoCount += 1;
            }
        }

        switch (lianhaoCount)
        {
            case 3: return 5;
            case 2: return 4;
            case 1: return 3;

            default: return 2;
        }
    }

    /// <summary>
    /// Checks the value at one position (0 to 3) against the selected values, passing when
    /// membership equals IsSure.
    /// </summary>
    private void DinWei(NarrowItem value, int postion)
    {
        var intList = value.ValueList
                    .Where(a => a.IsSelect == true)
                    .Select(a => int.Parse(a.EName.ToDescription())).ToList();
        if (intList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                if (intList.Contains(this._allIntLottery[i][postion]) ==
                    value.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }
    }

    /// <summary>
    /// Passes a candidate when "some selected value appears anywhere in it" equals IsSure.
    /// Selections {3, 8} and candidate {1, 3, 5, 7} share 3, so that candidate passes only with
    /// IsSure true.
    /// </summary>
    private void DanMa(NarrowItem value)
    {
        var intList = value.ValueList.Where(a => a.IsSelect == true)
                           .Select(a => int.Parse(a.EName.ToDescription())).ToList();
        if (intList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                if (intList.Count(a => this._allIntLottery[i].Contains(a)) >= 1 ==
                    value.IsSure)
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }
    }

    /// <summary>
    /// Counts how many NumberList selections appear in the candidate and passes it when that count
    /// is among the ValueList selections; IsSure is not read here. Selections {1, 2, 3} and
    /// candidate {2, 3, 9, 10} give 2.
    /// </summary>
    private void DanZou(NumbGroupMatc_LottType value)
    {
        var negativeList = value.NumberList.Where(a => a.IsSelect == true)
                               .Select(a => int.Parse(a.EName.ToDescription())).ToList();
        var intList = value.ValueList.Where(a => a.IsSelect == true)
                            .Select(a => int.Parse(a.EName.ToDescription())).ToList();
        if (negativeList.Count >= 1 && intList.Count >= 1)
        {
            this._nseNarrowLength += 1;

            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                if (intList.Contains(negativeList.Count(a => this._allIntLottery[i].Contains(a))))
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }
    }

    /// <summary>
    /// Counts how many of positions 0 to 3 hold a value selected in that position's list. The
    /// candidate passes when the count is among the ValueList selections; IsSure is not read here.
    /// An empty position list never matches. Lists {1}, {5}, empty and {9} with candidate {1, 4, 6,
    /// 9} give 2.
    /// </summary>
    private void FuShiPiPen(CompoundMatc_LottType value)
    {
        var numList1 = value.NumberList1.Where(a => a.IsSelect == true)
                               .Select(a => int.Parse(a.EName.ToDescription())).ToList();
        var numList2 = value.NumberList2.Where(a => a.IsSelect == true)
                               .Select(a => int.Parse(a.EName.ToDescription())).ToList();
        var nameList3 = value.NumberList3.Where(a => a.IsSelect == true)
                               .Select(a => int.Parse(a.EName.ToDescription())).ToList();
        var numList4 = value.NumberList4.Where(a => a.IsSelect == true)
                               .Select(a => int.Parse(a.EName.ToDescription())).ToList();
        var numList5 = value.ValueList.Where(a => a.IsSelect == true)
                    .Select(a => int.Parse(a.EName.ToDescription())).ToList();


        // Active only when some position list and the count list both have selections.
        if (numList1.Count + numList2.Count + nameList3.Count + numList4.Count >= 1 && numList5.Count >= 1)
        {
            this._nseNarrowLength += 1;

            for (int i = 0; i < this._allIntLottery.Count; i++)
            {
                int count = 0;
                count += numList1.Contains(this._allIntLottery[i][0]) ? 1 : 0;
                count += numList2.Contains(this._allIntLottery[i][1]) ? 1 : 0;
                count += nameList3.Contains(this._allIntLottery[i][2]) ? 1 : 0;
                count += numList4.Contains(this._allIntLottery[i][3]) ? 1 : 0;

                if (numList5.Contains(count))
                {
                    this._narrowResultIndex[i] += 1;
                }
            }
        }
    }
}
}
