/*
 * Narrows a list of two-digit lottery numbers using the selection conditions in
 * zalvaVia.App.NarrowTwoSSCProject, then writes the surviving numbers back to its NarrowResult.
 * StartNarrow builds the candidate list and runs each condition in turn, some inline and some
 * through the private helpers. Each condition that has at least one option selected adds one to
 * _nseNarrowLength. It also adds one to the _narrowResultIndex counter of every candidate that
 * passes it. The helpers only read and update these two shared fields, so they depend on
 * StartNarrow having reset them first. At the end, candidates whose pass count falls inside a
 * window set by two allowed error counts are kept, and they are optionally converted to group
 * form.
 */
using zalvaVia.NarrowTools.SSC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using zenleNo.SSC.Enums;
using zenleNo.Classs;
using lanleTor;

namespace dradaVia.NarrowTools.SSC
{
    /// <summary>
    /// Runs one narrowing pass per StartNarrow call. Results are not returned; they are stored on
    /// the shared project object.
    /// </summary>
    internal class TwoMethed
    {
        /// <summary>
        /// Created fresh in each StartNarrow call. It produces the candidate list, the string form
        /// of the results and the group conversion.
        /// </summary>
        private ICpApi _cpApi;
        /// <summary>
        /// Candidate numbers, each an int array that is read as two digits through [0] and [1]. The
        /// position in this list is also the candidate's slot in _narrowResultIndex.
        /// </summary>
        private List<int[]> _allIntLottery;
        /// <summary>
        /// Condition settings read from zalvaVia.App.NarrowTwoSSCProject at the start of each run.
        /// </summary>
        private NarrowTwo _narrowItem;

        /// <summary>每注号码满足的条件个数</summary>
        private int[] _narrowResultIndex;

        /// <summary>应用了多少个选号条件</summary>
        private int _nseNarrowLength;

