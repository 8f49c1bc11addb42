/*
 * Narrows the full set of four-position PK10 combinations by scoring each one against the filters
 * switched on in App.NarrowFourPK10Project. StartNarrow loads a number form and a string form of
 * the combinations and then runs the filters in a fixed sequence. Each active filter adds one to
 * _nseNarrowLength, and adds one to a combination's slot in _narrowResultIndex when that
 * combination passes. The closing step turns the two allowed error counts into a band of pass
 * counts and keeps the string combinations inside that band. It optionally regroups them and
 * writes the list back to the project's NarrowResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using zenleNo.Classs;
using zenleNo.PK10.Enums;
using zalvaVia;
using zalvaVia.NarrowTools.PK10;
using lanleTor;

namespace dradaVia.NarrowTools.PK10
{
    /// <summary>
    /// StartNarrow reassigns all six fields before using them, so the same instance can be run
    /// again without stale scores.
    /// </summary>
    internal class FourMethed
    {
        private ICpApi _cpApi;
        /// <summary>
        /// One int array per candidate combination; filters that test positions, sums, spans or
        /// ratios read this list.
        /// </summary>
        private List<int[]> _allIntLottery;
        /// <summary>
        /// The same combinations as strings, read by ConnectNum, ResourceNum and the final copy.
        /// Index i must name the same combination here as in _allIntLottery, because both are
        /// scored through the single _narrowResultIndex array.
        /// </summary>
        private List<string[]> _allStrLottery;
        private NarrowFour _narrowItem;
        /// <summary>
        /// Number of filters active in this run. Each active filter adds exactly one and raises a
        /// combination's score at most once, so this is the highest score any combination can
        /// reach.
        /// </summary>
        private int _nseNarrowLength;
        /// <summary>
        /// Per-combination count of active filters passed, parallel to _allIntLottery.
        /// </summary>
        private int[] _narrowResultIndex;

        internal void StartNarrow()
        {
            _cpApi = new CpApi();
            // The filters below index positions 0 to 3 of each int array, so every array returned
            // here must hold at least four numbers.
            var zxfsCode = PublicExtendedFun.GetBaseNumberInt(App.AppCoreProject.GameTypeGroup, 4);
            _allIntLottery = _cpApi.GetLotteryNumberList(true, false, zxfsCode);
            var zxfsCode1 = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, 4);
            _allStrLottery = _cpApi.GetLotteryNumberList(true, false, zxfsCode1);
            _narrowItem = App.NarrowFourPK10Project;
            _nseNarrowLength = 0;
            #region
            // Sized from the int list; every slot starts at zero before any filter runs.
            _narrowResultIndex = new int[_allIntLottery.Count];
            // The position is passed explicitly, so DinWei1 tests the first number and DinWei4 the
            // fourth.
            DinWei(_narrowItem.DinWei1, 0);
            DinWei(_narrowItem.DinWei2, 1);
            DinWei(_narrowItem.DinWei3, 2);
            DinWei(_narrowItem.DinWei4, 3);

            // Four independent DanMa filters; each one that has a selection counts as a separate
            // filter.
            DanMa(_narrowItem.DanMa1);
            DanMa(_narrowItem.DanMa2);
            DanMa(_narrowItem.DanMa3);
            DanMa(_narrowItem.DanMa4);

            DanZou(_narrowItem.DanZou1);
            DanZou(_narrowItem.DanZou2);
            DanZou(_narrowItem.DanZou3);
            DanZou(_narrowItem.DanZou4);

            // Selected options carry their value in the enum description text, which int.Parse
            // turns into a sum; a description that is not an integer throws FormatException.
            // Example: options 20 and 21 are selected with IsSure true, and 3,5,6,7 sums to 21, so
            // it scores one. With IsSure false it would score only when its sum is outside the
            // list.
            var intList = _narrowItem.HeZhi.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Contains(_allIntLottery[i].Sum()) == _narrowItem.HeZhi.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
            // Only the first character of each description is kept. It is compared with the last
            // decimal character of the sum: 3,5,6,9 sums to 23, whose last character is '3'.
            var charList = _narrowItem.HeWei.ValueList.Where(a => a.IsSelect).Select(a => PublicExtendedFun.ToDescription(a.EName).First()).ToList();
            if (charList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (charList.Contains((_allIntLottery[i].Sum()).ToString().Last()) == _narrowItem.HeWei.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
            // Span is the largest number minus the smallest: 2,9,4,6 has span 7.
            intList = _narrowItem.KuaDu.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Contains(_allIntLottery[i].Max() - _allIntLottery[i].Min()) == _narrowItem.KuaDu.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
            // The enum values themselves are used here, not their descriptions.
            var typeList = _narrowItem.LianHao.ValueList.Where(a => a.IsSelect).Select(a => a.EName).ToList();
            if (typeList.Count >= 1)
            {
                _nseNarrowLength++;
                bool matched = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Reset for each combination. The inner loop stops at the first selected type
                    // that matches, so matched ends up meaning "any selected type matches". A
                    // selected value without a case leaves matched false.
                    matched = false;
                    for (int j = 0; j < typeList.Count; j++)
                    {
                        var item = typeList[j];
                        switch (item)
                        {
                            case ENarrow4D.LianHao_L0:
                                matched = LianHaoCount(_allIntLottery[i]) == 0;
                                break;
                            case ENarrow4D.LianHao_L2:
                                matched = LianHaoCount(_allIntLottery[i]) == 2;
                                break;
                            case ENarrow4D.LianHao_L3:
                                matched = LianHaoCount(_allIntLottery[i]) == 3;
                                break;
                            case ENarrow4D.LianHao_L4:
                                matched = LianHaoCount(_allIntLottery[i]) == 4;
                                break;
                        }
                        if (matched)
                            break;
                    }
                    // Comparing with IsSure lets one selection act as an include filter (true) or
                    // an exclude filter (false); the other filters use the same comparison.
                    if (matched == _narrowItem.LianHao.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
            typeList = _narrowItem.XinTai.ValueList.Where(a => a.IsSelect).Select(a => a.EName).ToList();
            if (typeList.Count >= 1)
            {
                _nseNarrowLength++;
                bool matched = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    matched = false;
                    for (int j = 0; j < typeList.Count; j++)
                    {
                        var item = typeList[j];
                        switch (item)
                        {
                            // Peak shape: the maximum must be strictly above both end values.
                            // 2,8,5,3 matches; 8,5,3,2 does not, because the maximum is the first
                            // value.
                            case ENarrow4D.XinTai_TuXin:
                                var max = _allIntLottery[i].Max();
                                matched = max > _allIntLottery[i].First() && max > _allIntLottery[i].Last();
                                break;
                            // Valley shape: the minimum must be strictly below both end values, so
                            // 6,1,4,9 matches.
                            case ENarrow4D.XinTai_OuXin:
                                var min = _allIntLottery[i].Min();
                                matched = min < _allIntLottery[i].First() && min < _allIntLottery[i].Last();
                                break;
                            // Up-down-up: 1,7,3,9 matches because 1<7, 7>3 and 3<9.
                            case ENarrow4D.XinTai_NXin:
                                matched = _allIntLottery[i][0] < _allIntLottery[i][1] && _allIntLottery[i][2] < _allIntLottery[i][3] && _allIntLottery[i][1] > _allIntLottery[i][2];
                                break;
                            // Down-up-down: 9,2,6,1 matches because 9>2, 2<6 and 6>1.
                            case ENarrow4D.XinTai_FanNXin:
                                matched = _allIntLottery[i][0] > _allIntLottery[i][1] && _allIntLottery[i][2] > _allIntLottery[i][3] && _allIntLottery[i][1] < _allIntLottery[i][2];
                                break;
                            // The 123 and 321 arguments select the rising or the falling check
                            // inside IsShangXiaShan.
                            case ENarrow4D.XinTai_123:
                                matched = IsShangXiaShan(_allIntLottery[i], 123);
                                break;
                            case ENarrow4D.XinTai_321:
                                matched = IsShangXiaShan(_allIntLottery[i], 321);
                                break;
                        }
                        if (matched)
                            break;
                    }
                    if (matched == _narrowItem.XinTai.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
            // intList still holds the span options from KuaDu. It must be emptied before the ratio
            // options are mapped into it, or those values would be mixed into the ratio test.
            intList.Clear();
            typeList = _narrowItem.DaXiaoBi.ValueList.Where(a => a.IsSelect).Select(a => a.EName).ToList();
            // Each ratio option maps to the count tested below, so DaXiaoBi_13 becomes 1. Enum
            // values without a case add nothing.
            foreach (ENarrow4D item in typeList)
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
                }
            }
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Counts numbers of 6 or more. 7,2,9,6 has three, so it scores when
                    // DaXiaoBi_31 is selected and IsSure is true.
                    if (intList.Contains(_allIntLottery[i].Count(a => a >= 6)) == _narrowItem.DaXiaoBi.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
            // Cleared again so only the odd-even options are present.
            intList.Clear();
            typeList = _narrowItem.JiOuBi.ValueList.Where(a => a.IsSelect).Select(a => a.EName).ToList();
            foreach (ENarrow4D item in typeList)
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
                }
            }
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Counts odd numbers: 1,4,7,10 gives 2, matching JiOuBi_22.
                    if (intList.Contains(_allIntLottery[i].Count(a => a % 2 == 1)) == _narrowItem.JiOuBi.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
            // Cleared a third time before the ZhiHeBi options are mapped.
            intList.Clear();
            typeList = _narrowItem.ZhiHeBi.ValueList.Where(a => a.IsSelect).Select(a => a.EName).ToList();
            foreach (ENarrow4D item in typeList)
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
                }
            }
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                // Only 1, 2, 3, 5 and 7 are counted on this side of the ratio; every other value
                // falls on the other side.
                var zhiShous = new int[] { 1, 2, 3, 5, 7 };
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Example: 1,4,7,10 has 1 and 7 in the set, so the count is 2.
                    if (intList.Contains(_allIntLottery[i].Count(a => zhiShous.Contains(a))) == _narrowItem.ZhiHeBi.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
            // Reassigned rather than cleared; ToList builds a fresh list that replaces the old
            // one. The combination's largest number is tested.
            intList = _narrowItem.ZiDaHaoMa.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Contains(_allIntLottery[i].Max()) == _narrowItem.ZiDaHaoMa.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
            intList = _narrowItem.ZhongJianHaoMa.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                // These start values are overwritten on every pass before they are used.
                var max = -1;
                var min = 999;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    max = _allIntLottery[i].Max();
                    min = _allIntLottery[i].Min();
                    // Only values strictly between the maximum and the minimum count, so repeats
                    // of an end value are left out: in 3,9,5,9 the only middle value is 5. The
                    // combination passes when at least one middle value is selected.
                    if (_allIntLottery[i].Where(a => a < max && a > min).ToList().Count(a => intList.Contains(a)) >= 1 == _narrowItem.ZhongJianHaoMa.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
            intList = _narrowItem.ZiXinHaoMa.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The combination's smallest number is tested against the selection.
                    if (intList.Contains(_allIntLottery[i].Min()) == _narrowItem.ZiXinHaoMa.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
            #endregion 数字技巧
            #region
            // Six independent compound filters, each active only when it has both position
            // selections and hit counts.
            FuShiPiPen(_narrowItem.FuShiPiPen1);
            FuShiPiPen(_narrowItem.FuShiPiPen2);
            FuShiPiPen(_narrowItem.FuShiPiPen3);
            FuShiPiPen(_narrowItem.FuShiPiPen4);
            FuShiPiPen(_narrowItem.FuShiPiPen5);
            FuShiPiPen(_narrowItem.FuShiPiPen6);
            #endregion 复式
            #region
            // Every ConnectNum call only adds to the shared counters, so the call order does not
            // change the final scores.
            ConnectNum(_narrowItem.ConnectNum2D_All);
            ConnectNum(_narrowItem.ConnectNum2D_12);
            ConnectNum(_narrowItem.ConnectNum2D_13);
            ConnectNum(_narrowItem.ConnectNum2D_14);

            ConnectNum(_narrowItem.ConnectNum2D_23);
            ConnectNum(_narrowItem.ConnectNum2D_24);
            ConnectNum(_narrowItem.ConnectNum2D_34);


            ConnectNum(_narrowItem.ConnectNum3D_All);
            ConnectNum(_narrowItem.ConnectNum3D_123);
            ConnectNum(_narrowItem.ConnectNum3D_124);
            ConnectNum(_narrowItem.ConnectNum3D_134);
            ConnectNum(_narrowItem.ConnectNum3D_234);
            #endregion 组合
            #region 本项目
            // Whole-combination filters; each list that has entries counts as one active filter.
            ResourceNum(_narrowItem.DaDiHaoMa1);
            ResourceNum(_narrowItem.DaDiHaoMa2);
            ResourceNum(_narrowItem.DaDiHaoMa3);
            ResourceNum(_narrowItem.DaDiHaoMa4);
            ResourceNum(_narrowItem.DaDiHaoMa5);
            ResourceNum(_narrowItem.DaDiHaoMa6);
            #endregion 原始码
            // Each allowed error count becomes a required pass count. Example: with 6 active
            // filters, ErrorIndexA 0 and ErrorIndexB 2 give 6 and 4, so combinations passing 4, 5
            // or 6 filters are kept. Max and Min are taken, so the order of A and B does not
            // matter. With no active filters and both counts 0, the band is 0 to 0 and every
            // combination is kept.
            var list = new List<int> { App.NarrowFourPK10Project.NarrowResult.ErrorIndexA,App.NarrowFourPK10Project.NarrowResult.ErrorIndexB}.Select(a => _nseNarrowLength - a).ToList();
            var maxCount = list.Max();
            var minCount = list.Min();
            var newDoubleList = new List<string[]>();
            // The score index picks the string form, which relies on both lists having the same
            // order and length.
            for (int i = 0; i < _narrowResultIndex.Length; i++)
            {
                if (_narrowResultIndex[i] >= minCount && _narrowResultIndex[i] <= maxCount)
                    newDoubleList.Add(_allStrLottery[i]);
            }
            // When IsSengleNum is false, the kept combinations go through SingleToGroup before
            // they are stored.
            if (!App.NarrowFourPK10Project.NarrowResult.IsSengleNum)
                newDoubleList = _cpApi.SingleToGroup(newDoubleList);
            // The count is stored next to the list so readers of NarrowResult need not count it
            // again.
            App.NarrowFourPK10Project.NarrowResult.NarrowResultList = newDoubleList;
            App.NarrowFourPK10Project.NarrowResult.NarrowResultListLength = newDoubleList.Count;
        }
        /// <summary>
        /// 连号
        /// </summary>
        private void ConnectNum(ConnectMatc value)
        {
            // Nothing happens unless there is at least one target entry. With several position
            // sets, a selected hit count is also required; a single position set uses plain
            // membership instead.
            if (value.NarrowValue.Count >= 1)
            {
                if (value.ConnectPositions.Count > 1)
                {
                    if (value.ValueList.Count(a => a.IsSelect) >= 1)
                    {
                        _nseNarrowLength++;
                        // Keys are the concatenated strings of each target entry. Dictionary.Add
                        // throws ArgumentException when two entries concatenate to the same
                        // string.
                        var dic = new Dictionary<string, int>();
                        for (int i = 0; i < value.NarrowValue.Count; i++)
                        {
                            dic.Add(string.Concat(value.NarrowValue[i]), i);
                        }
                        // The selected numbers are how many position sets must hit.
                        var list = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
                        // Reused for every combination; the inner loop rewrites every slot, so no
                        // clearing is needed between combinations.
                        var con = new int[value.ConnectPositions.Count];
                        for (int i = 0; i < _allStrLottery.Count; i++)
                        {
                            for (int j = 0; j < value.ConnectPositions.Count; j++)
                            {
                                // Concatenates the combination's strings at this set's positions,
                                // in the set's order, so it only matches target entries built in
                                // that same order.
                                string key = string.Concat(value.ConnectPositions[j].Select(a => _allStrLottery[i][a]));
                                con[j] = (dic.Keys.Contains(key)) ? 1 : 0;
                            }
                            // Example: with three position sets, a combination whose keys hit in
                            // sets one and three gives 1+0+1 = 2. It scores when 2 is selected and
                            // IsSure is true.
                            if (list.Contains(con.Sum()) == value.IsSure)
                                _narrowResultIndex[i]++;
                        }
                    }
                }
                else if (value.ConnectPositions.Count == 1)
                {
                    _nseNarrowLength++;
                    var dic = new Dictionary<string, int>();
                    for (int i = 0; i < value.NarrowValue.Count; i++)
                    {
                        dic.Add(string.Concat(value.NarrowValue[i]), i);
                    }
                    var con = value.ConnectPositions.First();
                    string key = string.Empty;
                    for (int i = 0; i < _allStrLottery.Count; i++)
                    {
                        // Membership of the single position set's key is compared directly with
                        // IsSure.
                        key = string.Concat(con.Select(a => _allStrLottery[i][a]));
                        if (dic.Keys.Contains(key) == value.IsSure)
                            _narrowResultIndex[i]++;
                    }
                }
            }
        }
        /// <summary>
        /// 本项目
        /// </summary>
        private void ResourceNum(ConnectMatc value)
        {
            // The concatenated strings of all positions must equal one of the target entries, so
            // only whole combinations match.
            if (value.NarrowValue.Count >= 1)
            {
                _nseNarrowLength++;
                var dic = new Dictionary<string, int>();
                for (int i = 0; i < value.NarrowValue.Count; i++)
                {
                    dic.Add(string.Concat(value.NarrowValue[i]), i);
                }
                for (int i = 0; i < _allStrLottery.Count; i++)
                {
                    if (dic.Keys.Contains(string.Concat(_allStrLottery[i])) == value.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
        }
        /// <summary>
        /// 是否依次上升(123)或依次下降(321)
        /// </summary>
        private bool IsShangXiaShan(int[] values, int type)
        {
            // Rising mode requires the first value below the last and no step downward; equal
            // neighbours are allowed. 2,4,4,8 passes, while 5,5,5,5 fails because the first value
            // is not below the last.
            if (type == 123)
            {
                if (values.First() < values.Last())
                {
                    for (int i = 0; i < values.Length - 1; i++)
                    {
                        if (values[i] > values[i + 1])
                            return false;
                    }
                    return true;
                }
            }
            else if (type == 321)
            {
                // Falling mode mirrors the rising check: first above last and no step upward, so
                // 9,6,6,1 passes.
                if (values.First() > values.Last())
                {
                    for (int i = 0; i < values.Length - 1; i++)
                    {
                        if (values[i] < values[i + 1])
                            return false;
                    }
                    return true;
                }
            }
            // Reached when the end values fail the first test or the type is neither 123 nor 321.
            return false;
        }
        /// <summary>
        /// 连号の个数
        /// </summary>
        private int LianHaoCount(int[] values)
        {
            // Duplicates are removed first, so 3,3,4,4 is treated as 3,4.
            int[] v = values.Distinct().ToArray();
            List<int> newArr = new List<int>();

            //先将相邻的数字保留，不是都删除
            int a = 0;
            // Keeps each value that has another value exactly one away. Adjacent values are always
            // kept in pairs.
            for (int i = 0; i < v.Length; i++)
            {
                for (int j = 0; j < v.Length; j++)
                {
                    a = v[i] - v[j];
                    if (a == 1 || a == -1)
                    {
                        newArr.Add(v[i]);
                        break;
                    }
                }
            }
            // Fewer than two kept values means there is no adjacent pair. Because pairs add both
            // members, exactly one kept value cannot occur.
            if (newArr.Count <= 1)
                return 0;
            //对应的数据相减得1或-1代表相邻
            //大于或等于三个，代表有连号
            int normalNumber = 0;
            int neighbourCount = 0;
            // Counts values with both neighbours present, which are the inner members of a run of
            // three or more.
            for (int i = 0; i < newArr.Count; i++)
            {
                neighbourCount = 0;
                for (int j = 0; j < newArr.Count; j++)
                {
                    a = newArr[i] - newArr[j];
                    if (a == 1 || a == -1)
                    {
                        neighbourCount++;
                    }
                }
                if (neighbourCount >= 2)
                    normalNumber++;
            }
            // Maps the inner-member count to a result. 0 gives 2 (pairs but no run of three, e.g.
            // 1,2,6,7), 1 gives 3 (e.g. 4,5,6,9) and 2 gives 4 (e.g. 1,2,3,4). A count of 3 needs
            // five distinct consecutive values.
            switch (normalNumber)
            {
                case 3:
                    return 5;
                case 2:
                    return 4;
                case 1:
                    return 3;
                default:
                    return 2;
            }
        }
        /// <summary>
        /// 定位
        /// </summary>
        private void DinWei(NarrowItem value, int postion)
        {
            // Passes when the number at postion is one of the selected values, compared with
            // IsSure.
            var list = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (list.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (list.Contains(_allIntLottery[i][postion]) == value.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
        }
        /// <summary>
        /// 胆码
        /// </summary>
        private void DanMa(NarrowItem value)
        {
            // Passes when the combination contains at least one selected number, compared with
            // IsSure. With 5 and 6 selected, 2,5,8,9 passes.
            var list = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (list.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if ((list.Count(a => _allIntLottery[i].Contains(a)) >= 1) == value.IsSure)
                        _narrowResultIndex[i]++;
                }
            }
        }
        /// <summary>
        /// 胆走
        /// </summary>
        private void DanZou(NumbGroupMatc_LottType value)
        {
            // Counts how many selected NumberList values appear anywhere in the combination. The
            // combination passes when that count is one of the selected ValueList counts. Example:
            // NumberList 1,3,5 and combination 1,2,5,8 give a count of 2.
            var intList = value.NumberList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            var numList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (intList.Count >= 1 && numList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (numList.Contains(intList.Count(a => _allIntLottery[i].Contains(a))))
                        _narrowResultIndex[i]++;
                }
            }
        }
        /// <summary>
        /// 复式评判
        ///  </summary>
        private void FuShiPiPen(CompoundMatc_LottType value)
        {
            var list1 = value.NumberList1.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            var list2 = value.NumberList2.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            var list3 = value.NumberList3.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            var list4 = value.NumberList4.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            var numberList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            // Active when any position list has a selection and at least one hit count is
            // selected. A position whose list is empty can never hit.
            if (list1.Count + list2.Count + list3.Count + list4.Count >= 1 && numberList.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Each position is checked only against its own list, giving a hit count from
                    // 0 to 4. Lists {1,2}, {}, {7} and {9,10} with combination 2,4,7,3 give c = 2.
                    int c = list1.Contains(_allIntLottery[i][0]) ? 1 : 0;
                    c += list2.Contains(_allIntLottery[i][1]) ? 1 : 0;
                    c += list3.Contains(_allIntLottery[i][2]) ? 1 : 0;
                    c += list4.Contains(_allIntLottery[i][3]) ? 1 : 0;
                    if (numberList.Contains(c))
                        _narrowResultIndex[i]++;
                }
            }
        }
    }
}
