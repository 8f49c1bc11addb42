/*
 * Scores every three-number candidate against the selected filter settings and keeps the
 * candidates that pass enough of them. StartNarrow fills two candidate lists that must stay in the
 * same order, one as int arrays and one as string arrays, and clears the hit counters. Each filter
 * step with at least one selection then adds one to _nseNarrowLength and one to
 * _narrowResultIndex[i] for each candidate i it accepts. The private helpers update those same
 * fields, so they only give correct results when StartNarrow calls them after that setup. At the
 * end, the two error indexes set a band of allowed hit counts, and the candidates in that band are
 * written to NarrowThreePK10Project.NarrowResult.
 */
using lanleTor;
using static zalvaVia.App;
using zenleNo.Classs;
using zenleNo.PK10.Enums;
using zalvaVia.NarrowTools.PK10;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;

namespace dradaVia.NarrowTools.PK10
{
    /// <summary>
    /// 三星收窄
    /// </summary>
    internal class ThreeMethed
    {
        /// <summary>
        /// Created again on every StartNarrow call; it supplies the candidate lists and the
        /// SingleToGroup conversion.
        /// </summary>
        private ICpApi _cpApi;
        /// <summary>
        /// Candidates as numbers, used by the numeric filters; entry i must describe the same
        /// candidate as _allStrLottery[i].
        /// </summary>
        private List<int[]> _allIntLottery;
        /// <summary>
        /// The same candidates as strings, used by the string-matching filters and as the output
        /// rows.
        /// </summary>
        private List<string[]> _allStrLottery;
        private NarrowThree _narrowItem;
        /// <summary>
        /// Number of filters that were active, that is, that had selections; each active filter
        /// adds exactly one.
        /// </summary>
        private int _nseNarrowLength;
        /// <summary>
        /// Per-candidate count of active filters passed, in the same order as _allIntLottery;
        /// compared with the error band at the end.
        /// </summary>
        private int[] _narrowResultIndex;

        /// <summary>
        /// 开始收窄工作
        /// </summary>
        internal void StartNarrow()
        {
            _cpApi = new CpApi();

            // Both lists are requested with the same flags and a base built from the same group
            // and length 3. Every filter relies on index i meaning the same candidate in both
            // lists.
            var narrows = PublicExtendedFun.GetBaseNumberInt(AppCoreProject.GameTypeGroup, 3);
            _allIntLottery = _cpApi.GetLotteryNumberList(true, false, narrows);
            var narrows2 = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, 3);
            _allStrLottery = _cpApi.GetLotteryNumberList(true, false, narrows2);

            _narrowItem = NarrowThreePK10Project;
            // Resetting the counter and reallocating the hit array keeps hits from an earlier run
            // from carrying over.
            _nseNarrowLength = 0;
            _narrowResultIndex = new int[_allIntLottery.Count];

            //處理定位
            DinWei(_narrowItem.DinWei1, 0);
            DinWei(_narrowItem.DinWei2, 1);
            DinWei(_narrowItem.DinWei3, 2);

            //处理胆码
            DanMa(_narrowItem.DanMa1);
            DanMa(_narrowItem.DanMa2);
            DanMa(_narrowItem.DanMa3);

            //处理单组
            DanZou(_narrowItem.DanZou1);
            DanZou(_narrowItem.DanZou2);

