/*
 * Scores every four-position candidate number against the filters set in App.NarrowFourSSCProject
 * and stores the numbers that pass enough of them in its NarrowResult. StartNarrow builds the
 * candidate list, then runs each filter in turn. A filter with a selection adds one to
 * _nseNarrowLength and adds one to the score in _narrowResultIndex of each candidate it accepts.
 * The private helpers share those two fields and _allIntLottery, so they only work after
 * StartNarrow has reset them. At the end a number is kept when its score lies in a window set by
 * the two error indexes, so it may fail a few filters and still be kept.
 */
using zenleNo.Classs;
using zenleNo.SSC.Enums;
using zalvaVia;
using lanleTor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Controls.Primitives;

namespace dradaVia.NarrowTools.SSC
{
    /// <summary>
    /// Holds the state for one screening pass; each StartNarrow call replaces all of it.
    /// </summary>
    class FourMethed
    {
        #region 四星缩水
        /// <summary>
        /// Supplies the candidate lists and the single-to-group conversion; a new one is created at
        /// the start of each run.
        /// </summary>
        ICpApi _cpApi;
        /// <summary>
        /// Candidate numbers as digit arrays; each entry's index is the same index used in
        /// _narrowResultIndex.
        /// </summary>
        List<int[]> _allIntLottery;
        /// <summary>
        /// The filter settings for the current run, taken from App.NarrowFourSSCProject.
        /// </summary>
        zalvaVia.NarrowTools.SSC.NarrowFour _narrowItem;
        /// <summary>
        /// Count of filters that were active in this run, which is also the highest score a
        /// candidate can reach, since each active filter adds at most one point per candidate.
        /// </summary>
        int _nseNarrowLength;
        /// <summary>
        /// Per-candidate score: how many active filters accepted the number at that index. It has
        /// 10000 slots, matching the 10 x 10 x 10 x 10 grid of numbers built at the end.
        /// </summary>
        int[] _narrowResultIndex;
        /// <summary>
        /// 缩水开始
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartNarrow()
        {
            // This instance is used again at the end to build the string list and, when needed, to
            // group the result.
            _cpApi = new CpApi();

            // Digit choices for four positions, depending on the current game type group; they are
            // expanded into the candidate list on the next line.
            List<int[]> lotteryNumberBase = PublicExtendedFun.GetBaseNumberInt(App.AppCoreProject.GameTypeGroup, 4);

            _allIntLottery = _cpApi.GetLotteryNumberList(false, false, lotteryNumberBase);

            // Both counters start from zero on every run, so scores from an earlier call do not
            // carry over.
            _nseNarrowLength = 0;
            _narrowResultIndex = new int[10000];

            _narrowItem = App.NarrowFourSSCProject;
            // Position filters: DinWei1 to DinWei4 check the digits at positions 0 to 3.
            DinWei(_narrowItem.DinWei1, 0);
            DinWei(_narrowItem.DinWei2, 1);
            DinWei(_narrowItem.DinWei3, 2);
            DinWei(_narrowItem.DinWei4, 3);

            // Each DanMa filter accepts a number that holds any of its selected digits, or, when
            // IsSure is false, one that holds none of them.
            DanMa(_narrowItem.DanMa1);
            DanMa(_narrowItem.DanMa2);
            DanMa(_narrowItem.DanMa3);
            DanMa(_narrowItem.DanMa4);

            // DanZou filters count matches against a typed digit group; they do not read IsSure.
            DanZou(_narrowItem.DanZou1);
            DanZou(_narrowItem.DanZou2);
            DanZou(_narrowItem.DanZou3);
            DanZou(_narrowItem.DanZou4);
            DanZou(_narrowItem.DanZou5);

            #region 和值
            // Selected sums are parsed from each option's description text. The test compares
            // Contains with IsSure, so IsSure false turns the filter into an exclusion: with sum
            // 18 selected and IsSure false, 9900 (sum 18) gets no point and 1234 (sum 10) gets
            // one.
            List<int> intList = _narrowItem.HeZhi.ValueList.Where(x => x.IsSelect).Select(x => int.Parse(PublicExtendedFun.ToDescription(x.EName))).ToList();

            if (intList.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Contains(_allIntLottery[i].Sum()) == _narrowItem.HeZhi.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion

            #region 和尾
            // Tail filter: the last character of the sum's decimal text is matched against the
            // first character of each selected description. For 5678 the sum is 26, so its tail is
            // '6'.
            List<char> charHeZeis = _narrowItem.HeWei.ValueList.Where(x => x.IsSelect).Select(x => PublicExtendedFun.ToDescription(x.EName).First()).ToList();

            if (charHeZeis.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (charHeZeis.Contains((_allIntLottery[i].Sum()).ToString().Last()) == _narrowItem.HeWei.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion

            #region 跨度
            // Span is the largest digit minus the smallest: 1928 has span 9 - 1 = 8. intList is
            // reused here and in the later sections.
            intList = _narrowItem.KuaDu.ValueList.Where(x => x.IsSelect).Select(x => int.Parse(PublicExtendedFun.ToDescription(x.EName))).ToList();

            if (intList.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Contains(_allIntLottery[i].Max() - _allIntLottery[i].Min()) == _narrowItem.KuaDu.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion

            #region 形态
            // Shape filter. A number is in the set if it matches any selected shape; the inner
            // loop stops at the first match, and isIn stays false when none matches.
            List<ENarrow4D> decCylerXinTais = _narrowItem.XinTai.ValueList.Where(x => x.IsSelect).Select(x => (ENarrow4D)x.EName).ToList();

            if (decCylerXinTais.Count >= 1)
            {
                _nseNarrowLength += 1;
                bool isIn = false;
                int tempValue = 0;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    isIn = false;
                    for (int j = 0; j < decCylerXinTais.Count; j++)
                    {
                        switch (decCylerXinTais[j])
                        {
                            case ENarrow4D.XinTai_123:
                                // Strictly rising across all four positions, such as 1357; a
                                // repeat such as 1135 fails.
                                isIn = IsShangXiaShan(_allIntLottery[i], 123);
                                break;
                            case ENarrow4D.XinTai_321:
                                isIn = IsShangXiaShan(_allIntLottery[i], 321);
                                break;
                            case ENarrow4D.XinTai_TuXin:
                                // Convex: the largest digit is greater than both ends, so it sits
                                // at position 1 or 2, as in 1532.
                                tempValue = _allIntLottery[i].Max();
                                isIn = tempValue > _allIntLottery[i].First() && tempValue > _allIntLottery[i].Last();
                                break;
                            case ENarrow4D.XinTai_AoXin:
                                // Concave: the smallest digit is below both ends, as in 5136.
                                tempValue = _allIntLottery[i].Min();
                                isIn = tempValue < _allIntLottery[i].First() && tempValue < _allIntLottery[i].Last();
                                break;
                            case ENarrow4D.XinTai_NXin:
                                // Up, down, up, as in 1324.
                                isIn = _allIntLottery[i][0] < _allIntLottery[i][1] && _allIntLottery[i][1] > _allIntLottery[i][2] && _allIntLottery[i][2] < _allIntLottery[i][3];
                                break;
                            case ENarrow4D.XinTai_FanNXin:
                                // Down, up, down, as in 3142.
                                isIn = _allIntLottery[i][0] > _allIntLottery[i][1] && _allIntLottery[i][1] < _allIntLottery[i][2] && _allIntLottery[i][2] > _allIntLottery[i][3];
                                break;
                        }

                        if (isIn == true)
                        {
                            break;
                        }
                    }

                    // With IsSure true a matching shape earns a point; with IsSure false a number
                    // that matches none of the selected shapes earns it.
                    if (isIn == _narrowItem.XinTai.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion

            #region 连号
            // Consecutive-number filter. LianHaoCount gives 0, 2, 3, 4 or 5, and a result matches
            // only the option with the same number, so a result of 5 matches none of these
            // options.
            decCylerXinTais = _narrowItem.LianHao.ValueList.Where(x => x.IsSelect).Select(x => (ENarrow4D)x.EName).ToList();

            if (decCylerXinTais.Count >= 1)
            {
                _nseNarrowLength += 1;
                bool isIn = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    isIn = false;
                    for (int j = 0; j < decCylerXinTais.Count; j++)
                    {
                        switch (decCylerXinTais[j])
                        {
                            case ENarrow4D.LianHao_L0:
                                isIn = LianHaoCount(_allIntLottery[i]) == 0;
                                break;
                            case ENarrow4D.LianHao_L2:
                                isIn = LianHaoCount(_allIntLottery[i]) == 2;
                                break;
                            case ENarrow4D.LianHao_L3:
                                isIn = LianHaoCount(_allIntLottery[i]) == 3;
                                break;
                            case ENarrow4D.LianHao_L4:
                                isIn = LianHaoCount(_allIntLottery[i]) == 4;
                                break;

                        }

                        if (isIn == true)
                        {
                            break;
                        }
                    }

                    if (isIn == _narrowItem.LianHao.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion

            #region 重号
            // Repeat-pattern filter; inside the loop, intList is overwritten with each number's
            // distinct digits.
            decCylerXinTais = _narrowItem.ChongHao.ValueList.Where(x => x.IsSelect).Select(x => (ENarrow4D)x.EName).ToList();

            if (decCylerXinTais.Count >= 1)
            {
                _nseNarrowLength += 1;
                bool isIn = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    isIn = false;
                    for (int j = 0; j < decCylerXinTais.Count; j++)
                    {
                        switch (decCylerXinTais[j])
                        {
                            case ENarrow4D.ChongHao_AAAA:
                                isIn = _allIntLottery[i].Max() == _allIntLottery[i].Min();
                                break;
                            case ENarrow4D.ChongHao_AAAB:
                                // AAAB: exactly two distinct digits, and the first one appears
                                // once or three times, so 7772 and 2777 match and 7722 does not.
                                intList = _allIntLottery[i].Distinct().ToList();
                                if (intList.Count == 2)
                                {
                                    int count = _allIntLottery[i].Count(x => x == intList[0]);
                                    isIn = count == 1 || count == 3;
                                }
                                break;
                            case ENarrow4D.ChongHao_AABB:
                                // AABB: two distinct digits, two of each, in any order, such as
                                // 3838.
                                intList = _allIntLottery[i].Distinct().ToList();
                                if (intList.Count == 2)
                                {
                                    int count = _allIntLottery[i].Count(x => x == intList[0]);
                                    isIn = count == 2;
                                }
                                break;
                            case ENarrow4D.ChongHao_AABC:
                                // AABC: three distinct digits, so exactly one digit is doubled, as
                                // in 1123.
                                isIn = _allIntLottery[i].Distinct().Count() == 3;
                                break;
                            case ENarrow4D.ChongHao_ABCD:
                                isIn = _allIntLottery[i].Distinct().Count() == 4;
                                break;
                        }

                        if (isIn == true)
                        {
                            break;
                        }
                    }

                    if (isIn == _narrowItem.ChongHao.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion

            #region 大小比
            // Clear empties whatever list intList refers to at this point. Each selected ratio
            // option is then mapped to a count from 0 to 4, and options outside the switch add
            // nothing.
            intList.Clear();
            foreach (var xx in _narrowItem.DaXiaoBi.ValueList.Where(x => x.IsSelect).Select(x => (ENarrow4D)x.EName))
            {
                switch (xx)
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
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // A big digit is 5 or more; 5612 has two, so it matches DaXiaoBi_22.
                    if (intList.Contains(_allIntLottery[i].Count(x => x >= 5)) == _narrowItem.DaXiaoBi.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion

            #region 奇偶比
            intList.Clear();
            foreach (var xx in _narrowItem.JiOuBi.ValueList.Where(x => x.IsSelect).Select(x => (ENarrow4D)x.EName))
            {
                switch (xx)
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
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Counts odd digits: 1357 gives 4 and 2468 gives 0.
                    if (intList.Contains(_allIntLottery[i].Count(x => x % 2 == 1)) == _narrowItem.JiOuBi.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion

            #region 质和比
            intList.Clear();
            foreach (var xx in _narrowItem.ZhiHeBi.ValueList.Where(x => x.IsSelect).Select(x => (ENarrow4D)x.EName))
            {
                switch (xx)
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
                _nseNarrowLength += 1;
                // Digits counted by this filter; 1479 holds 1 and 7 from this set, a count of 2.
                int[] zhiShous = new int[] { 1, 2, 3, 5, 7 };
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Contains(_allIntLottery[i].Count(x => zhiShous.Contains(x))) == _narrowItem.ZhiHeBi.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion

            #region 字大号
            intList = _narrowItem.ZiDaHao.ValueList.Where(x => x.IsSelect).Select(x => int.Parse(PublicExtendedFun.ToDescription(x.EName))).ToList();

            if (intList.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Only the largest digit is tested, so 2729 is checked as 9.
                    if (intList.Contains(_allIntLottery[i].Max()) == _narrowItem.ZiDaHao.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion

            #region 中间号
            intList = _narrowItem.ZhongJianHao.ValueList.Where(x => x.IsSelect).Select(x => int.Parse(PublicExtendedFun.ToDescription(x.EName))).ToList();

            if (intList.Count >= 1)
            {
                _nseNarrowLength += 1;
                // These start values are replaced on each pass before they are read.
                int max = -1;
                int min = 999;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    max = _allIntLottery[i].Max();
                    min = _allIntLottery[i].Min();
                    // Middle digits are those strictly between the smallest and largest. For 1339
                    // they are 3 and 3. Numbers such as 5555 and 1199 have none, so they never
                    // match the selection and count as outside it.
                    List<int> tempArray = _allIntLottery[i].Where(x => x < max && x > min).ToList();

                    bool tempb = tempArray.Count(x => intList.Contains(x)) >= 1;

                    if (tempb == _narrowItem.ZhongJianHao.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion

            #region 字小号
            intList = _narrowItem.ZiXiaoHao.ValueList.Where(x => x.IsSelect).Select(x => int.Parse(PublicExtendedFun.ToDescription(x.EName))).ToList();

            if (intList.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Only the smallest digit is tested, so 2729 is checked as 2.
                    if (intList.Contains(_allIntLottery[i].Min()) == _narrowItem.ZiXiaoHao.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion

            #region 跨度详细
            // The detailed span and tail filters look at a chosen subset of positions. Each needs
            // at least two positions and one value selected.
            KuaDu(_narrowItem.KuaDu1);
            KuaDu(_narrowItem.KuaDu2);
            KuaDu(_narrowItem.KuaDu3);
            KuaDu(_narrowItem.KuaDu4);
            KuaDu(_narrowItem.KuaDu5);
            #endregion

            #region 和尾详细
            HuoWei(_narrowItem.HuoWei1);
            HuoWei(_narrowItem.HuoWei2);
            HuoWei(_narrowItem.HuoWei3);
            HuoWei(_narrowItem.HuoWei4);
            HuoWei(_narrowItem.HuoWei5);
            #endregion

            #region 复式
            // Compound filters FuShi1 to FuShi5, each scored separately.
            FuShi(_narrowItem.FuShi1);
            FuShi(_narrowItem.FuShi2);
            FuShi(_narrowItem.FuShi3);
            FuShi(_narrowItem.FuShi4);
            FuShi(_narrowItem.FuShi5);
            #endregion

            #region 带连串
            // Linked-digit filters for position pairs and triples; each call adds its own score.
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
            #endregion

            #region 大底号码
            // These also go through ConnectNum, so the same matching rules apply.
            ConnectNum(_narrowItem.DaDiHaoMa1);
            ConnectNum(_narrowItem.DaDiHaoMa2);
            ConnectNum(_narrowItem.DaDiHaoMa3);
            ConnectNum(_narrowItem.DaDiHaoMa4);
            ConnectNum(_narrowItem.DaDiHaoMa5);
            ConnectNum(_narrowItem.DaDiHaoMa6);
            #endregion
            // Turns the two error indexes into an accepted score range. With 10 active filters and
            // indexes 0 and 2, the list is {10, 8}, so numbers that pass 8 to 10 filters are kept.
            // Max and Min are taken, so the order of A and B does not matter. With no active
            // filter and both indexes 0, the range is 0..0 and every number is kept.
            intList = new List<int>() { App.NarrowFourSSCProject.NarrowResult.ErrorIndexA, App.NarrowFourSSCProject.NarrowResult.ErrorIndexB }.Select(x => _nseNarrowLength - x).ToList();
            int max1 = intList.Max();
            int min1 = intList.Min();

            #region 数据制作
            // Builds four positions of the digits 0 to 9 as text and expands them into string
            // candidates. allList[i] must be the same number that was scored at
            // _narrowResultIndex[i].
            List<string[]> listData = Enumerable.Range(0, 4).Select(i => "0,1,2,3,4,5,6,7,8,9".Split(',')).ToList();
            List<string[]> allList = _cpApi.GetLotteryNumberList(false, false, listData);
            List<string[]> tempList = new List<string[]>();

            // Walks all 10000 scores; a number is kept when its score lies in the range, inclusive
            // at both ends.
            for (int i = 0; i < _narrowResultIndex.Length; i++)
            {
                if (_narrowResultIndex[i] >= min1 && _narrowResultIndex[i] <= max1)
                {
                    tempList.Add(allList[i]);
                }
            }
            if (!App.NarrowFourSSCProject.NarrowResult.IsSengleNum)
            {
                tempList = _cpApi.SingleToGroup(tempList);
            }

            // The list and its count are written together, so the two values in NarrowResult
            // agree.
            App.NarrowFourSSCProject.NarrowResult.NarrowResultList = tempList;
            App.NarrowFourSSCProject.NarrowResult.NarrowResultListLength = tempList.Count;
            #endregion
        }

        #region 私有方法
        /// <summary>
        /// 缩水--带连串
        /// </summary>
        /// <param name="value">实体</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ConnectNum(ConnectMatc value)
        {
            // Nothing happens when there are no reference values. With more than one position
            // group and at least one count selected, the score depends on how many groups hit.
            // With exactly one group, a plain hit test is used and the count list is ignored. More
            // than one group with no count selected adds nothing.
            if (value.NarrowValue.Count >= 1)
            {
                if (value.ConnectPositions.Count > 1 && value.ValueList.Count(x => x.IsSelect) >= 1)
                {
                    _nseNarrowLength += 1;

                    // Only the keys are looked up. Each reference entry is joined into text, so
                    // duplicate entries collapse into one key.
                    Dictionary<string, int> dataName = new Dictionary<string, int>();
                    for (int i = 0; i < value.NarrowValue.Count; i++)
                    {
                        dataName[string.Concat(value.NarrowValue[i])] = i;
                    }
                    List<int> intList = value.ValueList.Where(x => x.IsSelect).Select(x => int.Parse(PublicExtendedFun.ToDescription(x.EName))).ToList();
                    // One hit flag per position group, overwritten for every candidate.
                    int[] tempZeos = new int[value.ConnectPositions.Count];
                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        for (int j = 0; j < value.ConnectPositions.Count; j++)
                        {
                            // Joins the digits at the group's positions. Example: with a reference
                            // entry that joins to 12 and groups {0,1} and {2,3}, 1290 gives "12"
                            // (hit) and "90" (miss). The sum is 1, which is looked up among the
                            // selected counts and compared with IsSure.
                            string name = string.Concat(value.ConnectPositions[j].Select(x => _allIntLottery[i][x]));
                            tempZeos[j] = dataName.Keys.Contains(name) ? 1 : 0;
                        }

                        if (intList.Contains(tempZeos.Sum()) == value.IsSure)
                        {
                            _narrowResultIndex[i] += 1;
                        }
                    }
                }
                else if (value.ConnectPositions.Count == 1)
                {
                    _nseNarrowLength += 1;
                    Dictionary<string, int> dataName = new Dictionary<string, int>();
                    for (int i = 0; i < value.NarrowValue.Count; i++)
                    {
                        dataName[string.Concat(value.NarrowValue[i])] = i;
                    }

                    int[] positions = value.ConnectPositions.First();
                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        // Single group: a candidate passes when its joined digits are among the
                        // references, or when they are not and IsSure is false.
                        string name = string.Concat(positions.Select(x => _allIntLottery[i][x]));

                        if (dataName.Keys.Contains(name) == value.IsSure)
                        {
                            _narrowResultIndex[i] += 1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 跨度
        /// </summary>
        /// <param name="value">实体</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void KuaDu(SpanTailMatc value)
        {
            // A span over chosen positions needs at least two of them and one selected value;
            // otherwise the filter adds neither to the count nor to any score.
            if (value.PositionList.Count(x=>x.IsSelect) >= 2)
            {
                if (value.ValueList.Count(x=>x.IsSelect) >= 1)
                {
                    _nseNarrowLength += 1;

                    // The position index is the number left in the enum name after removing
                    // its non-digits, minus 2. The result must land in 0 to 3.
                    List<int> intList = value.PositionList.Where(x => x.IsSelect).Select(x => int.Parse(Regex.Replace(x.EName.ToString(), "[^0-9]", "")) - 2).ToList();
                    // Selected spans, parsed from each option's description text.
                    List<int> intList1 = value.ValueList.Where(x => x.IsSelect).Select(x => int.Parse(PublicExtendedFun.ToDescription(x.EName))).ToList();

                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        // Picks the digits at the chosen positions; with positions 0 and 2, 1928
                        // gives 1 and 2, a span of 1.
                        List<int> listNum = intList.Select(x => _allIntLottery[i][x]).ToList();
                        if (intList1.Contains(listNum.Max() - listNum.Min()) == value.IsSure)
                        {
                            _narrowResultIndex[i] += 1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 和尾
        /// </summary>
        /// <param name="value">实体</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void HuoWei(SpanTailMatc value)
        {
            if (value.PositionList.Count(x => x.IsSelect) >= 2)
            {
                if (value.ValueList.Count(x => x.IsSelect) >= 1)
                {
                    _nseNarrowLength += 1;

                    // Positions are read the same way as in KuaDu, so the same 0 to 3 range
                    // applies.
                    List<int> intList = value.PositionList.Where(x => x.IsSelect).Select(x => int.Parse(Regex.Replace(x.EName.ToString(), "[^0-9]", "")) - 2).ToList();
                    List<char> charList = value.ValueList.Where(x => x.IsSelect).Select(x => PublicExtendedFun.ToDescription(x.EName).First()).ToList();

                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        List<int> listNum = intList.Select(x => _allIntLottery[i][x]).ToList();
                        // Tail of the sum over the chosen positions: positions 1 and 3 of 5678
                        // give 6 + 8 = 14, tail '4'.
                        if (charList.Contains(listNum.Sum().ToString().Last()) == value.IsSure)
                        {
                            _narrowResultIndex[i] += 1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 缩水--复式
        /// </summary>
        /// <param name="value">实体</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void FuShi(CompoundMatc_NumbType value)
        {
            // The filter is active only when at least one of the four position fields still has
            // a digit.
            if (!string.IsNullOrEmpty(Regex.Replace(value.Number1 + value.Number2 + value.Number3 + value.Number4, "[^0-9]", "")))
            {
                if (value.ValueList.Count(x => x.IsSelect) >= 1)
                {
                    _nseNarrowLength += 1;

                    List<int[]> positionList = new List<int[]>();
                    // Each position gets its allowed digits. An empty field allows all ten, and a
                    // field with text keeps only its digits. A field that holds text but no digit
                    // gives an empty set, and that position never matches.
                    positionList.Add(string.IsNullOrEmpty(value.Number1) ? new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number1.Where(x => "0123456789".Contains(x)).Select(x => int.Parse(x.ToString())).ToArray());
                    positionList.Add(string.IsNullOrEmpty(value.Number2) ? new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number2.Where(x => "0123456789".Contains(x)).Select(x => int.Parse(x.ToString())).ToArray());
                    positionList.Add(string.IsNullOrEmpty(value.Number3) ? new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number3.Where(x => "0123456789".Contains(x)).Select(x => int.Parse(x.ToString())).ToArray());
                    positionList.Add(string.IsNullOrEmpty(value.Number4) ? new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number4.Where(x => "0123456789".Contains(x)).Select(x => int.Parse(x.ToString())).ToArray());

                    // Accepted counts come from the digits in each selected option's enum name.
                    List<int> intList = value.ValueList.Where(x => x.IsSelect).Select(x => int.Parse(Regex.Replace(x.EName.ToString(), "[^0-9]", ""))).ToList();//号码

                    int count = -1;
                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        // Counts the positions whose digit is allowed. With Number1 "12" and the
                        // other fields empty, 1570 scores 4 and 3570 scores 3.
                        count = Enumerable.Range(0, _allIntLottery[i].Length).Count(a => positionList[a].Contains(_allIntLottery[i][a]));
                        // IsSure is not read here: a point is given only when the count is among
                        // those selected.
                        if (intList.Contains(count))
                        {
                            _narrowResultIndex[i] += 1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 判断是不是上下山
        /// </summary>
        /// <param name="values">数据</param>
        /// <param name="type">类型(123上下山，321下上山)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsShangXiaShan(int[] values, int type)
        {
            // Type 123: the first digit must be below the last and each digit strictly below the
            // next; 1237 passes and 1227 fails at the equal pair.
            if (type == 123)//上下山
            {
                if (values.First() < values.Last())
                {
                    for (int i = 0; i < values.Length - 1; i++)
                    {
                        if (values[i] >= values[i + 1])
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            else if (type == 321)//下上山
            {
                // Type 321 is the mirror case: each digit is strictly above the next, as in 9531.
                if (values.First() > values.Last())
                {
                    for (int i = 0; i < values.Length - 1; i++)
                    {
                        if (values[i] <= values[i + 1])
                        {
                            return false;
                        }
                    }

                    return true;
                }
            }
            // Any other type, or ends that point the wrong way, gives false.
            return false;
        }
        /// <summary>
        /// 得到连号数量
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        int LianHaoCount(int[] values)
        {
            // Repeated digits count once, so 1122 is treated as {1, 2}.
            int[] distinctValues = values.Distinct().ToArray();
            // ints receives, once each, every distinct digit that has at least one neighbour among
            // the others.
            List<int> ints = new List<int>();
            int tempa = 0;
            for (int i = 0; i < distinctValues.Length; i++)
            {
                for (int j = 0; j < distinctValues.Length; j++)
                {
                    tempa = distinctValues[i] - distinctValues[j];
                    // Two digits are neighbours when they differ by 1, or by 9, which makes 0 and
                    // 9 neighbours.
                    if (tempa == 1 || tempa == 9 || tempa == -1 || tempa == -9)
                    {
                        ints.Add(distinctValues[i]);
                        break;
                    }
                }
            }

            // No neighbours at all gives 0. A single kept digit cannot occur, because neighbours
            // come in pairs.
            if (ints.Count <= 1)
            {
                return 0;
            }

            // createCount counts the kept digits that have two neighbours, that is, the inner
            // digits of runs.
            int createCount = 0, number = 0;
            for (int i = 0; i < ints.Count; i++)
            {
                number = 0;
                for (int j = 0; j < ints.Count; j++)
                {
                    tempa = ints[i] - ints[j];
                    if (tempa == 1 || tempa == 9 || tempa == -1 || tempa == -9)
                    {
                        number++;
                    }
                }

                if (number >= 2)
                {
                    createCount++;
                }
            }

            // No inner digit means one or two separate pairs, returned as 2 (1258 or 1256). One
            // inner digit gives 3 (1237, or 9017 through the 9-0 link), two give 4 (1234), and
            // three give 5.
            switch (createCount)
            {
                case 2:
                    return 4;
                case 3:
                    return 5;
                case 1:
                    return 3;
                default:
                    return 2;
            }
        }
        /// <summary>
        /// 缩水--定位
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DinWei(NarrowItem value, int postion)
        {
            // Selected digits are parsed from description text. A number passes when its digit at
            // postion is among them, or when it is not and IsSure is false.
            List<int> intList = value.ValueList.Where(x => x.IsSelect).Select(x => int.Parse(PublicExtendedFun.ToDescription(x.EName))).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Contains(_allIntLottery[i][postion]) == value.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
        }
        /// <summary>
        /// 缩水--胆码
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DanMa(NarrowItem value)
        {
            List<int> intList = value.ValueList.Where(x => x.IsSelect).Select(x => int.Parse(PublicExtendedFun.ToDescription(x.EName))).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // With 3 selected and IsSure true, 1345 passes and 1245 does not.
                    if (_allIntLottery[i].Count(x => intList.Contains(x)) >= 1 == value.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
        }
        /// <summary>
        /// 缩水--胆组
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DanZou(NumbGroupMatc_NumbType value)
        {

            if (!string.IsNullOrEmpty(value.Numbers))
            {
                // Typed digits are deduplicated and other characters dropped, so "1,2,2" becomes
                // {1, 2}.
                List<int> numberList = value.Numbers.Where(x => "0123456789".Contains(x)).Select(x => int.Parse(x.ToString())).Distinct().ToList();
                List<int> intList = value.ValueList.Where(x => x.IsSelect).Select(x => int.Parse(PublicExtendedFun.ToDescription(x.EName))).ToList();

                bool isRepate = value.IsRepeat;

                if (numberList.Count >= 1 && intList.Count >= 1)
                {
                    _nseNarrowLength += 1;
                    // With IsRepeat, every matching digit of the number counts; without it, each
                    // group digit counts once. For group {1, 2} and the number 1123, that gives 3
                    // versus 2.
                    if (isRepate)
                    {
                        for (int i = 0; i < _allIntLottery.Count; i++)
                        {
                            if (intList.Contains(_allIntLottery[i].Count(x => numberList.Contains(x))))
                            {
                                _narrowResultIndex[i] += 1;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < _allIntLottery.Count; i++)
                        {
                            if (intList.Contains(numberList.Count(x => _allIntLottery[i].Contains(x))))
                            {
                                _narrowResultIndex[i] += 1;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
