/*
 * Filters the full sample set of two-number combinations against the narrowing options in
 * App.NarrowTwoPK10Project and stores the combinations that survive. StartNarrow first loads an
 * integer list and a string list of the same combinations and keeps them index-aligned. It then
 * runs each filter in turn. Every active filter adds one to _nseNarrowLength, and adds one to a
 * combination's slot in _narrowResultIndex when that combination passes. Once every filter has
 * run, a combination is kept only if its pass count falls inside the window set by the two error
 * indexes; the kept list is optionally regrouped and written back to the project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using lanleTor;
using zenleNo.Classs;
using zenleNo.PK10.Enums;
using zalvaVia;
using zalvaVia.NarrowTools.PK10;

namespace dradaVia.NarrowTools.PK10
{
    /// <summary>
    /// StartNarrow resets every field before using it. The private helpers depend on the lists and
    /// counters that StartNarrow fills, so they only work when called from inside it.
    /// </summary>
    class TwoMethed
    {

        #region 全局变量

        /// <summary>
        /// Builds the sample lists at the start of a run and regroups the result at the end.
        /// </summary>
        ICpApi _cpApi;

        /// <summary>
        /// Numeric form of each sample combination, read by every numeric filter. Index i here, in
        /// _allStrLottery and in _narrowResultIndex must all refer to the same combination.
        /// </summary>
        List<int[]> _allIntLottery;

        /// <summary>
        /// String form of the same combinations. ResourceNum matches against it, and the output
        /// step copies entries from it.
        /// </summary>
        List<string[]> _allStrLottery;



        /// <summary>
        /// Options for the current run, read fresh from the application on each call.
        /// </summary>
        NarrowTwo _narrowItem;

        /// <summary>
        /// 组合选号个数
        /// </summary>
        int _nseNarrowLength;

        /// <summary>
        /// 每个方案被选中的个数列表
        /// </summary>
        int[] _narrowResultIndex;

        #endregion
        /// <summary>
        /// 开始选号
        /// </summary>
        internal void StartNarrow()
        {
            _cpApi = new CpApi();

            //从数据库中获取的完整样本集合
            List<int[]> comboNumber = PublicExtendedFun.GetBaseNumberInt(zalvaVia.App.AppCoreProject.GameTypeGroup, 2);
            // The integer and string lists are built with the same arguments. The output step
            // depends on their orders lining up, because it copies _allStrLottery[i] for a passing
            // index i.
            _allIntLottery = _cpApi.GetLotteryNumberList(true, false, comboNumber);
            List<string[]> comboNumberStr = PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, 2);
            _allStrLottery = _cpApi.GetLotteryNumberList(true, false, comboNumberStr);

            _narrowItem = App.NarrowTwoPK10Project;

            // Resetting the counter here keeps a second call from carrying over the filters
            // counted in an earlier run.
            _nseNarrowLength = 0;
            // The array is sized from the integer list, but ResourceNum indexes it by string-list
            // position, so both lists must have the same length.
            _narrowResultIndex = new int[_allIntLottery.Count];


            #region 定位

            // Position 0 is the first number of each combination and position 1 is the second.
            DinWei(_narrowItem.DinWei1, 0);
            DinWei(_narrowItem.DinWei2, 1);

            #endregion


            #region 胆码

            DanMa(_narrowItem.DanMa1);
            DanMa(_narrowItem.DanMa2);

            #endregion

            #region 胆走

            DanZou(_narrowItem.DanZou1);
            DanZou(_narrowItem.DanZou2);

            #endregion

            #region 和值选号

            // Each selected option's description is parsed as a target sum. int.Parse throws
            // FormatException on a non-integer description, which aborts the whole run.
            List<int> zhiValue = _narrowItem.HeZhi.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();

            if (zhiValue.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Example: 3 and 8 sum to 11. With 11 selected and IsSure true, the
                    // combination scores. With IsSure false, it scores only when its sum is not
                    // among the selected values.
                    if (zhiValue.Contains(_allIntLottery[i].Sum()) == _narrowItem.HeZhi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 和尾
            List<char> weiValue = _narrowItem.HeWei.ValueList.Where(a => a.IsSelect).Select(a => PublicExtendedFun.ToDescription(a.EName).First()).ToList();

            if (weiValue.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The tail is the last character of the decimal sum, so 3+8=11 gives '1'. It
                    // is compared with the first character of each selected description.
                    if (weiValue.Contains(_allIntLottery[i].Sum().ToString().Last()) == _narrowItem.HeWei.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 跨度选号

            List<int> kuaduValue = _narrowItem.KuaDu.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();

            if (kuaduValue.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The span is max minus min, so 3 and 8 give 5 and two equal numbers give 0.
                    if (kuaduValue.Contains(_allIntLottery[i].Max() - _allIntLottery[i].Min()) == _narrowItem.KuaDu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 连号选择

            List<ENarrow2D> lianhaoList = _narrowItem.LianHao.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow2D)a.EName).ToList();

            if (lianhaoList.Count >= 1)
            {
                _nseNarrowLength++;
                bool matched = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    matched = false;
                    // The loop stops at the first selected option the pair satisfies. Options not
                    // listed in the switch never set matched.
                    for (int j = 0; j < lianhaoList.Count; j++)
                    {

                        switch (lianhaoList[j])
                        {
                            case ENarrow2D.LianHao_L0:
                                // For a two-number combination, LianHaoCount yields 0 for
                                // non-adjacent or equal numbers (3,8 or 5,5) and 2 for adjacent
                                // ones (4,5).
                                matched = LianHaoCount(_allIntLottery[i]) == 0;
                                break;
                            case ENarrow2D.LianHao_L2:
                                matched = LianHaoCount(_allIntLottery[i]) == 2;
                                break;
                            default:
                                break;
                        }

                        if (matched)
                        {
                            break;
                        }
                    }
                    // When IsSure is false, a combination scores only if it matches none of the
                    // selected options.
                    if (matched == _narrowItem.LianHao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            #endregion

            #region 形态选择

            List<ENarrow2D> xingtaiList = _narrowItem.XinTai.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow2D)a.EName).ToList();

            if (xingtaiList.Count >= 1)
            {
                _nseNarrowLength++;
                bool matched = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    matched = false;
                    for (int j = 0; j < xingtaiList.Count; j++)
                    {

                        // Same any-of rule as the consecutive filter: one matching shape is
                        // enough, and matched is then compared with IsSure.
                        switch (xingtaiList[j])
                        {
                            case ENarrow2D.XinTai_123:
                                // For a pair, the 123 shape means first < second (3,8) and 321
                                // means first > second (8,3). Equal numbers match neither shape.
                                matched = IsShangXiaShan(_allIntLottery[i], 123);
                                break;
                            case ENarrow2D.XinTai_321:
                                matched = IsShangXiaShan(_allIntLottery[i], 321);
                                break;
                            default:
                                break;
                        }

                        if (matched)
                        {
                            break;
                        }
                    }
                    if (matched == _narrowItem.XinTai.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 大小选择
            // Each option's value is the digits left in its enum name after every non-digit is
            // removed. These digit strings are compared with the per-position pattern built in the
            // loop below.
            List<string> daxiaovalue = _narrowItem.DaXiao.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), @"[^\d]", "")).ToList();

            if (daxiaovalue.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Each position becomes '1' when it is 6 or more and '0' otherwise. For
                    // example, 3 and 8 give "01". Selected options are compared by the digits of
                    // their enum name.
                    if (daxiaovalue.Contains(string.Concat(_allIntLottery[i].Select(a => a >= 6 ? '1' : '0'))) == _narrowItem.DaXiao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 奇偶选择
            List<string> jioouvalue = _narrowItem.JiOu.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), @"[^\d]", "")).ToList();

            if (jioouvalue.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Odd numbers map to '1' and even numbers to '0', so 3 and 8 give "10".
                    if (jioouvalue.Contains(string.Concat(_allIntLottery[i].Select(a => a % 2 == 0 ? '0' : '1'))) == _narrowItem.JiOu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 质合选择

            List<string> zhiheList = _narrowItem.ZhiHe.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), @"[^\d]", "")).ToList();

            if (zhiheList.Count >= 1)
            {
                _nseNarrowLength++;
                // Numbers in this set map to '1' in the pattern and every other value maps to '0';
                // for example, 3 and 8 give "10".
                int[] zhiShous = new int[] { 1, 2, 3, 5, 7 };
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (zhiheList.Contains(string.Concat(_allIntLottery[i].Select(a => zhiShous.Contains(a) ? '1' : '0'))) == _narrowItem.ZhiHe.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion
            #region 冷热选择
            List<string> louSouList = _narrowItem.LouSou.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), @"[^\d]", "")).ToList();

            if (louSouList.Count >= 1)
            {
                // Names without digits become empty after stripping. They are dropped here,
                // and if nothing is left the filter does not count as active.
                louSouList.RemoveAll(a => string.IsNullOrEmpty(a));
            }
            if (louSouList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The pattern is each number's remainder after division by 3, so 3 and 8 give
                    // "02".
                    if (louSouList.Contains(string.Concat(_allIntLottery[i].Select(a => a % 3))) == _narrowItem.LouSou.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 大中小选择
            List<string> daZhongXiaoNarrow = _narrowItem.DaZhongXiao.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), @"[^\d]", "")).ToList();
            if (daZhongXiaoNarrow.Count >= 1)
            {
                daZhongXiaoNarrow.RemoveAll(a => string.IsNullOrEmpty(a));
            }
            if (daZhongXiaoNarrow.Count >= 1)
            {
                _nseNarrowLength++;
                List<char> values = new List<char>();
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    values.Clear();

                    for (int j = 0; j < _allIntLottery[i].Length; j++)
                    {
                        // The bands are up to 3 → '0', 4–7 → '1' and 8–10 → '2', so 3 and 8 give
                        // "02". A value above 10 adds no character, which leaves a shorter
                        // pattern.
                        if (_allIntLottery[i][j] <= 3)
                        {
                            values.Add('0');
                        }
                        else if (_allIntLottery[i][j] <= 7)
                        {
                            values.Add('1');
                        }
                        else if (_allIntLottery[i][j] <= 10)
                        {
                            values.Add('2');
                        }
                    }
                    if (daZhongXiaoNarrow.Contains(string.Concat(values)) == _narrowItem.DaZhongXiao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 复式匹配
            // Each compound slot counts as a separate filter, and only when it has selections.
            FuShiPiPen(_narrowItem.FuShiPiPen1);
            FuShiPiPen(_narrowItem.FuShiPiPen2);
            #endregion
            #region 数码匹配

            // Each of the six number-match slots is a separate filter that counts only when it
            // holds values.
            ResourceNum(_narrowItem.DaDiHaoMa1);
            ResourceNum(_narrowItem.DaDiHaoMa2);
            ResourceNum(_narrowItem.DaDiHaoMa3);
            ResourceNum(_narrowItem.DaDiHaoMa4);
            ResourceNum(_narrowItem.DaDiHaoMa5);
            ResourceNum(_narrowItem.DaDiHaoMa6);
            #endregion

            #region 输出结果

            // The two error indexes give how many active filters a combination may fail. Their
            // order does not matter, because the max and min of the resulting counts are taken.
            List<int> nordList = new List<int> { App.NarrowTwoPK10Project.NarrowResult.ErrorIndexA, App.NarrowTwoPK10Project.NarrowResult.ErrorIndexB };

            // Example: with 6 active filters and error indexes 0 and 2, max is 6 and min is 4, so
            // combinations passing 4, 5 or 6 filters are kept. With no active filter and both
            // indexes 0, the window is 0..0 and every combination is kept.
            int max = nordList.Select(a => _nseNarrowLength - a).Max();

            int min = nordList.Select(a => _nseNarrowLength - a).Min();

            List<string[]> redNarrowResult = new List<string[]>();
            for (int i = 0; i < _narrowResultIndex.Length; i++)
            {
                if (_narrowResultIndex[i] >= min && _narrowResultIndex[i] <= max)
                {
                    redNarrowResult.Add(_allStrLottery[i]);
                }
            }

            // When IsSengleNum is false, the kept list goes through SingleToGroup before it is
            // stored. Otherwise the single entries are stored as they are.
            if (!App.NarrowTwoPK10Project.NarrowResult.IsSengleNum)
            {
                redNarrowResult = _cpApi.SingleToGroup(redNarrowResult);
            }

            // The list and its count are written together, so the stored length matches the stored
            // list.
            App.NarrowTwoPK10Project.NarrowResult.NarrowResultList = redNarrowResult;

            App.NarrowTwoPK10Project.NarrowResult.NarrowResultListLength = redNarrowResult.Count;

            #endregion
        }

        /// <summary>
        /// 数码匹配匹配过滤
        /// </summary>
        /// <param name="value"></param>
        private void ResourceNum(ConnectMatc value)
        {
            // An empty NarrowValue leaves this slot inactive, so it neither counts as a filter nor
            // scores any combination.
            if (value.NarrowValue.Count >= 1)
            {
                _nseNarrowLength++;
                Dictionary<string, int> matchNumber = new Dictionary<string, int>();
                for (int i = 0; i < value.NarrowValue.Count; i++)
                {
                    // Each entry is concatenated into a single string key. A repeated entry
                    // overwrites the same key, so duplicates do not change the result.
                    matchNumber[string.Concat(value.NarrowValue[i])] = i;
                }
                for (int i = 0; i < _allStrLottery.Count; i++)
                {
                    // The combination's string parts are concatenated the same way, so a match
                    // needs the same parts in the same order.
                    if (matchNumber.Keys.Contains(string.Concat(_allStrLottery[i])) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// 判断是否上山或下山形态
        /// </summary>
        /// <param name="values"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool IsShangXiaShan(int[] values, int type)
        {
            // Any type other than 123 or 321 falls through to false.
            if (type == 123)
            {
                // The ends must differ in the required direction, so an all-equal array fits
                // neither shape. Equal neighbours inside are allowed, so 2,2,5 counts as rising.
                if (values.First() < values.Last())
                {
                    for (int i = 0; i < values.Length - 1; i++)
                    {
                        if (values[i] > values[i + 1])
                        {
                            return false;
                        }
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
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 连号数量判断
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private int LianHaoCount(int[] values)
        {
            // 去处重复值

            int[] newValues = values.Distinct().ToArray();
            List<int> lianhaovalues = new List<int>();


            //找出是否有连号的数字
            int value = 0;
            // This collects each distinct value that has a neighbour one above or below it. The
            // break adds each value at most once.
            for (int i = 0; i < newValues.Length; i++)
            {
                for (int j = 0; j < newValues.Length; j++)
                {
                    value = newValues[i] - newValues[j];
                    if (value == 1 || value == -1)
                    {
                        lianhaovalues.Add(newValues[i]);
                        break;
                    }
                }
            }

            // 判断连号的数字是否可以组成新的一组连号,并统计连号个数

            if (lianhaovalues.Count <= 1)
            {
                // With fewer than two linked values there is no run of consecutive numbers, so the
                // result is zero.
                return 0;
            }

            int lianCount = 0;
            int conLinahaoCount = 0;
            // This counts the linked values that have neighbours on both sides, which are the
            // interior members of a run. Example: 3,4,5 has only 4 → 1; 1,2,3,4 has 2 and 3 → 2.
            for (int i = 0; i < lianhaovalues.Count; i++)
            {
                conLinahaoCount = 0;
                for (int j = 0; j < lianhaovalues.Count; j++)
                {
                    value = lianhaovalues[i] - lianhaovalues[j];
                    if (value == 1 || value == -1)
                    {
                        conLinahaoCount++;
                    }
                }
                if (conLinahaoCount >= 2)
                {
                    lianCount++;
                }
            }

            // The interior count is mapped to a run length. A linked pair with no interior member,
            // such as 4,5, gives 2, and 3,4,5 gives 3.
            switch (lianCount)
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
        /// 定位1 2
        /// </summary>
        /// <param name="value"></param>
        /// <param name="postion"></param>
        private void DinWei(NarrowItem value, int postion)
        {
            // A combination scores when its number at postion is among the selected values,
            // compared with IsSure.
            List<int> list = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (list.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (list.Contains(_allIntLottery[i][postion]) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }


        /// <summary>
        /// 胆码
        /// </summary>
        /// <param name="value">胆码值</param>
        private void DanMa(NarrowItem value)
        {
            List<int> list = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (list.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The test is whether at least one selected number appears anywhere in the
                    // combination, compared with IsSure. Example: with {8} selected, 3,8 gives
                    // true.
                    if (list.Count(a => _allIntLottery[i].Contains(a)) >= 1 == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }


        /// <summary>
        /// 胆走
        /// </summary>
        /// <param name="value">能走动的胆码</param>
        private void DanZou(NumbGroupMatc_LottType value)
        {
            #region 可替换的胆码

            List<int> value1 = value.NumberList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();

            #endregion
            #region 匹配行为

            List<int> value2 = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();

            #endregion

            // Both the replaceable numbers and the accepted counts need a selection; otherwise the
            // filter is not counted.
            if (value1.Count >= 1 && value2.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // There is no IsSure comparison here. The filter counts how many selected
                    // numbers appear in the combination and scores when that count is accepted;
                    // for example, {3,8,9} against 3,8 gives 2.
                    if (value2.Contains(value1.Count(a => _allIntLottery[i].Contains(a))))
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

        }


        /// <summary>
        /// 复式匹配
        /// </summary>
        /// <param name="value"></param>
        private void FuShiPiPen(CompoundMatc_LottType value)
        {

            #region 匹配号码1
            List<int> value1 = value.NumberList1.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            #endregion

            #region 匹配号码2
            List<int> value2 = value.NumberList2.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            #endregion

            #region 匹配行为

            List<int> value3 = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            #endregion

            // The filter is active when either number list has a selection and at least one count
            // is selected.
            if (value1.Count + value2.Count >= 1 && value3.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The count runs from 0 to 2: one for the first number being in list 1 and one
                    // for the second being in list 2. Example: list 1 {3}, list 2 empty,
                    // combination 3,8 → 1. As in DanZou, IsSure is not consulted.
                    int conut = value1.Contains(_allIntLottery[i][0]) ? 1 : 0;
                    conut += value2.Contains(_allIntLottery[i][1]) ? 1 : 0;

                    if (value3.Contains(conut))
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
    }
}