        /// <summary>计算分析器</summary>
        internal void StartNarrow()
        {
            #region 变量初始化
            _cpApi = new CpApi();

            // Base digit lists for two positions. The candidates below are built from them.
            var helpList = PublicExtendedFun.GetBaseNumberInt(zalvaVia.App.AppCoreProject.GameTypeGroup, 2);
            _allIntLottery = _cpApi.GetLotteryNumberList(false, false, helpList);
            // Both counters are reset on every run, so a repeated call does not carry over old
            // counts. The array has a fixed 100 slots, one per two-digit number.
            _nseNarrowLength = 0;
            _narrowResultIndex = new int[100];
            _narrowItem = zalvaVia.App.NarrowTwoSSCProject;
            #endregion

            #region 选号逻辑分析
            // Position 0 is the first digit and position 1 is the second. Each position is a
            // separate condition.
            DinWei(_narrowItem.DinWei1, 0);
            DinWei(_narrowItem.DinWei2, 1);

            DanMa(_narrowItem.DanMa1);
            DanMa(_narrowItem.DanMa2);

            DanZou(_narrowItem.DanZou1);
            DanZou(_narrowItem.DanZou2);
            DanZou(_narrowItem.DanZou3);

            // Sum condition. Option descriptions are parsed as integers, so a non-numeric
            // description makes int.Parse throw. For example, 7,8 sums to 15.
            var whList = _narrowItem.HeZhi.ValueList.Where(a => a.IsSelect)
                .Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (whList.Count >= 1)
            {
                _nseNarrowLength++;
                for (var i = 0; i < _allIntLottery.Count; i++)
                {
                    // Comparing the match result with IsSure is the pattern used throughout. When
                    // IsSure is true, matching numbers earn the point. When it is false, numbers
                    // outside the selection earn it instead.
                    if (whList.Contains(_allIntLottery[i].Sum()) == _narrowItem.HeZhi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Sum-tail condition. Each option contributes the first character of its description.
            // This is compared with the last character of the sum, so 7,8 gives "15" and then '5'.
            var weiHeWeiList = _narrowItem.HeWei.ValueList.Where(a => a.IsSelect)
                .Select(a => a.EName.ToDescription().First())
                .ToList();
            if (weiHeWeiList.Count >= 1)
            {
                _nseNarrowLength++;
                for (var i = 0; i < _allIntLottery.Count; i++)
                {
                    if (weiHeWeiList.Contains((_allIntLottery[i].Sum().ToString()).Last()) == _narrowItem.HeWei.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Span condition, the largest digit minus the smallest. For example, 2,9 gives 7 and
            // 4,4 gives 0.
            whList = _narrowItem.KuaDu.ValueList.Where(a => a.IsSelect)
                .Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (whList.Count >= 1)
            {
                _nseNarrowLength++;
                for (var i = 0; i < _allIntLottery.Count; i++)
                {
                    var item = _allIntLottery[i];
                    if (whList.Contains(item.Max() - item.Min()) == _narrowItem.KuaDu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Shape condition. Option names are cast to ENarrow2D; values with no case below never
            // match.
            var e2dList = _narrowItem.XinTai.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow2D)a.EName).ToList();
            if (e2dList.Count >= 1)
            {
                _nseNarrowLength++;
                bool isSelect; //标记身份
                for (var i = 0; i < _allIntLottery.Count; i++)
                {
                    isSelect = false;
                    // Selected shapes are OR-ed: the inner loop stops at the first shape that
                    // matches.
                    for (var j = 0; j < e2dList.Count; j++)
                    {
                        switch (e2dList[j])
                        {
                            // A pair: both digits are equal, so only one distinct value remains.
                            case ENarrow2D.XinTai_99: isSelect = _allIntLottery[i].Distinct().Count() == 1; break;
                            case ENarrow2D.XinTai_123: isSelect = IsShangXiaShan(_allIntLottery[i], 123); break;
                            case ENarrow2D.XinTai_321: isSelect = IsShangXiaShan(_allIntLottery[i], 321); break;
                        }
                        if (isSelect == true) break;
                    }
                    if (isSelect == _narrowItem.XinTai.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Consecutive-digit condition, based on the number of consecutive digits that
            // LianHaoCount reports.
            e2dList = _narrowItem.LianHao.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow2D)a.EName).ToList();
            if (e2dList.Count >= 1)
            {
                _nseNarrowLength++;
                bool isSelect; //标记身份
                for (var i = 0; i < _allIntLottery.Count; i++)
                {
                    isSelect = false;
                    for (var j = 0; j < e2dList.Count; j++)
                    {
                        switch (e2dList[j])
                        {
                            // 0 means the digits are not neighbours. For two digits, a result of 2
                            // comes from pairs such as 3,4 or, with wrap-around, 9,0.
                            case ENarrow2D.LianHao_L0: isSelect = this.LianHaoCount(_allIntLottery[i]) == 0; break;
                            case ENarrow2D.LianHao_L2: isSelect = this.LianHaoCount(_allIntLottery[i]) == 2; break;
                        }
                        if (isSelect == true) break;
                    }
                    if (isSelect == _narrowItem.LianHao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            var strList = _narrowItem.DaXiao.ValueList.Where(a => a.IsSelect)
                .Select(a => Regex.Replace(a.EName.ToString(), @"[^\d]", "")).ToList();

            if (strList.Count >= 1)
            {
                _nseNarrowLength++;
                for (var i = 0; i < _allIntLottery.Count; i++)
                {
                    // Builds a size pattern with 5 to 9 as '1' and 0 to 4 as '0'; for example, 7,3
                    // gives "10". Option names are compared by their digits alone.
                    if (strList.Contains(string.Concat(_allIntLottery[i].Select(a => a >= 5 ? '1' : '0')))

                        == _narrowItem.DaXiao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Odd/even pattern. Odd digits become '1' and even digits '0', so 3,8 gives "10".
            // Option names are reduced to their digits before comparison.
            strList = _narrowItem.JiOu.ValueList.Where(a => a.IsSelect)
                .Select(a => Regex.Replace(a.EName.ToString(), @"[^\d]", "")).ToList();
            if (strList.Count >= 1)
            {
                _nseNarrowLength++;
                for (var i = 0; i < _allIntLottery.Count; i++)
                {
                    if (strList.Contains(string.Concat(_allIntLottery[i].Select(a => a % 2 == 0 ? '0' : '1')))
                        == _narrowItem.JiOu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            strList = _narrowItem.ZhiHe.ValueList.Where(a => a.IsSelect)
                .Select(a => Regex.Replace(a.EName.ToString(), @"[^\d]", "")).ToList();
            if (strList.Count >= 1)
            {
                _nseNarrowLength++;
                // Digits in this set are marked '1' and all others '0'. For example, 3,4 gives
                // "10" and 0,9 gives "00".
                var zhiShous = new[] { 1, 2, 3, 5, 7 };
                for (var i = 0; i < _allIntLottery.Count; i++)
                {
                    if (strList.Contains(string.Concat(_allIntLottery[i].Select(a => zhiShous.Contains(a) ? '1' : '0')))
                     == _narrowItem.ZhiHe.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Remainder-by-3 pattern. Each digit is replaced by its remainder, so 7,3 gives "10"
            // and 9,5 gives "02".
            strList = _narrowItem.LouSou.ValueList.Where(a => a.IsSelect)
                .Select(a => Regex.Replace(a.EName.ToString(), @"[^\d]", "")).ToList();
            if (strList.Count >= 1)
            {
                // Options whose names hold no digits reduce to empty strings and are dropped. The
                // condition is applied only if a real pattern remains.
                strList.RemoveAll(a => string.IsNullOrEmpty(a));
            }
            if (strList.Count >= 1)
            {
                _nseNarrowLength++;
                for (var i = 0; i < _allIntLottery.Count; i++)
                {
                    if (strList.Contains(string.Concat(_allIntLottery[i].Select(a => a % 3)))
                     == _narrowItem.LouSou.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            //以下单独处理
            strList = _narrowItem.DaZhongXiao.ValueList.Where(a => a.IsSelect)
                .Select(a => Regex.Replace(a.EName.ToString(), @"[^\d]", "")).ToList();
            if (strList.Count >= 1)
            {
                // Options whose names contain no digits are dropped. The condition only counts if
                // at least one pattern remains.
                strList.RemoveAll(a => string.IsNullOrEmpty(a));
            }
            if (strList.Count >= 1)
            {
                _nseNarrowLength++;
                var dzxList = new List<char>();
                for (var i = 0; i < _allIntLottery.Count; i++)
                {
                    dzxList.Clear();
                    for (var j = 0; j < _allIntLottery[i].Length; j++)
                    {
                        // Three bands: 0 to 2 becomes '0', 3 to 6 becomes '1', and 7 to 9 becomes
                        // '2'. For example, 1,8 gives "02".
                        if (_allIntLottery[i][j] <= 2)
                        {
                            dzxList.Add('0');
                        }
                        else if (_allIntLottery[i][j] <= 6)
                        {
                            dzxList.Add('1');
                        }
                        else if (_allIntLottery[i][j] <= 9)
                        {
                            dzxList.Add('2');
                        }
                    }
                    if (strList.Contains(string.Concat(dzxList)) == _narrowItem.DaZhongXiao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            whList = _narrowItem.ChaZhi.ValueList.Where(a => a.IsSelect)
                .Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (whList.Count >= 1)
            {
                _nseNarrowLength++;
                for (var i = 0; i < _allIntLottery.Count; i++)
                {
                    // Difference condition, computed as first digit minus second digit, wrapped to
                    // 0..9 by adding 10 when the first digit is smaller. For example, 3,7 gives 13
                    // - 7 = 6, and 7,3 gives 4.
                    var iNum = _allIntLottery[i][0] < _allIntLottery[i][1] ? _allIntLottery[i][0] + 10 : _allIntLottery[i][0];
                    iNum = iNum - _allIntLottery[i][1];
                    if (whList.Contains(iNum) == _narrowItem.ChaZhi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            weiHeWeiList = _narrowItem.JiZhi.ValueList.Where(a => a.IsSelect)
                .Select(a => a.EName.ToDescription().First())
                .ToList();
            if (weiHeWeiList.Count >= 1)
            {
                _nseNarrowLength++;
                char dyk;
                for (var i = 0; i < _allIntLottery.Count; i++)
                {
                    // Product-tail condition. It takes the last character of the digit product, so
                    // 7,8 gives 56 and then '6', and any zero digit gives '0'.
                    dyk = (_allIntLottery[i][0] * _allIntLottery[i][1])
                        .ToString().Last();

                    if (weiHeWeiList.Contains(dyk) == _narrowItem.JiZhi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Three independent per-position compound conditions, each counted only if it is
            // filled in.
            FuShi(_narrowItem.FuShi1);
            FuShi(_narrowItem.FuShi2);
            FuShi(_narrowItem.FuShi3);

            // Six independent base-number lists, each treated as its own condition.
            ConnectNum(_narrowItem.DaDiHaoMa1);
            ConnectNum(_narrowItem.DaDiHaoMa2);
            ConnectNum(_narrowItem.DaDiHaoMa3);
            ConnectNum(_narrowItem.DaDiHaoMa4);
            ConnectNum(_narrowItem.DaDiHaoMa5);
            ConnectNum(_narrowItem.DaDiHaoMa6);


            //统计结果
            var indexValue = new List<int>() {
                zalvaVia.App.NarrowTwoSSCProject.NarrowResult.ErrorIndexA, 
                zalvaVia.App.NarrowTwoSSCProject.NarrowResult.ErrorIndexB }
                .Select(a => _nseNarrowLength - a).ToList();
            // The kept window runs from condition count minus the larger error index up to
            // condition count minus the smaller one. For example, with 5 conditions and error
            // indexes 0 and 1, numbers that passed 4 or 5 conditions are kept. If no condition is
            // active, zero passes is within a window that includes 0.
            var maxIndex = indexValue.Max();
            var minIndex = indexValue.Min();

            //结果处理 十、个
            var helpKsPoss = Enumerable.Range(0, 2)
                .Select(i => new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }.Select(a => a.ToString()).ToArray())
                .ToList();

            // String form of the numbers, built from two positions of "0" to "9". Row i is taken
            // as the same number as counter slot i.
            var numberList = _cpApi.GetLotteryNumberList(false, false, helpKsPoss);
            var finalResult = new List<string[]>();

            // The loop walks all 100 counter slots rather than the candidate list length.
            for (var i = 0; i < _narrowResultIndex.Length; i++)
            {
                if (_narrowResultIndex[i] >= minIndex && _narrowResultIndex[i] <= maxIndex)
                {
                    finalResult.Add(numberList[i]);
                }
            }

            //非单选时处理成组选号
            if (!zalvaVia.App.NarrowTwoSSCProject.NarrowResult.IsSengleNum)
            {
                // When single-number mode is off, the kept numbers are converted to group form by
                // CpApi.
                finalResult = _cpApi.SingleToGroup(finalResult);
            }

            // The list and its count are stored together, so readers of NarrowResult see matching
            // values.
            zalvaVia.App.NarrowTwoSSCProject.NarrowResult.NarrowResultList = finalResult;
            zalvaVia.App.NarrowTwoSSCProject.NarrowResult.NarrowResultListLength = finalResult.Count;

            #endregion
        }

        /// <summary>大底号码</summary>
        /// <param name="value">值</param>
        private void ConnectNum(ConnectMatc value)
        {
            // A list with no entries adds no condition and changes no counters.
            if (value.NarrowValue.Count >= 1)
            {
                this._nseNarrowLength++;
                //制作字典
                var dic = new Dictionary<string, int>();
                for (var k = 0; k < value.NarrowValue.Count; k++)
                {
                    // Each entry is joined into a key string. A repeated entry makes
                    // Dictionary.Add throw, because keys must be unique.
                    dic.Add(string.Concat(value.NarrowValue[k]), k);
                }

                for (var i = 0; i < this._allIntLottery.Count; i++)
                {
                    //判断组合是否存在
                    if (dic.Keys.Contains(string.Concat(this._allIntLottery[i])) == value.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>按位复式</summary>
        /// <param name="value">值</param>
        private void FuShi(CompoundMatc_NumbType value)
        {
            // Skipped when both position strings are empty once commas are removed.
            if (!string.IsNullOrEmpty(System.
                Text.RegularExpressions.Regex.Replace(value.Number1 + value.Number2, @"[,]", "")))
            {
                // At least one hit-count option must also be selected for the condition to count.
                if (value.ValueList.Count(a => a.IsSelect) >= 1)
                {
                    this._nseNarrowLength++;
                    //筛选出有效的数值
                    var positionList = new List<int[]>();
                    // An empty position accepts every digit. Otherwise only the digit characters
                    // are kept, so separators such as commas are ignored.
                    positionList.Add(string.IsNullOrEmpty(value.Number1) ?
                        new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number1.
                        Where(a => "0123456789".Contains(a)).Select(a => int.Parse(a.ToString())).ToArray());
                    positionList.Add(string.IsNullOrEmpty(value.Number2) ?
                        new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number2.
                        Where(a => "0123456789".Contains(a)).Select(a => int.Parse(a.ToString())).ToArray());
                    //整理选中的中奖条件
                    var whList = value.ValueList.Where(a => a.IsSelect)
                        .Select(a => int.Parse(Regex.Replace(a.EName.ToString(), @"[^\d]", "")))
                        .ToList();

                    var helpInt = -1;
                    for (var i = 0; i < this._allIntLottery.Count; i++)
                    {
                        // Counts how many positions hold one of their allowed digits. For example,
                        // with Number1 "1,2" and an empty Number2, candidate 1,5 scores 2 and 3,5
                        // scores 1.
                        helpInt = Enumerable.Range(0, this._allIntLottery[i].Length)
                            .Count(a => positionList[a].Contains(this._allIntLottery[i][a]));

                        // This condition does not use IsSure; a number passes only when its hit
                        // count is one of the selected counts.
                        if (whList.Contains(helpInt))
                        {
                            this._narrowResultIndex[i]++;
                        }
                    }
                }
            }
        }

        /// <summary>计算是否属于上升山 、下山</summary>
        /// <param name="values">值</param>
        /// <param name="type">类型 。123 上山 321 下山</param>
        private bool IsShangXiaShan(int[] values, int type)
        {
            // Rising shape: the first value must be below the last and every step must strictly
            // increase. Any type other than 123 or 321 returns false.
            if (type == 123)
            {
                if (values.First() < values.Last())
                {
                    for (var i = 0; i < values.Length - 1; i++)
                    {
                        if (values[i] >= values[i + 1]) return false;
                    }
                    return true;
                }
            }
            else if (type == 321)
            {
                // Falling shape: the mirror of the rising test, where every step must strictly
                // decrease.
                if (values.First() > values.Last())
                {
                    for (var i = 0; i < values.Length - 1; i++)
                    {
                        if (values[i] <= values[i + 1]) return false;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary> 计算连号  0, 2, 5</summary> 
        private int LianHaoCount(int[] values)
        {
            // Duplicates are removed first, so 5,5 is treated as the single digit 5 and yields 0.
            var dis = values.Distinct().ToArray();

            var temp = new List<int>();
            int hc = 0;
            for (var i = 0; i < dis.Length; i++)
            {
                for (var j = 0; j < dis.Length; j++)
                {
                    hc = dis[i] - dis[j];
                    // Two digits are neighbours when they differ by 1, or by 9 so that 0 and 9
                    // wrap around. Each digit that has at least one neighbour is added to temp
                    // once.
                    if (hc == 1 || hc == 9 || hc == -1 || hc == -9)
                    {
                        temp.Add(dis[i]);
                        break;
                    }
                }
            }

            // Zero or one linked digit means there is no consecutive run.
            if (temp.Count <= 1) return 0;


            // tag counts the linked digits that have two neighbours, meaning they sit inside a
            // longer run.
            int tag = 0;
            int helpInt = 0;
            for (var i = 0; i < temp.Count; i++)
            {
                helpInt = 0;
                for (var j = 0; j < temp.Count; j++)
                {
                    hc = temp[i] - temp[j];
                    if (hc == 1 || hc == 9 || hc == -1 || hc == -9)
                    {
                        helpInt++;
                    }
                }

                if (helpInt >= 2)
                {
                    tag++;
                }
            }

            // The tag count maps to a run-length code. Two digits can have no interior member, so
            // a two-digit input with a link always returns 2.
            switch (tag)
            {
                case 3: return 5;
                case 2: return 4;
                case 1: return 3;
                default: return 2;
            }
        }

        /// <summary>定位</summary>
        /// <param name="value">值</param>
        /// <param name="postion">位，0，1 等</param>
        private void DinWei(NarrowItem value, int postion)
        {
            // Filters by the digit at one position. For example, with position 1 selected and
            // option 5, number 3,5 matches.
            var numberList = value.ValueList.Where(a => a.IsSelect)
                .Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (numberList.Count >= 1)
            {
                this._nseNarrowLength++;
                for (var i = 0; i < this._allIntLottery.Count; i++)
                {
                    if (numberList.Contains(this._allIntLottery[i][postion]) == value.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>单码</summary>
        /// <param name="value">值</param>
        private void DanMa(NarrowItem value)
        {
            // Filters by whether any selected digit appears anywhere in the number.
            var numberList = value.ValueList.Where(a => a.IsSelect)
                .Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (numberList.Count >= 1)
            {
                this._nseNarrowLength++;
                for (var i = 0; i < this._allIntLottery.Count; i++)
                {
                    // Relational operators bind before equality here, so the test is (at least one
                    // hit) == IsSure.
                    if (this._allIntLottery[i].Count(a => numberList.Contains(a)) >= 1 == value.IsSure)
                    {
                        this._narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>单走</summary>
        /// <param name="value">值</param>
        private void DanZou(NumbGroupMatc_NumbType value)
        {
            // Only runs when a number string is given. Any non-digit characters in it are ignored
            // below.
            if (!string.IsNullOrEmpty(value.Numbers))
            {
                //预先处理后台数字信息
                var numberList = value.Numbers
                    .Where(a => "0123456789".Contains(a)).Select(a => int.Parse(a.ToString())).Distinct().ToList();
                //设置条件的值列表
                var posiValueList = value.ValueList.Where(a => a.IsSelect)
                    .Select(a => int.Parse(a.EName.ToDescription())).ToList();

                // Both a digit set and at least one selected count are needed before the condition
                // is counted.
                if (numberList.Count >= 1 && posiValueList.Count >= 1)
                {
                    this._nseNarrowLength++;

                    // Repeat mode counts positions, so repeated digits count twice. For example,
                    // set {5} against 5,5 gives 2.
                    if (value.IsRepeat)
                    {
                        for (var i = 0; i < this._allIntLottery.Count; i++)
                        {
                            if (posiValueList.Contains(this._allIntLottery[i].Count(a => numberList.Contains(a))))
                            {
                                this._narrowResultIndex[i]++;
                            }
                        }
                    }
                    else
                    {
                        // Otherwise it counts distinct set digits present in the number, so set
                        // {5} against 5,5 gives 1.
                        for (var i = 0; i < this._allIntLottery.Count; i++)
                        {
                            if (posiValueList.Contains(numberList.Count(a => this._allIntLottery[i].Contains(a))))
                            {
                                this._narrowResultIndex[i]++;
                            }
                        }
                    }
                }
            }

        }
    }
}
