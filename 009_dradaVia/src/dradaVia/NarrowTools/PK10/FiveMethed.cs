/*
 * Filters the full set of five-number candidates for the current game group against a panel of
 * selected conditions and stores the ones that survive. StartNarrow loads the candidates twice, as
 * int arrays and as string arrays in the same order, and then runs each condition in turn. Each
 * active condition adds one to a shared condition count, and it adds one point to the
 * per-candidate tally of every candidate it accepts. The private helpers follow the same pattern
 * and write into that shared state, so they depend on StartNarrow having rebuilt it first. At the
 * end, candidates whose tally falls inside a window derived from two error settings are kept, and
 * they can optionally be converted to group form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia;
using lanleTor;
using zalvaVia.NarrowTools.PK10;
using System.Windows;
using zenleNo.Classs;
using zenleNo.PK10.Enums;
using static zalvaVia.App;

namespace dradaVia.NarrowTools.PK10
{
    /// <summary>
    /// State for one narrowing run. Each call to StartNarrow rebuilds every field, so an instance
    /// can run again, but results from a previous run are not kept in it.
    /// </summary>
    class FiveMethed
    {
        /// <summary>
        /// Used to load the candidate lists and, at the end, to convert the kept single results to
        /// group form.
        /// </summary>
        private ICpApi _cpApi;
        /// <summary>
        /// Candidates as int arrays, indexed in step with _allStrLottery. All numeric conditions
        /// read from this list.
        /// </summary>
        private List<int[]> _allIntLottery;
        /// <summary>
        /// The same candidates as string arrays. Combination and base-number matching compare
        /// concatenated strings from here, and the kept results are copied from here.
        /// </summary>
        private List<string[]> _allStrLottery;

        /// <summary>
        /// Condition panel, read from the app-wide NarrowFivePK10Project when a run starts.
        /// </summary>
        private NarrowFive _narrowItem;
        /// <summary>
        /// 有效约束长度
        /// </summary>
        private int _nseNarrowLength;
        /// <summary>
        /// 开奖结果命中数据数组
        /// </summary>
        private int[] _narrowResultIndex;
        /// <summary>
        /// 开始分析
        /// </summary>
        internal void StartNarrow()
        {
            // Every field is reset here, so the helpers called below see only this run's data.
            _cpApi = new CpApi();
            var ts5 = PublicExtendedFun.GetBaseNumberInt(AppCoreProject.GameTypeGroup, 5);
            // Both lists must come back with the same count and order, because the tally array is
            // sized from the int list and read back against the string list by index.
            _allIntLottery = _cpApi.GetLotteryNumberList(true, false, ts5);
            var ss5 = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, 5);
            _allStrLottery = _cpApi.GetLotteryNumberList(true, false, ss5);
            // The panel is read once, but the final error settings and result are read from and
            // written to NarrowFivePK10Project directly.
            _narrowItem = NarrowFivePK10Project;
            _nseNarrowLength = 0;
            // One tally slot per candidate, starting at zero.
            _narrowResultIndex = new int[_allIntLottery.Count];
            // Positions are zero-based, so DinWei1 checks the first number and DinWei5 the fifth.
            DinWei(_narrowItem.DinWei1, 0);
            DinWei(_narrowItem.DinWei2, 1);
            DinWei(_narrowItem.DinWei3, 2);
            DinWei(_narrowItem.DinWei4, 3);
            DinWei(_narrowItem.DinWei5, 4);
            // Each DanMa group counts as a separate condition, but only if it has a selection.
            DanMa(_narrowItem.DanMa1);
            DanMa(_narrowItem.DanMa2);
            DanMa(_narrowItem.DanMa3);
            DanMa(_narrowItem.DanMa4);
            // Each DanZou group is skipped unless both its number list and its count list have a
            // selection.
            DanZou(_narrowItem.DanZou1);
            DanZou(_narrowItem.DanZou2);
            DanZou(_narrowItem.DanZou3);
            DanZou(_narrowItem.DanZou4);
            // Sum condition. As in every condition below, IsSure true gives a point to candidates
            // whose value is in the selected set, and IsSure false gives a point to those whose
            // value is not. When nothing is selected, the condition is skipped and does not add to
            // _nseNarrowLength.
            var intList = _narrowItem.HeZhi.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Contains(_allIntLottery[i].Sum()) == _narrowItem.HeZhi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            // Compares the last decimal digit of the sum, as a character, with the first character
            // of each selected description. For example, a sum of 27 becomes "27" and yields '7'.
            var charList = _narrowItem.HeWei.ValueList.Where(a => a.IsSelect).Select(a => a.EName.ToDescription().First()).ToList();
            if (charList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (charList.Contains((_allIntLottery[i].Sum() + "").Last()) == _narrowItem.HeWei.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            // Span is max minus min. For example, [2,9,4,4,7] gives 7.
            intList = _narrowItem.KuaDu.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Contains(_allIntLottery[i].Max() - _allIntLottery[i].Min()) == _narrowItem.KuaDu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            // A candidate matches when the run length returned by LianHaoCount equals any selected
            // option. The match is compared with IsSure only after all options have been tried.
            var enumList = _narrowItem.LianHao.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow5D)a.EName).ToList();
            if (enumList.Count >= 1)
            {
                _nseNarrowLength++;
                bool isAdd = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Reset for each candidate so that a match on the previous candidate does not
                    // carry over. Selected values outside the handled cases leave it false.
                    isAdd = false;
                    for (int j = 0; j < enumList.Count; j++)
                    {
                        var value = enumList[j];
                        switch (value)
                        {

                            case ENarrow5D.LianHao_L0:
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
                            default:
                                break;
                        }
                        // Stop at the first matching option so that isAdd stays true.
                        if (isAdd)
                        {
                            break;
                        }
                    }
                    if (isAdd == _narrowItem.LianHao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            // Shape condition. It uses the same any-option-matches logic as the run-length
            // condition above.
            enumList = _narrowItem.XinTai.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow5D)a.EName).ToList();
            if (enumList.Count >= 1)
            {
                _nseNarrowLength++;
                bool isAdd = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    isAdd = false;
                    for (int j = 0; j < enumList.Count; j++)
                    {
                        var value = enumList[j];
                        switch (value)
                        {

                            // Alternating down-up-down-up shape with strict comparisons. For
                            // example, [5,1,6,2,8] matches.
                            case ENarrow5D.XinTai_W:
                                isAdd = (_allIntLottery[i][0] > _allIntLottery[i][1]
                                    && _allIntLottery[i][2] > _allIntLottery[i][1]
                                    && _allIntLottery[i][2] > _allIntLottery[i][3]
                                    && _allIntLottery[i][4] > _allIntLottery[i][3]);
                                break;
                            // Mirror shape, up-down-up-down. For example, [1,5,2,6,0] matches.
                            case ENarrow5D.XinTai_M:
                                isAdd = (_allIntLottery[i][0] < _allIntLottery[i][1]
                                    && _allIntLottery[i][2] < _allIntLottery[i][1]
                                    && _allIntLottery[i][2] < _allIntLottery[i][3]
                                    && _allIntLottery[i][4] < _allIntLottery[i][3]);
                                break;
                            // Both slope shapes are delegated to IsShangXiaShan, with 123 for
                            // rising and 321 for falling.
                            case ENarrow5D.XinTai_123:
                                isAdd = IsShangXiaShan(_allIntLottery[i], 123);
                                break;
                            case ENarrow5D.XinTai_321:
                                isAdd = IsShangXiaShan(_allIntLottery[i], 321);
                                break;
                            default:
                                break;
                        }
                        if (isAdd)
                        {
                            break;
                        }
                    }
                    if (isAdd == _narrowItem.XinTai.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            // intList is reused here: it is cleared and refilled with the integer 0 to 5 that each
            // selected option maps to in the switch. Options the switch does not handle add
            // nothing.
            intList.Clear();
            foreach (var item in _narrowItem.DaXiaoBi.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow5D)a.EName))
            {
                switch (item)
                {
                    case ENarrow5D.DaXiaoBi_05:
                        intList.Add(0);
                        break;
                    case ENarrow5D.DaXiaoBi_14:
                        intList.Add(1);
                        break;
                    case ENarrow5D.DaXiaoBi_23:
                        intList.Add(2);
                        break;
                    case ENarrow5D.DaXiaoBi_32:
                        intList.Add(3);
                        break;
                    case ENarrow5D.DaXiaoBi_41:
                        intList.Add(4);
                        break;
                    case ENarrow5D.DaXiaoBi_50:
                        intList.Add(5);
                        break;
                }
            }
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Counts the numbers that are 6 or more. For example, [1,7,6,3,10] gives 3, so
                    // whether the candidate scores depends on whether 3 is selected and on IsSure.
                    if (intList.Contains(_allIntLottery[i].Count(a => a >= 6)) == _narrowItem.DaXiaoBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            // Same mapping pattern as above, now feeding the odd-number count.
            intList.Clear();
            foreach (var item in _narrowItem.JiOuBi.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow5D)a.EName))
            {
                switch (item)
                {
                    case ENarrow5D.JiOuBi_05:
                        intList.Add(0);
                        break;
                    case ENarrow5D.JiOuBi_14:
                        intList.Add(1);
                        break;
                    case ENarrow5D.JiOuBi_23:
                        intList.Add(2);
                        break;
                    case ENarrow5D.JiOuBi_32:
                        intList.Add(3);
                        break;
                    case ENarrow5D.JiOuBi_41:
                        intList.Add(4);
                        break;
                    case ENarrow5D.JiOuBi_50:
                        intList.Add(5);
                        break;
                }
            }
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Counts odd numbers. For example, [1,4,5,8,7] gives 3.
                    if (intList.Contains(_allIntLottery[i].Count(a => a % 2 == 1)) == _narrowItem.JiOuBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            // Same mapping pattern again, feeding the count against the fixed set below.
            intList.Clear();
            foreach (var item in _narrowItem.ZhiHeBi.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow5D)a.EName))
            {
                switch (item)
                {
                    case ENarrow5D.ZhiHeBi_05:
                        intList.Add(0);
                        break;
                    case ENarrow5D.ZhiHeBi_14:
                        intList.Add(1);
                        break;
                    case ENarrow5D.ZhiHeBi_23:
                        intList.Add(2);
                        break;
                    case ENarrow5D.ZhiHeBi_32:
                        intList.Add(3);
                        break;
                    case ENarrow5D.ZhiHeBi_41:
                        intList.Add(4);
                        break;
                    case ENarrow5D.ZhiHeBi_50:
                        intList.Add(5);
                        break;
                }
            }
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                // The candidate scores on how many of its numbers fall in {1,2,3,5,7}. For
                // example, [1,4,5,8,7] gives 3.
                int[] zhiShous = new int[] { 1, 2, 3, 5, 7 };
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Contains(_allIntLottery[i].Count(a => zhiShous.Contains(a))) == _narrowItem.ZhiHeBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            // Checks the candidate's largest number against the selection.
            intList = _narrowItem.ZiDaHaoMa.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Contains(_allIntLottery[i].Max()) == _narrowItem.ZiDaHaoMa.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            // Only numbers strictly between the candidate's own min and max qualify, so repeats of
            // either extreme are excluded. For example, [2,5,5,9,2] leaves [5,5], and the
            // condition is true when 5 is selected. The starting values -1 and 999 are overwritten
            // before they are used.
            intList = _narrowItem.ZhongJianHaoMa.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                int max = -1, min = 999;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    max = _allIntLottery[i].Max();
                    min = _allIntLottery[i].Min();
                    if (_allIntLottery[i].Where(a => a < max && a > min).ToList().Count(a => intList.Contains(a)) >= 1 == _narrowItem.ZhongJianHaoMa.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Checks the candidate's smallest number against the selection.
            intList = _narrowItem.ZiXinHaoMa.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Contains(_allIntLottery[i].Min()) == _narrowItem.ZiXinHaoMa.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            // Each FuShiPiPen group counts only when it has at least one position number and at
            // least one result count selected.
            FuShiPiPen(_narrowItem.FuShiPiPen1);
            FuShiPiPen(_narrowItem.FuShiPiPen2);
            FuShiPiPen(_narrowItem.FuShiPiPen3);
            FuShiPiPen(_narrowItem.FuShiPiPen4);
            FuShiPiPen(_narrowItem.FuShiPiPen5);
            FuShiPiPen(_narrowItem.FuShiPiPen6);

            //2D组合 String字典专用
            ConnectNum(_narrowItem.ConnectNum2D_All);
            // A ConnectNum call does nothing when its NarrowValue list is empty, so unconfigured
            // groups do not raise the condition count.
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

            //3D组合 String字典专用
            ConnectNum(_narrowItem.ConnectNum3D_All);
            // Three-number groups work the same way as the two-number groups above.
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

            //4D组合 String字典专用
            ConnectNum(_narrowItem.ConnectNum4D_All);
            // Four-number groups work the same way again.
            ConnectNum(_narrowItem.ConnectNum4D_1234);
            ConnectNum(_narrowItem.ConnectNum4D_1235);
            ConnectNum(_narrowItem.ConnectNum4D_1245);
            ConnectNum(_narrowItem.ConnectNum4D_1345);
            ConnectNum(_narrowItem.ConnectNum4D_2345);

            //大底直选
            ResourceNum(_narrowItem.DaDiHaoMa1);
            // Each base-number list is matched against whole candidates and counts as one
            // condition when it is non-empty.
            ResourceNum(_narrowItem.DaDiHaoMa2);
            ResourceNum(_narrowItem.DaDiHaoMa3);
            ResourceNum(_narrowItem.DaDiHaoMa4);
            ResourceNum(_narrowItem.DaDiHaoMa5);
            ResourceNum(_narrowItem.DaDiHaoMa6);
            // Turns the two error settings into a window of accepted tallies. With 6 active
            // conditions and settings 0 and 2, the window is 4..6, so candidates that fail at most
            // two conditions are kept. The order of A and B does not matter, because max and min
            // are taken afterwards.
            var errorIndex = new List<int> { NarrowFivePK10Project.NarrowResult.ErrorIndexA, NarrowFivePK10Project.NarrowResult.ErrorIndexB }.Select(a => _nseNarrowLength - a).ToList();
            var maxError = errorIndex.Max();
            var minError = errorIndex.Min();
            var findLotteryNumberList = new List<string[]>();
            // Tallies are mapped back to the string candidates by index, which relies on the two
            // lists lining up.
            for (int i = 0; i < _narrowResultIndex.Length; i++)
            {
                if (_narrowResultIndex[i] >= minError && _narrowResultIndex[i] <= maxError)
                {
                    findLotteryNumberList.Add(_allStrLottery[i]);
                }
            }
            // When IsSengleNum is false, the kept single results go through SingleToGroup before
            // they are stored, so the stored count is that of the converted list.
            if (!NarrowFivePK10Project.NarrowResult.IsSengleNum)
            {
                findLotteryNumberList = _cpApi.SingleToGroup(findLotteryNumberList);
            }
            // The list and its length are written together so that both describe the same result.
            NarrowFivePK10Project.NarrowResult.NarrowResultList = findLotteryNumberList;
            NarrowFivePK10Project.NarrowResult.NarrowResultListLength = findLotteryNumberList.Count;
        }

        /// <summary>
        /// 组合逻辑,不支持胆拖
        /// </summary>
        /// <param name="value"></param>
        private void ConnectNum(ConnectMatc value)
        {

            // Each NarrowValue entry is joined into one string key. Dictionary.Add throws
            // ArgumentException if two entries join to the same key.
            if (value.NarrowValue.Count >= 1)
            {
                // With several position groups, the condition is active only when at least one
                // count is selected in ValueList.
                if (value.ConnectPositions.Count > 1)
                {
                    if (value.ValueList.Count(a => a.IsSelect) >= 1)
                    {
                        _nseNarrowLength++;
                        Dictionary<string, int> narrroConnect = new Dictionary<string, int>();

                        for (int j = 0; j < value.NarrowValue.Count; j++)
                        {
                            narrroConnect.Add(string.Concat(value.NarrowValue[j]), j);
                        }

                        // These are the accepted numbers of groups that may hit.
                        var intList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
                        // Reused for every candidate. Each slot is overwritten on every pass, so
                        // no reset is needed.
                        int[] myInds = new int[value.ConnectPositions.Count];
                        string str = "";
                        for (int i = 0; i < _allStrLottery.Count; i++)
                        {

                            for (int j = 0; j < value.ConnectPositions.Count; j++)
                            {
                                // Joins the candidate's strings at this group's positions. For
                                // example, group [0,2] over strings a,b,c,d,e gives "ac".
                                str = string.Concat(value.ConnectPositions[j].Select(k => _allStrLottery[i][k]));

                                myInds[j] = narrroConnect.Keys.Contains(str) ? 1 : 0;
                            }
                            // The sum is how many groups hit the dictionary. With three groups and
                            // two hits, the candidate scores when 2 is selected and IsSure is
                            // true, or when 2 is not selected and IsSure is false.
                            if (intList.Contains(myInds.Sum()) == value.IsSure)
                            {
                                _narrowResultIndex[i]++;
                            }
                        }
                    }
                }
                else if (value.ConnectPositions.Count == 1)
                {
                    // A single group ignores ValueList and uses plain membership compared with
                    // IsSure.
                    _nseNarrowLength++;
                    Dictionary<string, int> narrroConnect = new Dictionary<string, int>();
                    for (int j = 0; j < value.NarrowValue.Count; j++)
                    {
                        narrroConnect.Add(string.Concat(value.NarrowValue[j]), j);
                    }

                    // This is the only group's list of positions, used for every candidate.
                    var intsList = value.ConnectPositions.First();
                    string str = "";
                    for (int i = 0; i < _allStrLottery.Count; i++)
                    {
                        str = string.Concat(intsList.Select(j => _allStrLottery[i][j]));

                        if (narrroConnect.Keys.Contains(str) == value.IsSure)
                        {
                            _narrowResultIndex[i]++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 组合逻辑,不支持胆拖
        /// </summary>
        /// <param name="value"></param>
        private void ResourceNum(ConnectMatc value)
        {
            // Matches the whole candidate, with all positions joined, against the listed entries,
            // under the same duplicate-key rule as ConnectNum.
            if (value.NarrowValue.Count >= 1)
            {
                _nseNarrowLength++;
                Dictionary<string, int> dicList = new Dictionary<string, int>();
                for (int j = 0; j < value.NarrowValue.Count; j++)
                {
                    dicList.Add(string.Concat(value.NarrowValue[j]), j);
                }
                for (int i = 0; i < _allStrLottery.Count; i++)
                {
                    // A candidate scores when its membership in the list equals IsSure.
                    if (dicList.Keys.Contains(string.Concat(_allStrLottery[i])) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
        /// <summary>
        /// 是否是上下山型
        /// </summary>
        /// <param name="values"></param>
        /// <param name="type">
        /// 上下山型类型123 A型 
        /// 上下山型类型321 B型
        /// </param>
        /// <returns></returns>
        private bool IsShangXiaShan(int[] values, int type)
        {
            // Type 123 requires first < last and no decrease between neighbours, so [1,2,2,5,9]
            // passes but [4,4,4,4,4] fails. Type 321 is the mirror image. Any other type returns
            // false.
            if (type == 123)
            {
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
        /// 连号的个数
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private int LianHaoCount(int[] values)
        {
            // Duplicates are removed first, so [2,2,3,7,9] is treated as {2,3,7,9}.
            int[] list = values.Distinct().ToArray();
            List<int> conList = new List<int>();
            int api = 0;//当差值
            // Collects each distinct value that has a neighbour differing by exactly 1. The inner
            // break keeps each value at most once.
            for (int i = 0; i < list.Length; i++)
            {
                for (int j = 0; j < list.Length; j++)
                {
                    api = list[i] - list[j];
                    if (api == 1 || api == -1)
                    {
                        conList.Add(list[i]);
                        break;
                    }
                }
            }

            // Because adjacency works both ways, the list holds either none or at least two
            // values, and empty means there are no consecutive numbers.
            if (conList.Count <= 1)
            {
                return 0;
            }
            // couC counts the members that have both neighbours present. Values are distinct, so
            // each member has at most two.
            int couC = 0;
            int myInt = 0;
            for (int i = 0; i < conList.Count; i++)
            {
                myInt = 0;
                for (int j = 0; j < conList.Count; j++)
                {
                    api = conList[i] - conList[j];
                    if (api == 1 || api == -1)
                    {
                        myInt++;
                    }
                }
                if (myInt >= 2)
                {
                    couC++;
                }
            }
            // In one run, the inner members number the run length minus 2, so couC 1, 2 and 3 map
            // to 3, 4 and 5. For example, {3,4,5,8,9} gives couC 1 (only 4) and returns 3.
            // {1,2,5,6} gives couC 0 and returns 2.
            switch (couC)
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
        /// postion indexes 0 to 4 into each int candidate. The candidate scores when the number
        /// there is in the selection, compared with IsSure.
        /// </summary>
        private void DinWei(NarrowItem value, int postion)
        {
            var intList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Contains(_allIntLottery[i][postion]) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
        /// <summary>
        /// The candidate scores when at least one selected number appears anywhere in it, compared
        /// with IsSure.
        /// </summary>
        private void DanMa(NarrowItem value)
        {
            var intList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (intList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (intList.Count(a => _allIntLottery[i].Contains(a)) >= 1 == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
        /// <summary>
        /// Counts how many of the selected NumberList numbers appear in the candidate, and scores
        /// when that count is one of the selected ValueList counts. IsSure is not read here. For
        /// example, numbers {3,5,8} against [3,1,8,8,2] give 2.
        /// </summary>
        private void DanZou(NumbGroupMatc_LottType value)
        {
            var count = value.NumberList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            var resultList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (count.Count >= 1 && resultList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (resultList.Contains(count.Count(a => _allIntLottery[i].Contains(a))))
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// Each of the five lists applies to one position. The hit count is the number of positions
        /// whose value is in that position's list, and the candidate scores when that count is in
        /// ValueList. IsSure is not read here. For example, lists {1,2},{},{5},{},{} against
        /// [2,4,5,6,7] give 2.
        /// </summary>
        private void FuShiPiPen(CompoundMatc_LottType value)
        {
            var intListA = value.NumberList1.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            var intListB = value.NumberList2.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            var intListC = value.NumberList3.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            var intListD = value.NumberList4.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            var intListE = value.NumberList5.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            var resultList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            // An empty position list is allowed and contributes 0, but at least one position
            // number and one result count must be selected.
            if (intListA.Count + intListB.Count + intListC.Count + intListD.Count + intListE.Count >= 1 && resultList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    int myCount = intListA.Contains(_allIntLottery[i][0]) ? 1 : 0;
                    myCount += intListB.Contains(_allIntLottery[i][1]) ? 1 : 0;
                    myCount += intListC.Contains(_allIntLottery[i][2]) ? 1 : 0;
                    myCount += intListD.Contains(_allIntLottery[i][3]) ? 1 : 0;
                    myCount += intListE.Contains(_allIntLottery[i][4]) ? 1 : 0;
                    if (resultList.Contains(myCount))
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
    }
}