            //處理和值
            var narrow3 = _narrowItem.HeZhi.ValueList.Where(a => a.IsSelect == true).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (narrow3.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (narrow3.Contains(_allIntLottery[i].Sum()) == _narrowItem.HeZhi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            //处理和尾
            var narrow2 = _narrowItem.HeWei.ValueList.Where(a => a.IsSelect == true).Select(a => a.EName.ToDescription().First()).ToList();
            if (narrow2.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (narrow2.Contains(_allIntLottery[i].Sum().ToString().Last()) == _narrowItem.HeWei.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            //处理跨度
            narrow3 = _narrowItem.KuaDu.ValueList.Where(a => a.IsSelect == true).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (narrow3.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (narrow3.Contains(_allIntLottery[i].Max() - _allIntLottery[i].Min()) == _narrowItem.KuaDu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            //处理连号
            var narrow = _narrowItem.LianHao.ValueList.Where(a => a.IsSelect == true).Select(a => (ENarrow3D)a.EName).ToList();
            if (narrow.Count >= 1)
            {
                _nseNarrowLength++;
                bool result;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Reset for each candidate so that a match on the previous candidate is not
                    // reused.
                    result = false;
                    for (int j = 0; j < narrow.Count; j++)
                    {
                        switch (narrow[j])
                        {
                            case ENarrow3D.LianHao_L0: result = LianHaoCount(_allIntLottery[i]) == 0; break;
                            case ENarrow3D.LianHao_L2: result = LianHaoCount(_allIntLottery[i]) == 2; break;
                            case ENarrow3D.LianHao_L3: result = LianHaoCount(_allIntLottery[i]) == 3; break;
                        }

                        if (result== true)
                        {
                            break;
                        }
                    }

                    if (result == _narrowItem.LianHao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            //处理形态
            narrow = _narrowItem.XinTai.ValueList.Where(a => a.IsSelect == true).Select(a => (ENarrow3D)a.EName).ToList();
            if (narrow.Count >= 1)
            {
                _nseNarrowLength++;
                bool result = false;
                int value;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    result = false;
                    for (int j = 0; j < narrow.Count; j++)
                    {
                        switch (narrow[j])
                        {
                            case ENarrow3D.XinTai_TuXin: value = _allIntLottery[i].Max(); result = (value > _allIntLottery[i].First() && value > _allIntLottery[i].Last()); break;
                            case ENarrow3D.XinTai_OuXin: value = _allIntLottery[i].Min(); result = (value < _allIntLottery[i].First() && value < _allIntLottery[i].Last()); break;
                            case ENarrow3D.XinTai_123: result = IsShangXiaShan(_allIntLottery[i], 123); break;
                            case ENarrow3D.XinTai_321: result = IsShangXiaShan(_allIntLottery[i], 321); break;
                        }

                        if (result == true)
                        {
                            break;
                        }
                    }

                    if (result == _narrowItem.XinTai.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            //处理 大小比
            narrow3.Clear();
            foreach (var item in _narrowItem.DaXiaoBi.ValueList.Where(a => a.IsSelect == true).Select(a => (ENarrow3D)a.EName))
            {
                switch (item)
                {
                    case ENarrow3D.DaXiaoBi_03: narrow3.Add(0); break;
                    case ENarrow3D.DaXiaoBi_12: narrow3.Add(1); break;
                    case ENarrow3D.DaXiaoBi_21: narrow3.Add(2); break;
                    case ENarrow3D.DaXiaoBi_30: narrow3.Add(3); break;
                }
            }
            if (narrow3.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (narrow3.Contains(_allIntLottery[i].Count(a => a >= 6)) == _narrowItem.DaXiaoBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            //处理 奇偶比
            narrow3.Clear();
            foreach (var item in _narrowItem.JiOuBi.ValueList.Where(a => a.IsSelect == true).Select(a => (ENarrow3D)a.EName))
            {
                switch (item)
                {
                    case ENarrow3D.JiOuBi_03: narrow3.Add(0); break;
                    case ENarrow3D.JiOuBi_12: narrow3.Add(1); break;
                    case ENarrow3D.JiOuBi_21: narrow3.Add(2); break;
                    case ENarrow3D.JiOuBi_30: narrow3.Add(3); break;
                }
            }
            if (narrow3.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (narrow3.Contains(_allIntLottery[i].Count(a => a % 2 == 1)) == _narrowItem.JiOuBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            //处理 质合比
            narrow3.Clear();
            foreach (var item in _narrowItem.ZhiHeBi.ValueList.Where(a => a.IsSelect == true).Select(a => (ENarrow3D)a.EName))
            {
                switch (item)
                {
                    case ENarrow3D.ZhiHeBi_03: narrow3.Add(0); break;
                    case ENarrow3D.ZhiHeBi_12: narrow3.Add(1); break;
                    case ENarrow3D.ZhiHeBi_21: narrow3.Add(2); break;
                    case ENarrow3D.ZhiHeBi_30: narrow3.Add(3); break;
                }
            }
            if (narrow3.Count >= 1)
            {
                _nseNarrowLength++;
                var zhiShous = new int[] { 1, 2, 3, 5, 7 };
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (narrow3.Contains(_allIntLottery[i].Count(a => zhiShous.Contains(a))) == _narrowItem.ZhiHeBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            //处理 大小
            var narrow2s = _narrowItem.DaXiao.ValueList.Where(a => a.IsSelect == true).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (narrow2s.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Each position becomes '0' for numbers below 6 and '1' otherwise. 3, 8, 6
                    // gives "011", which must equal the digits of the item name.
                    if (narrow2s.Contains(string.Concat(_allIntLottery[i].Select(a => a < 6 ? '0' : '1'))) == _narrowItem.DaXiao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            //处理 奇偶
            narrow2s = _narrowItem.JiOu.ValueList.Where(a => a.IsSelect == true).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (narrow2s.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (narrow2s.Contains(string.Concat(_allIntLottery[i].Select(a => a % 2 == 0 ? '0' : '1'))) == _narrowItem.JiOu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            //处理 质合
            narrow2s = _narrowItem.ZhiHe.ValueList.Where(a => a.IsSelect == true).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (narrow2s.Count >= 1)
            {
                var zhiShous = new int[] { 1, 2, 3, 5, 7 };
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (narrow2s.Contains(string.Concat(_allIntLottery[i].Select(a => zhiShous.Contains(a) ? '1' : '0'))) == _narrowItem.ZhiHe.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            //处理 路数
            narrow2s = _narrowItem.LouSou.ValueList.Where(a => a.IsSelect == true).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (narrow2s.Count >= 1)
            {
                narrow2s.RemoveAll(string.IsNullOrEmpty);
            }

            if (narrow2s.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // string.Concat joins the remainders mod 3; for example, 4,9,11 gives "102".
                    if (narrow2s.Contains(string.Concat(_allIntLottery[i].Select(a => a % 3))) == _narrowItem.LouSou.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            //伏式批评
            FuShiPiPen(_narrowItem.FuShiPiPen1);
            FuShiPiPen(_narrowItem.FuShiPiPen2);
            FuShiPiPen(_narrowItem.FuShiPiPen3);
            FuShiPiPen(_narrowItem.FuShiPiPen4);
            FuShiPiPen(_narrowItem.FuShiPiPen5);
            FuShiPiPen(_narrowItem.FuShiPiPen6);
            FuShiPiPen(_narrowItem.FuShiPiPen7);
            FuShiPiPen(_narrowItem.FuShiPiPen8);

            //连号定式
            ConnectNum(_narrowItem.ConnectNum2D_All);
            ConnectNum(_narrowItem.ConnectNum2D_12);
            ConnectNum(_narrowItem.ConnectNum2D_13);
            ConnectNum(_narrowItem.ConnectNum2D_23);

            //大底号码
            ResourceNum(_narrowItem.DaDiHaoMa1);
            ResourceNum(_narrowItem.DaDiHaoMa2);
            ResourceNum(_narrowItem.DaDiHaoMa3);
            ResourceNum(_narrowItem.DaDiHaoMa4);
            ResourceNum(_narrowItem.DaDiHaoMa5);
            ResourceNum(_narrowItem.DaDiHaoMa6);

            //获取收窄的值
            var errorIndexs = new List<int> { NarrowThreePK10Project.NarrowResult.ErrorIndexA, NarrowThreePK10Project.NarrowResult.ErrorIndexB }.
                                               Select(a => _nseNarrowLength - a).ToList();
            int maxIndex = errorIndexs.Max();
            int minIndex = errorIndexs.Min();
            var results = new List<string[]>();
            for (int i = 0; i < _narrowResultIndex.Length; i++)
            {
                if (_narrowResultIndex[i] >= minIndex && _narrowResultIndex[i] <= maxIndex)
                {
                    results.Add(_allStrLottery[i]);
                }
            }

            // When IsSengleNum is false, the kept rows are passed through SingleToGroup before
            // storing.
            if (NarrowThreePK10Project.NarrowResult.IsSengleNum == false)
            {
                results = _cpApi.SingleToGroup(results);
            }

            // Both the list and its count are stored so that they match.
            NarrowThreePK10Project.NarrowResult.NarrowResultList = results;
            NarrowThreePK10Project.NarrowResult.NarrowResultListLength = results.Count;
        }

        /// <summary>
        /// 处理连号定式
        /// </summary>
        /// <param name="value"></param>
        private void ConnectNum(ConnectMatc value)
        {
            // Works only when NarrowValue has entries; it is used as a lookup set of strings.
            // Dictionary.Add throws on a duplicate key, so repeated NarrowValue entries raise an
            // exception here.
            if (value.NarrowValue.Count >= 1)
            {
                // Multi-group mode: each position group joins the candidate's strings at those
                // positions, and the number of groups found in the set is compared against the
                // selected counts. Example: groups [0,1] and [1,2] both found gives 2.
                if (value.ConnectPositions.Count > 1)
                {
                    if (value.ValueList.Count(a => a.IsSelect == true) >= 1)
                    {
                        _nseNarrowLength++;

                        Dictionary<string, int> code = new Dictionary<string, int>();
                        for (int i = 0; i < value.NarrowValue.Count; i++)
                        {
                            code.Add(value.NarrowValue[i] + "", i);
                        }
                        var narrow1 = value.ValueList.Where(a => a.IsSelect == true).Select(a => int.Parse(a.EName.ToDescription())).ToList();

                        // One array is reused for all candidates; every slot is overwritten for
                        // each candidate, so no stale values remain.
                        var connectPostions = new int[value.ConnectPositions.Count];
                        for (int i = 0; i < _allStrLottery.Count; i++)
                        {
                            for (int j = 0; j < value.ConnectPositions.Count; j++)
                            {
                                var str = string.Concat(value.ConnectPositions[j].Select(a => _allStrLottery[i][a]));
                                connectPostions[j] = code.Keys.Contains(str) ? 1 : 0;
                            }
                            if (narrow1.Contains(connectPostions.Sum()) == value.IsSure)
                            {
                                _narrowResultIndex[i] += 1;
                            }
                        }

                        // Returning here keeps the single-group branch from also running. With
                        // several groups but no count selected, control falls through and, because
                        // Count is not 1, nothing is scored.
                        return;
                    }
                }

                // Single-group mode ignores ValueList. The joined string's membership in the set
                // is compared directly with IsSure.
                if (value.ConnectPositions.Count == 1)
                {
                    _nseNarrowLength++;

                    var code = new Dictionary<string, int>();
                    for (int i = 0; i < value.NarrowValue.Count; i++)
                    {
                        code.Add(value.NarrowValue[i] + "", i);
                    }

                    var connectPostions = value.ConnectPositions.First();
                    for (int i = 0; i < _allStrLottery.Count; i++)
                    {
                        var str = string.Concat(connectPostions.Select(a => _allStrLottery[i][a]));
                        if (code.Keys.Contains(str) == value.IsSure)
                        {
                            _narrowResultIndex[i]++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 处理大底号码
        /// </summary>
        /// <param name="value"></param>
        private void ResourceNum(ConnectMatc value)
        {
            // Joins all of a candidate's strings and checks whether the result is in NarrowValue,
            // applying IsSure as elsewhere; duplicate NarrowValue entries make Dictionary.Add
            // throw.
            if (value.NarrowValue.Count >= 1)
            {
                _nseNarrowLength++;

                var code = new Dictionary<string, int>();
                for (int i = 0; i < value.NarrowValue.Count; i++)
                {
                    code.Add(value.NarrowValue[i] + "", i);
                }

                for (int i = 0; i < _allStrLottery.Count; i++)
                {
                    if (code.Keys.Contains(string.Concat(_allStrLottery[i])) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// 判断是否 升序/降序 
        /// </summary>
        /// <param name="values"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool IsShangXiaShan(int[] values, int type)
        {
            // Type 123 requires first < last and no step that goes down, so equal neighbours pass
            // (2,2,5 is true). Type 321 mirrors this. When first equals last, or for any other
            // type, the result is false.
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
        /// 获取连号数量
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private int LianHaoCount(int[] values)
        {
            // Step 1 keeps each distinct value that has another value exactly 1 away. Because that
            // relation is symmetric, the list has either none or at least two entries, so 1 or
            // fewer returns 0.
            var distintValues = values.Distinct().ToArray();
            var listLiaoHaoNum = new List<int>();

            int value = 0;
            for (int i = 0; i < distintValues.Length; i++)
            {
                for (int j = 0; j < distintValues.Length; j++)
                {
                    value = distintValues[i] - distintValues[j];
                    if (value == 1 || value == -1)
                    {
                        listLiaoHaoNum.Add(distintValues[i]);
                        break;
                    }
                }
            }

            if (listLiaoHaoNum.Count <= 1)
            {
                return 0;
            }

            // Step 2 counts the listed values that have two neighbours in the list, and the switch
            // maps that count 0→2, 1→3, 2→4, 3→5. Example: 4,5,9 gives list [4,5] and count 0, so
            // the result is 2. 3,4,5 gives count 1 (for 4), so the result is 3. 1,1,2 is reduced
            // to [1,2] and returns 2.
            int columnIndex = 0;
            int lianNum = 0;
            for (int i = 0; i < listLiaoHaoNum.Count; i++)
            {
                lianNum = 0;
                for (int j = 0; j < listLiaoHaoNum.Count; j++)
                {
                    value = listLiaoHaoNum[i] - listLiaoHaoNum[j];
                    if (value == 1 || value == -1)
                    {
                        lianNum += 1;
                    }
                }

                if (lianNum >= 2)
                {
                    columnIndex++;
                }
            }

            switch (columnIndex)
            {
                case 3: return 5;
                case 2: return 4;
                case 1: return 3;
            }

            return 2;
        }

        /// <summary>
        /// 處理定義收窄文件
        /// </summary>
        /// <param name="value"></param>
        /// <param name="postion"></param>
        private void DinWei(NarrowItem value, int postion)
        {
            // Compares the number at the given index, 0 to 2, against the selected values, with
            // IsSure choosing match or non-match. Example: position 1 of 3,8,6 is 8.
            var narrow2 = value.ValueList.Where(a => a.IsSelect == true).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (narrow2.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (narrow2.Contains(_allIntLottery[i][postion]) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// 处理胆码
        /// </summary>
        /// <param name="value"></param>
        private void DanMa(NarrowItem value)
        {
            // A candidate matches when at least one selected number appears at any of its
            // positions.
            var narrow2 = value.ValueList.Where(a => a.IsSelect == true).Select(a => int.Parse(a.EName.ToDescription())).ToList();

            if (narrow2.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if ((narrow2.Count(a => _allIntLottery[i].Contains(a)) >= 1) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// 处理单组定义
        /// </summary>
        /// <param name="value"></param>
        private void DanZou(NumbGroupMatc_LottType value)
        {
            // NumberList gives the numbers to look for and ValueList the accepted counts; both
            // need a selection for the filter to be active.
            var narrow2 = value.NumberList.Where(a => a.IsSelect == true).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            var narrow = value.ValueList.Where(a => a.IsSelect == true).Select(a => int.Parse(a.EName.ToDescription())).ToList();

            if (narrow2.Count >= 1 && narrow.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Counts how many selected numbers appear in the candidate, and a hit is
                    // scored only when that count is selected. Example: numbers {1,2,3} and
                    // candidate 2,3,9 give 2.
                    if (narrow.Contains(narrow2.Count(a => _allIntLottery[i].Contains(a))) == true)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// 处理复试批评
        /// </summary>
        /// <param name="value"></param>
        private void FuShiPiPen(CompoundMatc_LottType value)
        {
            // NumberList1, NumberList2 and NumberList3 apply to positions 0, 1 and 2. An empty
            // list simply contributes 0, and the filter needs only one non-empty list plus a
            // selected count.
            var narrow4 = value.NumberList1.Where(a => a.IsSelect == true).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            var narrow3 = value.NumberList2.Where(a => a.IsSelect == true).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            var narrow2 = value.NumberList3.Where(a => a.IsSelect == true).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            var narrow = value.ValueList.Where(a => a.IsSelect == true).Select(a => int.Parse(a.EName.ToDescription())).ToList();

            if (narrow4.Count + narrow3.Count + narrow2.Count >= 1 && narrow.Count >= 1)
            {
                _nseNarrowLength++;
                int columnIndex = 0;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Adds 1 for each position whose number is in that position's list. Example:
                    // lists {1,2}, {5} and {} with candidate 2,5,7 give 2, which scores if 2 is
                    // selected.
                    columnIndex = narrow4.Contains(_allIntLottery[i][0]) == true ? 1 : 0;
                    columnIndex += narrow3.Contains(_allIntLottery[i][1]) == true ? 1 : 0;
                    columnIndex += narrow2.Contains(_allIntLottery[i][2]) == true ? 1 : 0;

                    if (narrow.Contains(columnIndex) == true)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

        }
    }
}
