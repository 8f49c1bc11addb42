/*
 * Filters every candidate five-number draw against a set of user-selected conditions and keeps the
 * draws that pass a chosen number of them. StartNarrow loads all candidates twice, as int arrays
 * for arithmetic checks and as string arrays for key matching, then runs each condition in turn.
 * Any condition with a selection adds one to the shared counter _nseNarrowLength and adds one to
 * _narrowResultIndex[i] for each candidate i it accepts. The helper methods follow the same
 * pattern and write into those two fields, so they must run only after StartNarrow has reset them.
 * At the end the tolerance bounds turn the counts into a kept range, and the kept draws are
 * written back into the project's NarrowResult.
 */
using zalvaVia.NarrowTools.C11X5;
using zenleNo.C11X5.Enums;
using zenleNo.Classs;
using lanleTor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dradaVia.NarrowTools.C11X5
{
    /// <summary>
    /// 11选5玩法逻辑
    /// </summary>
    internal class FiveMethed
    {
        /// <summary>
        /// Created anew on each StartNarrow call; it supplies both candidate lists, the prime test
        /// used by the ratio check, and SingleToGroup.
        /// </summary>
        ICpApi _cpApi;
        /// <summary>
        /// Every candidate as numbers. Index i here must name the same candidate as index i in
        /// _allStrLottery and _narrowResultIndex, because the final filter reads strings by the
        /// indices counted against this list.
        /// </summary>
        List<int[]> _allIntLottery;
        /// <summary>
        /// The same candidates as strings, used for the joined-key lookups in ConnectNum and
        /// ResourceNum and for the stored result.
        /// </summary>
        List<string[]> _allStrLottery;
        /// <summary>
        /// The condition settings for this run, read from the project once per StartNarrow call.
        /// </summary>
        NarrowFive _narrowItem;

        /// <summary>
        /// 筛选中奖筛选方案总数
        /// </summary>
        int _nseNarrowLength;

        /// <summary>
        /// 中奖筛选方案索引
        /// </summary>
        int[] _narrowResultIndex;

        /// <summary>
        /// 开始筛选
        /// </summary>
        internal void StartNarrow()
        {
            _cpApi = new CpApi();
            var narrowNumber = PublicExtendedFun.GetBaseNumberInt(zalvaVia.App.AppCoreProject.GameTypeGroup, 5);
            _allIntLottery = _cpApi.GetLotteryNumberList(true, false, narrowNumber);
            // The string list is requested with the same flags as the int list, and the later code
            // assumes both lists come back with the same length and order.
            var narrowNumberStr = PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, 5);
            _allStrLottery = _cpApi.GetLotteryNumberList(true, false, narrowNumberStr);
            _narrowItem = zalvaVia.App.NarrowFive11X5Project;
            // Both counters are reset so a second run does not add to the counts of the first; the
            // array holds one hit count per candidate, all starting at zero.
            _nseNarrowLength = 0;
            _narrowResultIndex = new int[_allIntLottery.Count];

            #region 走势条件
            #region 定位2
            // The position arguments 0 to 4 index straight into each candidate, so every candidate
            // must hold at least five numbers.
            DinWei(_narrowItem.DinWei1, 0);
            DinWei(_narrowItem.DinWei2, 1);
            DinWei(_narrowItem.DinWei3, 2);
            DinWei(_narrowItem.DinWei4, 3);
            DinWei(_narrowItem.DinWei5, 4);
            #endregion

            #region 胆码
            // Each of the four groups is its own condition and is counted only when it has a
            // selection.
            DanMa(_narrowItem.DanMa1);
            DanMa(_narrowItem.DanMa2);
            DanMa(_narrowItem.DanMa3);
            DanMa(_narrowItem.DanMa4);
            #endregion

            #region 胆走
            // Each group needs both some numbers and some allowed counts before it counts as a
            // condition.
            DanZou(_narrowItem.DanZou1);
            DanZou(_narrowItem.DanZou2);
            DanZou(_narrowItem.DanZou3);
            DanZou(_narrowItem.DanZou4);
            #endregion

            #region 和值
            // Each selected option's description text is parsed as the sum it stands for, so a
            // non-numeric description would throw FormatException.
            var intList = _narrowItem.HeZhi.ValueList.Where(a => a.IsSelect).Select(a =>
            {
                return int.Parse(a.EName.ToDescription());
            }).ToList();
            if (intList.Count >= 1)
            {
                // The condition is counted only when at least one value is picked, so an empty
                // group neither adds a condition nor touches any candidate.
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Comparing with IsSure lets one list mean "must be one of these" (true) or
                    // "must be none of these" (false). For example, with picks {20, 25}, IsSure
                    // false and a sum of 25, the test is true == false, so the candidate gets no
                    // hit.
                    if (intList.Contains(_allIntLottery[i].Sum()) == _narrowItem.HeZhi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 和尾
            // Only the first character of each description is kept. It is compared with the last
            // digit character of the candidate's sum, so a sum of 27 gives '7'.
            var heWeiList = _narrowItem.HeWei.ValueList.Where(a => a.IsSelect).Select(a =>
            {
                return a.EName.ToDescription().First();
            }).ToList();
            if (heWeiList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (heWeiList.Contains(_allIntLottery[i].Sum().ToString().Last()) == _narrowItem.HeWei.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 跨度
            intList = _narrowItem.KuaDu.ValueList.Where(a => a.IsSelect).Select(a =>
            {
                return int.Parse(a.EName.ToDescription());
            }).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The span is the largest number minus the smallest, so the candidate
                    // 2,5,7,9,11 has a span of 9.
                    if (intList.Contains(_allIntLottery[i].Max() - _allIntLottery[i].Min()) == _narrowItem.KuaDu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 连号
            // Each option is cast through object so that its EName value is unboxed as ENarrow5D
            // for the switch below.
            List<ENarrow5D> enarrow5DList = _narrowItem.LianHao.ValueList.Where(a => a.IsSelect).Select(a =>
            { return (ENarrow5D)(object)a.EName; }).ToList();
            if (enarrow5DList.Count >= 1)
            {
                _nseNarrowLength++;
                // isAdd is reset for each candidate, and the inner loop stops at the first option
                // that matches, so several picked run lengths combine as an OR.
                bool isAdd = false;//该组号码是否满足条件
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    isAdd = false;
                    //遍历条件
                    for (int j = 0; j < enarrow5DList.Count; j++)
                    {
                        switch (enarrow5DList[j])
                        {
                            case ENarrow5D.LianHao_L0:
                                // LianHaoCount only returns 0, 2, 3, 4 or 5. An option outside
                                // these cases leaves isAdd false.
                                isAdd = LianHaoCount(_allIntLottery[i]) == 0;
                                break;
                            case ENarrow5D.LianHao_L2:
                                isAdd = LianHaoCount(_allIntLottery[i]) == 2;
                                break;
                            case ENarrow5D.LianHao_L3:
                                isAdd = LianHaoCount(_allIntLottery[i]) == 3;
                                break;
                            case ENarrow5D.LianHao_L4:
                                isAdd = LianHaoCount(_allIntLottery[i]) == 4;
                                break;
                            case ENarrow5D.LianHao_L5:
                                isAdd = LianHaoCount(_allIntLottery[i]) == 5;
                                break;
                        }
                        if (isAdd)
                        { break; }
                    }
                    // A candidate that matches none of the picks counts as a hit only when IsSure
                    // is false.
                    if (isAdd == _narrowItem.LianHao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 形态
            enarrow5DList = _narrowItem.XinTai.ValueList.Where(a => a.IsSelect)
                .Select(a => { return (ENarrow5D)(object)a.EName; }).ToList();
            if (enarrow5DList.Count >= 1)
            {
                _nseNarrowLength++;
                bool isAdd = false;//该组号码是否满足条件
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    isAdd = false;
                    //遍历条件
                    for (int j = 0; j < enarrow5DList.Count; j++)
                    {
                        switch (enarrow5DList[j])
                        {
                            case ENarrow5D.XinTai_123:
                                isAdd = IsShangXiaShan(_allIntLottery[i], 123);
                                break;
                            case ENarrow5D.XinTai_321:
                                isAdd = IsShangXiaShan(_allIntLottery[i], 321);
                                break;
                            case ENarrow5D.XinTai_W:
                                // In the W shape, positions 1 and 3 are valleys below both
                                // neighbours, as in 5,2,8,1,9.
                                isAdd = _allIntLottery[i][0] > _allIntLottery[i][1]
                                    && _allIntLottery[i][2] > _allIntLottery[i][1]
                                    && _allIntLottery[i][2] > _allIntLottery[i][3]
                                    && _allIntLottery[i][4] > _allIntLottery[i][3];
                                break;
                            case ENarrow5D.XinTai_M:
                                // The M shape mirrors W: positions 1 and 3 are peaks, as in
                                // 1,6,3,10,4.
                                isAdd = _allIntLottery[i][0] < _allIntLottery[i][1]
                                    && _allIntLottery[i][2] < _allIntLottery[i][1]
                                    && _allIntLottery[i][2] < _allIntLottery[i][3]
                                    && _allIntLottery[i][4] < _allIntLottery[i][3];
                                break;
                        }
                        if (isAdd)
                        { break; }
                    }
                    if (isAdd == _narrowItem.XinTai.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 大小比
            // At this point intList still holds the span picks. Clearing it lets the ratio options
            // refill it with no stale values.
            intList.Clear();
            foreach (var item in _narrowItem.DaXiaoBi.ValueList.Where(a => a.IsSelect)
                .Select(a => { return (ENarrow5D)(object)a.EName; }))
            {
                // The first digit of each ratio option becomes the required count of big numbers,
                // so DaXiaoBi_32 adds 3.
                switch (item)
                {
                    case ENarrow5D.DaXiaoBi_50:
                        intList.Add(5);
                        break;
                    case ENarrow5D.DaXiaoBi_41:
                        intList.Add(4);
                        break;
                    case ENarrow5D.DaXiaoBi_32:
                        intList.Add(3);
                        break;
                    case ENarrow5D.DaXiaoBi_23:
                        intList.Add(2);
                        break;
                    case ENarrow5D.DaXiaoBi_14:
                        intList.Add(1);
                        break;
                    case ENarrow5D.DaXiaoBi_05:
                        intList.Add(0);
                        break;
                }
            }
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // A number counts as big when it is 6 or more, so 6,8,11,2,3 has three big
                    // numbers and passes a pick of 3.
                    if (intList.Contains(_allIntLottery[i].Count(a => a >= 6)) == _narrowItem.DaXiaoBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 奇偶比
            intList.Clear();
            foreach (var item in _narrowItem.JiOuBi.ValueList.Where(a => a.IsSelect)
                .Select(a => { return (ENarrow5D)(object)a.EName; }))
            {
                switch (item)
                {
                    case ENarrow5D.JiOuBi_50:
                        intList.Add(5);
                        break;
                    case ENarrow5D.JiOuBi_41:
                        intList.Add(4);
                        break;
                    case ENarrow5D.JiOuBi_32:
                        intList.Add(3);
                        break;
                    case ENarrow5D.JiOuBi_23:
                        intList.Add(2);
                        break;
                    case ENarrow5D.JiOuBi_14:
                        intList.Add(1);
                        break;
                    case ENarrow5D.JiOuBi_05:
                        intList.Add(0);
                        break;
                }
            }
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Odd numbers are counted with a % 2 == 1, so 1,3,4,7,10 has 3 odd numbers.
                    if (intList.Contains(_allIntLottery[i].Count(a => (a % 2) == 1)) == _narrowItem.JiOuBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 质合比
            intList.Clear();
            foreach (var item in _narrowItem.ZhiHeBi.ValueList.Where(a => a.IsSelect)
                .Select(a => { return (ENarrow5D)(object)a.EName; }))
            {
                switch (item)
                {
                    case ENarrow5D.ZhiHeBi_50:
                        intList.Add(5);
                        break;
                    case ENarrow5D.ZhiHeBi_41:
                        intList.Add(4);
                        break;
                    case ENarrow5D.ZhiHeBi_32:
                        intList.Add(3);
                        break;
                    case ENarrow5D.ZhiHeBi_23:
                        intList.Add(2);
                        break;
                    case ENarrow5D.ZhiHeBi_14:
                        intList.Add(1);
                        break;
                    case ENarrow5D.ZhiHeBi_05:
                        intList.Add(0);
                        break;
                }
            }
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Whether a number counts as prime is decided entirely by
                    // _cpApi.IsPrimeNumber.
                    if (intList.Contains(_allIntLottery[i].Count(a => _cpApi.IsPrimeNumber(a))) == _narrowItem.ZhiHeBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 号码镜像
            intList = _narrowItem.ZiDaHaoMa.ValueList.Where(a => a.IsSelect)
                .Select(a => { return int.Parse(a.EName.ToDescription()); }).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Tests only the largest number of the candidate against the picks.
                    if (intList.Contains(_allIntLottery[i].Max()) == _narrowItem.ZiDaHaoMa.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            intList = _narrowItem.ZhongJianHaoMa.ValueList.Where(a => a.IsSelect)
                .Select(a => { return int.Parse(a.EName.ToDescription()); }).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                // Both starting values are overwritten for each candidate before they are used.
                int max = -1, min = 999;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    max = _allIntLottery[i].Max();
                    min = _allIntLottery[i].Min();
                    // Only numbers strictly between the candidate's min and max are checked. For
                    // 1,4,6,9,11 that is 4,6,9, and any one of them among the picks makes the test
                    // true.
                    if (_allIntLottery[i].Where(a => a < max && a > min).ToList().Count(a => intList.Contains(a)) >= 1
                        == _narrowItem.ZhongJianHaoMa.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            intList = _narrowItem.ZiXinHaoMa.ValueList.Where(a => a.IsSelect)
                .Select(a => { return int.Parse(a.EName.ToDescription()); }).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Tests only the smallest number of the candidate against the picks.
                    if (intList.Contains(_allIntLottery[i].Min()) == _narrowItem.ZiXinHaoMa.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 辅助绞胆
            // These are six independent per-position groups, handled by FuShiPiPen.
            FuShiPiPen(_narrowItem.FuShiPiPen1);
            FuShiPiPen(_narrowItem.FuShiPiPen2);
            FuShiPiPen(_narrowItem.FuShiPiPen3);
            FuShiPiPen(_narrowItem.FuShiPiPen4);
            FuShiPiPen(_narrowItem.FuShiPiPen5);
            FuShiPiPen(_narrowItem.FuShiPiPen6);
            #endregion

            #region 连接位置
            // Every connect-position group is a separate condition with its own effect on the
            // counters, including the All groups.
            ConnectNum(_narrowItem.ConnectNum2D_All);
            ConnectNum(_narrowItem.ConnectNum2D_12);
            ConnectNum(_narrowItem.ConnectNum2D_13);
            ConnectNum(_narrowItem.ConnectNum2D_14);
            ConnectNum(_narrowItem.ConnectNum2D_15);
            ConnectNum(_narrowItem.ConnectNum2D_23);
            ConnectNum(_narrowItem.ConnectNum2D_24);
            ConnectNum(_narrowItem.ConnectNum2D_25);
            ConnectNum(_narrowItem.ConnectNum2D_34);
            ConnectNum(_narrowItem.ConnectNum2D_35);
            ConnectNum(_narrowItem.ConnectNum2D_45);

            ConnectNum(_narrowItem.ConnectNum3D_All);
            ConnectNum(_narrowItem.ConnectNum3D_123);
            ConnectNum(_narrowItem.ConnectNum3D_124);
            ConnectNum(_narrowItem.ConnectNum3D_125);
            ConnectNum(_narrowItem.ConnectNum3D_134);
            ConnectNum(_narrowItem.ConnectNum3D_135);
            ConnectNum(_narrowItem.ConnectNum3D_145);
            ConnectNum(_narrowItem.ConnectNum3D_234);
            ConnectNum(_narrowItem.ConnectNum3D_235);
            ConnectNum(_narrowItem.ConnectNum3D_245);
            ConnectNum(_narrowItem.ConnectNum3D_345);

            ConnectNum(_narrowItem.ConnectNum4D_All);
            ConnectNum(_narrowItem.ConnectNum4D_1234);
            ConnectNum(_narrowItem.ConnectNum4D_1235);
            ConnectNum(_narrowItem.ConnectNum4D_1245);
            ConnectNum(_narrowItem.ConnectNum4D_1345);
            ConnectNum(_narrowItem.ConnectNum4D_2345);
            #endregion

            #region 大底区
            // Each big-base list is an independent whole-draw membership condition.
            ResourceNum(_narrowItem.DaDiHaoMa1);
            ResourceNum(_narrowItem.DaDiHaoMa2);
            ResourceNum(_narrowItem.DaDiHaoMa3);
            ResourceNum(_narrowItem.DaDiHaoMa4);
            ResourceNum(_narrowItem.DaDiHaoMa5);
            ResourceNum(_narrowItem.DaDiHaoMa6);
            #endregion
            #endregion

            #region 按容错区间过滤筛选结果
            //命中注数区间
            var list = (new List<int>() { zalvaVia.App.NarrowFive11X5Project.NarrowResult.ErrorIndexA
                , zalvaVia.App.NarrowFive11X5Project.NarrowResult.ErrorIndexB}.Select(a => _nseNarrowLength - a).ToList());
            // Each tolerance is subtracted from the number of active conditions, and Max/Min make
            // the order of A and B irrelevant. With 12 conditions, A = 0 and B = 2, candidates
            // with 10 to 12 hits are kept.
            var limitMax = list.Max();
            var limitMin = list.Min();
            //重新赋值方案
            var narrowResultList = new List<string[]>();
            // When no condition is active, every count is 0 and both limits are 0 minus the
            // tolerances, so all candidates are kept whenever neither tolerance is negative.
            for (int i = 0; i < _narrowResultIndex.Length; i++)
            {
                if (_narrowResultIndex[i] >= limitMin
                    && _narrowResultIndex[i] <= limitMax)
                {
                    // Index i picks the string form of the same candidate that was counted in the
                    // int list.
                    narrowResultList.Add(_allStrLottery[i]);
                }
            }
            // When IsSengleNum is false, the kept list is passed through SingleToGroup before it
            // is stored.
            if (!zalvaVia.App.NarrowFive11X5Project.NarrowResult.IsSengleNum)
            {
                narrowResultList = _cpApi.SingleToGroup(narrowResultList);
            }
            // The list and its count are written together so they stay in step.
            zalvaVia.App.NarrowFive11X5Project.NarrowResult.NarrowResultList = narrowResultList;
            zalvaVia.App.NarrowFive11X5Project.NarrowResult.NarrowResultListLength = narrowResultList.Count;
            #endregion
        }

        /// <summary>
        /// 连接位置大底 形态
        /// </summary>
        /// <param name="value"></param>
        void ConnectNum(ConnectMatc value)
        {
            //连接位置
            if (value.NarrowValue.Count >= 1)
            {
                // With several position groups, the condition counts how many groups land in the
                // list and compares that count with the picked values. It is active only when some
                // count value is picked; otherwise nothing is added.
                if (value.ConnectPositions.Count > 1)
                {
                    if (value.ValueList.Count(a => a.IsSelect) >= 1)
                    {
                        _nseNarrowLength++;
                        //前将内容拼装成键值对应的形式，对应在数据中的号码
                        Dictionary<string, int> dicLotteryResult = new Dictionary<string, int>();
                        for (int i = 0; i < value.NarrowValue.Count; i++)
                        {
                            // Keys are the entries of each NarrowValue item joined with no
                            // separator. Dictionary.Add throws ArgumentException if two items join
                            // to the same text, and only the keys are looked up afterwards.
                            dicLotteryResult.Add(string.Concat(value.NarrowValue[i]), i);
                        }
                        var intList = value.ValueList.Where(a => a.IsSelect).Select(a =>
                        {
                            return int.Parse(a.EName.ToDescription());
                        }).ToList();
                        // This array is reused for every candidate, but each slot is overwritten
                        // for every group, so no value carries over between candidates.
                        int[] resultArr = new int[value.ConnectPositions.Count];
                        for (int i = 0; i < _allStrLottery.Count; i++)
                        {
                            for (int j = 0; j < value.ConnectPositions.Count; j++)
                            {
                                // The candidate's strings at the group's positions are joined in
                                // the same way as the keys, so a match needs the same text format
                                // on both sides.
                                var key = string.Concat(value.ConnectPositions[j].Select(a => _allStrLottery[i][a]));
                                resultArr[j] = dicLotteryResult.Keys.Contains(key) ? 1 : 0;
                            }
                            // For example, with three groups of which two are in the list, the sum
                            // is 2. The candidate hits if 2 is picked and IsSure is true, or if 2
                            // is not picked and IsSure is false.
                            if (intList.Contains(resultArr.Sum()) == value.IsSure)
                            {
                                _narrowResultIndex[i]++;
                            }
                        }
                        return;
                    }
                }
                else if (value.ConnectPositions.Count == 1)
                {
                    // A single group ignores ValueList. The test is only whether the joined
                    // strings at those positions are in the list, compared with IsSure. With zero
                    // groups, neither branch runs.
                    _nseNarrowLength++;
                    //前将内容拼装成键值对应的形式，对应在数据中的号码
                    Dictionary<string, int> dicLotteryResult = new Dictionary<string, int>();
                    for (int i = 0; i < value.NarrowValue.Count; i++)
                    {
                        dicLotteryResult.Add(string.Concat(value.NarrowValue[i]), i);
                    }
                    int[] itemArr = value.ConnectPositions.First();
                    string itemStr;
                    for (int i = 0; i < _allStrLottery.Count; i++)
                    {
                        itemStr = string.Concat(itemArr.Select(a => _allStrLottery[i][a]));
                        if (dicLotteryResult.Keys.Contains(itemStr) == value.IsSure)
                        {
                            _narrowResultIndex[i]++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 连接位置大底 形态
        /// </summary>
        /// <param name="value"></param>
        void ResourceNum(ConnectMatc value)
        {
            //番茄大底
            if (value.NarrowValue.Count >= 1)
            {
                // Matches the whole candidate: all its strings joined in order must equal one
                // joined entry, so the order in which the numbers are stored matters.
                _nseNarrowLength++;
                //前将内容拼装成键值对应的形式，对应在数据中的号码
                Dictionary<string, int> dicLotteryResult = new Dictionary<string, int>();
                for (int i = 0; i < value.NarrowValue.Count; i++)
                {
                    // As in ConnectNum, two entries that join to the same text make Add throw.
                    dicLotteryResult.Add(string.Concat(value.NarrowValue[i]), i);
                }
                for (int i = 0; i < _allStrLottery.Count; i++)
                {
                    if (dicLotteryResult.Keys.Contains(string.Concat(_allStrLottery[i])) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// 判断是否是上下山
        /// </summary>
        /// <param name="values"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        bool IsShangXiaShan(int[] values, int type)
        {
            // The rising form (123) needs first < last and no downward step; the falling form
            // (321) is the mirror. Any other type returns false, and so does a candidate whose
            // first and last numbers are equal. For example, 2,4,7,9,11 is rising.
            if (type == 123)
            {
                if (values.First() < values.Last())
                {
                    for (int i = 0; i < values.Length - 1; i++)
                    {
                        if (values[i] > values[i + 1])
                        { return false; }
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
                        if (values[i] < values[i + 1])
                        { return false; }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 返回某组号码连号个数
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        int LianHaoCount(int[] values)
        {
            // Duplicates are removed first, so each value is judged once.
            int[] arr = values.Distinct().ToArray();
            List<int> lianHaoList = new List<int>();
            int count = 0;
            for (int i = 0; i < arr.Length; i++)
            {
                for (int j = 0; j < arr.Length; j++)
                {
                    // The first pass collects each value that has another value one apart; for
                    // 1,2,3,7,9 that gives {1,2,3}.
                    count = arr[i] - arr[j];
                    if (count == 1 || count == -1)
                    {
                        lianHaoList.Add(arr[i]);
                        break;
                    }
                }
            }
            // Being one apart is mutual, so this list never holds exactly one entry; an empty list
            // means there are no consecutive numbers.
            if (lianHaoList.Count <= 1)
            { return 0; }

            int lianHaoCount = 0;
            int lianCount = 0;
            // The second pass counts interior members, meaning values with both neighbours in the
            // list. {1,2,3} has one, the value 2.
            for (int i = 0; i < lianHaoList.Count; i++)
            {
                lianCount = 0;
                for (int j = 0; j < lianHaoList.Count; j++)
                {
                    count = lianHaoList[i] - lianHaoList[j];
                    if (count == 1 || count == -1)
                    {
                        lianCount++;
                    }
                }
                if (lianCount >= 2)
                {
                    lianHaoCount++;
                }
            }
            // The interior count is mapped to a run length: 3 gives 5, 2 gives 4, 1 gives 3, and 0
            // gives 2 (one or two separate pairs). For five distinct numbers this equals the
            // longest run; for 1,2,3,7,9 the result is 3.
            switch (lianHaoCount)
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
        void DinWei(NarrowItem value, int postion)
        {
            // The picks are the numbers allowed at one position.
            var searchList = value.ValueList.Where(a => a.IsSelect)
                .Select(a => { return int.Parse(a.EName.ToDescription()); }).ToList();
            if (searchList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Only the number at that position is compared, with IsSure choosing between
                    // must-match and must-not-match.
                    if (searchList.Contains(_allIntLottery[i][postion]) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
        /// <summary>
        /// 计算胆码
        /// </summary>
        /// <param name="value"></param>
        void DanMa(NarrowItem value)
        {
            var intList = value.ValueList.Where(a => a.IsSelect).Select(a =>
            {
                return int.Parse(a.EName.ToDescription());
            }).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The test is true when at least one picked number appears anywhere in the
                    // candidate; picks {3,8} against 1,3,5,7,9 give true.
                    if (intList.Count(a => _allIntLottery[i].Contains(a)) >= 1 == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// 计算胆走
        /// </summary>
        /// <param name="value"></param>
        void DanZou(NumbGroupMatc_LottType value)
        {
            // These are the numbers to look for.
            List<int> numbList = value.NumberList.Where(a => a.IsSelect).Select(a =>
            {
                return int.Parse(a.EName.ToDescription());
            }).ToList();
            // These are the allowed counts of how many of those numbers may appear.
            List<int> valueList = value.ValueList.Where(a => a.IsSelect).Select(a =>
            {
                return int.Parse(a.EName.ToDescription());
            }).ToList();
            if (numbList.Count >= 1 && valueList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // There is no IsSure comparison here. A candidate hits only when the count of
                    // picked numbers it contains is itself picked: picks {1,2,3} with counts {2}
                    // accept 1,2,7,8,9.
                    if (valueList.Contains(numbList.Count(a => _allIntLottery[i].Contains(a))))
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// 辅助绞胆
        /// </summary>
        /// <param name="value"></param>
        void FuShiPiPen(CompoundMatc_LottType value)
        {
            List<int> numbList1 = value.NumberList1.Where(a => a.IsSelect).Select(a =>
            {
                return int.Parse(a.EName.ToDescription());
            }).ToList();
            List<int> numbList2 = value.NumberList2.Where(a => a.IsSelect).Select(a =>
            {
                return int.Parse(a.EName.ToDescription());
            }).ToList();
            List<int> numbList3 = value.NumberList3.Where(a => a.IsSelect).Select(a =>
            {
                return int.Parse(a.EName.ToDescription());
            }).ToList();
            List<int> numbList4 = value.NumberList4.Where(a => a.IsSelect).Select(a =>
            {
                return int.Parse(a.EName.ToDescription());
            }).ToList();
            List<int> numbList5 = value.NumberList5.Where(a => a.IsSelect).Select(a =>
            {
                return int.Parse(a.EName.ToDescription());
            }).ToList();
            List<int> valueList = value.ValueList.Where(a => a.IsSelect).Select(a =>
            {
                return int.Parse(a.EName.ToDescription());
            }).ToList();
            // The condition is active when any position has picks and some count is picked. A
            // position with no picks can never add to the count.
            if (numbList1.Count + numbList2.Count + numbList3.Count + numbList4.Count + numbList5.Count >= 1
                && valueList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Each position is checked only against its own list. With lists
                    // {1},{2},{},{},{} and the candidate 1,5,6,7,8, the count is 1.
                    int count = numbList1.Contains(_allIntLottery[i][0]) ? 1 : 0;
                    count += numbList2.Contains(_allIntLottery[i][1]) ? 1 : 0;
                    count += numbList3.Contains(_allIntLottery[i][2]) ? 1 : 0;
                    count += numbList4.Contains(_allIntLottery[i][3]) ? 1 : 0;
                    count += numbList5.Contains(_allIntLottery[i][4]) ? 1 : 0;
                    // As in DanZou, IsSure is not used; only a picked count gives a hit.
                    if (valueList.Contains(count))
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
    }
}
