/*
 * Filters every three-number combination against the settings in
 * zalvaVia.App.NarrowThree11X5Project and writes the surviving combinations back to its
 * NarrowResult. StartNarrow loads the full set twice, as int arrays for arithmetic tests and as
 * string arrays for text matching, then runs each configured condition in turn. Each condition
 * that has a selection adds one to the active total _nseNarrowLength and one to the pass counter
 * in _narrowResultIndex of every combination that passes it. The private helpers share these
 * fields and lists, so they only work after StartNarrow has set them up. At the end a combination
 * is kept when its pass count lies within a band taken from the two error indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using zenleNo.Classs;
using zenleNo.C11X5.Enums;

using lanleTor;

using zalvaVia.NarrowTools.C11X5;

namespace dradaVia.NarrowTools.C11X5
{
    class ThreeMethed
    {
        /// <summary>
        /// Created anew in each StartNarrow call; supplies the combination lists, the prime test
        /// and the single-to-group conversion.
        /// </summary>
        ICpApi _cpApi;

        /// <summary>
        /// Both lists come from the same call with the same flags and are read with the same index
        /// i everywhere, so entry i of one must describe the same combination as entry i of the
        /// other.
        /// </summary>
        List<int[]> _allIntLottery;
        List<string[]> _allStrLottery;

        /// <summary>
        /// Settings source read by every filter.
        /// </summary>
        NarrowThree _narrowItem;
        /// <summary>
        /// Counts conditions active in this run; a filter adds one only when it has a usable
        /// selection, so unselected filters neither count nor affect any combination.
        /// </summary>
        int _nseNarrowLength;
        /// <summary>
        /// Per-combination count of conditions passed, parallel to the combination lists; compared
        /// at the end against _nseNarrowLength minus the error indexes.
        /// </summary>
        int[] _narrowResultIndex;

        internal void StartNarrow()
        {
            // All fields are reinitialised here, so a second call starts from zero rather than
            // adding to the previous run's counters.
            _cpApi = new CpApi();

            // Combinations are indexed at positions 0 to 2 below, so the base set requested with 3
            // must yield three-number entries.
            List<int[]> baseInt = PublicExtendedFun.GetBaseNumberInt(zalvaVia.App.AppCoreProject.GameTypeGroup, 3);
            _allIntLottery = _cpApi.GetLotteryNumberList(true, false, baseInt);

            List<string[]> baseStr = PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, 3);
            _allStrLottery = _cpApi.GetLotteryNumberList(true, false, baseStr);

            _narrowItem = zalvaVia.App.NarrowThree11X5Project;
            _nseNarrowLength = 0;
            // Sized from the int list but also indexed through the string list by ConnectNum and
            // ResourceNum, which relies on both lists having equal length.
            _narrowResultIndex = new int[_allIntLottery.Count];

            // Positions 0, 1 and 2 test the first, second and third number of each combination.
            DinWei(_narrowItem.DinWei1, 0);
            DinWei(_narrowItem.DinWei2, 1);
            DinWei(_narrowItem.DinWei3, 2);

            DanMa(_narrowItem.DanMa1);
            DanMa(_narrowItem.DanMa2);
            DanMa(_narrowItem.DanMa3);

            DanZou(_narrowItem.DanZou1);
            DanZou(_narrowItem.DanZou2);

            // Descriptions are parsed as integers, and int.Parse throws if one is not numeric.
            // With IsSure true a combination passes when its sum is among them, with IsSure false
            // when it is not; e.g. {2,5,9} sums to 16.
            List<int> hezhi = _narrowItem.HeZhi.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (hezhi.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (hezhi.Contains(_allIntLottery[i].Sum()) == _narrowItem.HeZhi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Compares the last character of the sum's decimal text with the first character of
            // each selected description, e.g. sum 16 gives '6' and sum 7 gives '7'.
            List<char> hewei = _narrowItem.HeWei.ValueList.Where(a => a.IsSelect).Select(a => PublicExtendedFun.ToDescription(a.EName).First()).ToList();
            if (hewei.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (hewei.Contains(_allIntLottery[i].Sum().ToString().Last()) == _narrowItem.HeWei.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // hezhi is reused for span values, max minus min, e.g. {2,5,9} gives 7.
            hezhi = _narrowItem.KuaDu.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (hezhi.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (hezhi.Contains(_allIntLottery[i].Max() - _allIntLottery[i].Min()) == _narrowItem.KuaDu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // A combination matches if any selected entry fits, the inner loop stopping at the
            // first hit; that single match result is then compared with IsSure.
            List<ENarrow3D> value = _narrowItem.LianHao.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow3D)a.EName).ToList();
            if (value.Count >= 1)
            {
                _nseNarrowLength++;

                bool r = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    r = false;
                    for (int ii = 0; ii < value.Count; ii++)
                    {
                        switch (value[ii])
                        {
                            // LianHaoCount returns only 0, 2, 3, 4 or 5, and only three of these
                            // values are tested here.
                            case ENarrow3D.LianHao_L0: r = LianHaoCount(_allIntLottery[i]) == 0; break;
                            case ENarrow3D.LianHao_L2: r = LianHaoCount(_allIntLottery[i]) == 2; break;
                            case ENarrow3D.LianHao_L3: r = LianHaoCount(_allIntLottery[i]) == 3; break;
                        }
                        if (r) { break; }
                    }
                    if (r == _narrowItem.LianHao.IsSure) { _narrowResultIndex[i]++; }
                }
            }

            value = _narrowItem.XinTai.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow3D)a.EName).ToList();
            if (value.Count >= 1)
            {
                _nseNarrowLength++;

                bool r = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    r = false;
                    for (int ii = 0; ii < value.Count; ii++)
                    {
                        switch (value[ii])
                        {
                            // The first case needs the maximum above both the first and last
                            // number, e.g. {2,8,5}; the second mirrors it with the minimum, e.g.
                            // {6,1,9}.
                            case ENarrow3D.XinTai_TuXin: r = _allIntLottery[i].Max() > _allIntLottery[i].First() && _allIntLottery[i].Max() > _allIntLottery[i].Last(); break;
                            case ENarrow3D.XinTai_OuXin: r = _allIntLottery[i].Min() < _allIntLottery[i].First() && _allIntLottery[i].Min() < _allIntLottery[i].Last(); break;
                            // The numbers 123 and 321 select the rising and falling checks in
                            // IsShangXiaShan.
                            case ENarrow3D.XinTai_123: r = IsShangXiaShan(_allIntLottery[i], 123); break;
                            case ENarrow3D.XinTai_321: r = IsShangXiaShan(_allIntLottery[i], 321); break;
                        }
                        if (r) { break; }
                    }
                    if (r == _narrowItem.XinTai.IsSure) { _narrowResultIndex[i]++; }
                }
            }

            // Cleared because hezhi still holds the span selections; this and the next two blocks
            // refill it with counts 0 to 3 mapped from the selected entries.
            hezhi.Clear();
            foreach (ENarrow3D d in _narrowItem.DaXiaoBi.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow3D)a.EName))
            {
                switch (d)
                {
                    case ENarrow3D.DaXiaoBi_03: hezhi.Add(0); break;
                    case ENarrow3D.DaXiaoBi_12: hezhi.Add(1); break;
                    case ENarrow3D.DaXiaoBi_21: hezhi.Add(2); break;
                    case ENarrow3D.DaXiaoBi_30: hezhi.Add(3); break;
                }
            }
            if (hezhi.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Counts numbers of 6 or more, e.g. {2,7,9} gives 2, which passes with IsSure
                    // true when the DaXiaoBi_21 entry is selected.
                    if (hezhi.Contains(_allIntLottery[i].Count(a => a >= 6)) == _narrowItem.DaXiaoBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            hezhi.Clear();
            foreach (ENarrow3D d in _narrowItem.JiOuBi.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow3D)a.EName))
            {
                switch (d)
                {
                    case ENarrow3D.JiOuBi_03: hezhi.Add(0); break;
                    case ENarrow3D.JiOuBi_12: hezhi.Add(1); break;
                    case ENarrow3D.JiOuBi_21: hezhi.Add(2); break;
                    case ENarrow3D.JiOuBi_30: hezhi.Add(3); break;
                }
            }
            if (hezhi.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Counts odd numbers, e.g. {2,7,9} gives 2.
                    if (hezhi.Contains(_allIntLottery[i].Count(a => a % 2 == 1)) == _narrowItem.JiOuBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            hezhi.Clear();
            foreach (ENarrow3D d in _narrowItem.ZhiHeBi.ValueList.Where(a => a.IsSelect).Select(a => (ENarrow3D)a.EName))
            {
                switch (d)
                {
                    case ENarrow3D.ZhiHeBi_03: hezhi.Add(0); break;
                    case ENarrow3D.ZhiHeBi_12: hezhi.Add(1); break;
                    case ENarrow3D.ZhiHeBi_21: hezhi.Add(2); break;
                    case ENarrow3D.ZhiHeBi_30: hezhi.Add(3); break;
                }
            }
            if (hezhi.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The prime count uses _cpApi.IsPrimeNumber on each number.
                    if (hezhi.Contains(_allIntLottery[i].Count(a => _cpApi.IsPrimeNumber(a))) == _narrowItem.ZhiHeBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            // Each selected enum name is stripped to its digits and compared with a text pattern
            // of the combination: '1' for a number of 6 or more, '0' otherwise, so {2,7,9} gives
            // "011".
            List<string> sum = _narrowItem.DaXiao.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (sum.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (sum.Contains(string.Concat(_allIntLottery[i].Select(a=>(a >= 6 ? '1' : '0'))).ToString()) == _narrowItem.DaXiao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            sum = _narrowItem.JiOu.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (sum.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Same pattern approach with '1' for odd, so {2,7,9} gives "011".
                    if (sum.Contains(string.Concat(_allIntLottery[i].Select(a => (a % 2 == 0 ? '0' : '1')))) == _narrowItem.JiOu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            sum = _narrowItem.ZhiHe.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (sum.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // '1' marks a number that IsPrimeNumber reports as prime.
                    if (sum.Contains(string.Concat(_allIntLottery[i].Select(a=>(_cpApi.IsPrimeNumber(a) ? '1' : '0')))) == _narrowItem.ZhiHe.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            sum = _narrowItem.LouSou.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (sum.Count >= 1)
            {
                // Names with no digits strip to empty strings. Removing them can leave the list
                // empty, and then the filter is skipped and not counted.
                sum.RemoveAll(string.IsNullOrEmpty);
            }
            if (sum.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The pattern is each number's remainder mod 3 as text, e.g. {2,7,9} gives
                    // "210".
                    if (sum.Contains(string.Concat(_allIntLottery[i].Select(a => a % 3))) == _narrowItem.LouSou.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            FuShiPiPen(_narrowItem.FuShiPiPen1);
            FuShiPiPen(_narrowItem.FuShiPiPen2);
            FuShiPiPen(_narrowItem.FuShiPiPen3);
            FuShiPiPen(_narrowItem.FuShiPiPen4);
            FuShiPiPen(_narrowItem.FuShiPiPen5);
            FuShiPiPen(_narrowItem.FuShiPiPen6);
            FuShiPiPen(_narrowItem.FuShiPiPen7);
            FuShiPiPen(_narrowItem.FuShiPiPen8);

            // ConnectNum and ResourceNum match on the string form of each combination.
            ConnectNum(_narrowItem.ConnectNum2D_All);
            ConnectNum(_narrowItem.ConnectNum2D_12);
            ConnectNum(_narrowItem.ConnectNum2D_13);
            ConnectNum(_narrowItem.ConnectNum2D_23);

            ResourceNum(_narrowItem.DaDiHaoMa1);
            ResourceNum(_narrowItem.DaDiHaoMa2);
            ResourceNum(_narrowItem.DaDiHaoMa3);
            ResourceNum(_narrowItem.DaDiHaoMa4);
            ResourceNum(_narrowItem.DaDiHaoMa5);
            ResourceNum(_narrowItem.DaDiHaoMa6);

            // Turns the two error indexes into a band of accepted pass counts; the order of A and
            // B does not matter since Max and Min are taken. E.g. 10 active conditions with
            // indexes 0 and 2 give t = {10, 8}, keeping combinations that pass 8, 9 or 10
            // conditions. With no active conditions and both indexes 0, every count is 0 and all
            // are kept.
            List<int> t = new List<int>() { zalvaVia.App.NarrowThree11X5Project.NarrowResult.ErrorIndexA, zalvaVia.App.NarrowThree11X5Project.NarrowResult.ErrorIndexB }.Select(a => _nseNarrowLength - a).ToList();
            int max = t.Max();
            int min = t.Min();

            List<string[]> nResult = new List<string[]>();
            for (int i = 0; i < _narrowResultIndex.Length; i++)
            {
                if (_narrowResultIndex[i] >= min && _narrowResultIndex[i] <= max)
                {
                    // Survivors are taken from the string list at the same index.
                    nResult.Add(_allStrLottery[i]);
                }
            }

            if (!zalvaVia.App.NarrowThree11X5Project.NarrowResult.IsSengleNum)
            {
                nResult = _cpApi.SingleToGroup(nResult);
            }

            // The length is stored after any SingleToGroup conversion, so it matches the list
            // actually stored.
            zalvaVia.App.NarrowThree11X5Project.NarrowResult.NarrowResultList = nResult;
            zalvaVia.App.NarrowThree11X5Project.NarrowResult.NarrowResultListLength = nResult.Count;
        }

        #region "号码处理"
        /// <summary>
        /// 连号过滤
        /// </summary>
        void ConnectNum(ConnectMatc value)
        {
            // The filter is skipped and not counted when NarrowValue is empty or ConnectPositions
            // is empty.
            if (value.NarrowValue.Count >= 1)
            {
                // With several position sets, each set scores 1 if the strings at its positions
                // join into one of the NarrowValue entries, and the total is checked against the
                // selected counts. E.g. combination [A,B,C] with NarrowValue holding AB and sets
                // {0,1} and {1,2} gives bCode {1,0}, sum 1.
                if (value.ConnectPositions.Count > 1)
                {
                    if (value.ValueList.Count(a => a.IsSelect) >= 1)
                    {
                        _nseNarrowLength++;

                        // Only the keys are used; Dictionary.Add throws if two NarrowValue entries
                        // concatenate to the same string.
                        Dictionary<string, int> num = new Dictionary<string, int>();
                        for (int i = 0; i < value.NarrowValue.Count; i++)
                        {
                            num.Add(string.Concat(value.NarrowValue[i]), i);
                        }

                        List<int> select = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();

                        // bCode is fully overwritten for every combination, so it needs no reset
                        // between iterations.
                        int[] bCode = new int[value.ConnectPositions.Count];
                        for (int i = 0; i < _allStrLottery.Count; i++)
                        {
                            for (int z = 0; z < value.ConnectPositions.Count; z++)
                            {
                                   string cn = string.Concat(value.ConnectPositions[z].Select(a => _allStrLottery[i][a]));
                                   bCode[z] = num.Keys.Contains(cn) ? 1 : 0;
                            }

                            if (select.Contains(bCode.Sum()) == value.IsSure)
                            {
                                _narrowResultIndex[i]++;
                            }
                        }
                    }
                }
                else if (value.ConnectPositions.Count == 1)
                {
                    // A single position set needs no count selection: the joined text is tested
                    // directly for membership, inverted when IsSure is false.
                    _nseNarrowLength++;

                    Dictionary<string, int> num = new Dictionary<string, int>();
                    for (int i = 0; i < value.NarrowValue.Count; i++)
                    {
                        num.Add(string.Concat(value.NarrowValue[i]), i);
                    }

                    int[] pos = value.ConnectPositions.First();
                    for (int i = 0; i < _allStrLottery.Count; i++)
                    {
                        string cn = (string.Concat(pos.Select(a => _allStrLottery[i][a])));
                        if (num.Keys.Contains(cn) == value.IsSure)
                        {
                            _narrowResultIndex[i]++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 大底号码处理
        /// </summary>
        void ResourceNum(ConnectMatc value)
        {
            // Each whole combination is joined into one string and looked up among the NarrowValue
            // strings, with no position sets involved.
            if (value.NarrowValue.Count >= 1)
            {
                _nseNarrowLength++;

                Dictionary<string, int> num = new Dictionary<string, int>();
                for (int i = 0; i < value.NarrowValue.Count; i++)
                {
                    num.Add(string.Concat(value.NarrowValue[i]), i);
                }

                for (int i = 0; i < _allStrLottery.Count; i++)
                {
                    if (num.Keys.Contains(string.Concat(_allStrLottery[i])) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 判断是否上山下山
        /// </summary>
        /// <param name="values"></param>
        /// <param name="type">123(上山) 321(下山)</param>
        /// <returns></returns>
        bool IsShangXiaShan(int[] values, int type)
        {
            // Only 123 and 321 are recognised; any other type returns false. 123 needs the first
            // number below the last and no step downward, e.g. {2,5,8} is true and {2,8,5} false;
            // 321 is the mirror, e.g. {8,5,2}. The first-versus-last check rules out all-equal
            // input.
            if (type == 123)
            {
                if (values.First() < values.Last())
                {
                    for (int i = 0; i < values.Length - 1; i++)
                    {
                        if (values[i] > values[i + 1]) { return false; }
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
                        if (values[i] < values[i + 1]) { return false; }
                    }
                    return true;
                }
            }
            return false;
        }

        //判断连号数
        int LianHaoCount(int[] values)
        {
            // Duplicates are dropped, then R_H collects each value that has a neighbour differing
            // by 1. Result counts R_H members with two such neighbours inside R_H and maps 0 to 2,
            // 1 to 3, 2 to 4, 3 to 5. E.g. {3,4,5}: 4 has neighbours 3 and 5, Result 1, returns 3;
            // {3,4,9}: R_H {3,4}, returns 2; {1,5,9}: R_H empty, returns 0.
            int[] R_V = values.Distinct().ToArray();
            List<int> R_H = new List<int>();
            int trr = 0;
            for (int i = 0; i < R_V.Length; i++)
            {
                for (int ii = 0; ii < R_V.Length; ii++)
                {
                    trr = R_V[i] - R_V[ii];
                    if (trr == 1 || trr == -1)
                    {
                        R_H.Add(R_V[i]);
                        break;
                    }
                }
            }

            // Fewer than two values with a neighbour means there is no consecutive pair.
            if (R_H.Count <= 1) { return 0; }

            int Result = 0, w = 0;
            for (int i = 0; i < R_H.Count; i++)
            {
                w = 0;
                for (int ii = 0; ii < R_H.Count; ii++)
                {
                    trr = R_H[i] - R_H[ii];
                    if (trr == 1 || trr == -1) { w++; }
                }
                if (w >= 2) { Result++; }
            }

            switch (Result)
            {
                case 3: return 5;
                case 2: return 4;
                case 1: return 3;
                default: return 2;
            }
        }

        // 定位
        void DinWei(NarrowItem value, int postion)
        {
            // postion selects which number of each combination is tested against the selected
            // values.
            List<int> select = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (select.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (select.Contains(_allIntLottery[i][postion]) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }

        // 单码
        void DanMa(NarrowItem value)
        {
            // With IsSure true a combination passes when at least one selected number occurs
            // anywhere in it, e.g. selection {3,7} and {2,7,9}.
            List<int> select = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (select.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (select.Count(a => _allIntLottery[i].Contains(a)) >= 1 == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }

        // 单走
        void DanZou(NumbGroupMatc_LottType value)
        {
            // key is the chosen number group and select the accepted hit counts; a combination
            // passes when the number of keys it contains is selected. E.g. keys {1,2,3} and
            // {1,3,8} give 2. Both lists must be non-empty for the filter to run.
            List<int> key = value.NumberList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            List<int> select = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (key.Count >= 1 && select.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (select.Contains(key.Count(a => _allIntLottery[i].Contains(a))))
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }

        // 复式匹配
        void FuShiPiPen(CompoundMatc_LottType value)
        {
            // Each key list tests one position, and r counts how many positions hit, from 0 to 3.
            // E.g. key1 {1}, key2 empty and key3 {8} with {1,3,8} give r = 2. An empty key list
            // never hits, so the filter runs when any key list and the select list are non-empty.
            List<int> key1 = value.NumberList1.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            List<int> key2 = value.NumberList2.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            List<int> key3 = value.NumberList3.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();

            List<int> select = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if ((key1.Count + key2.Count + key3.Count) >= 1 && select.Count >= 1)
            {
                _nseNarrowLength++;

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    int r = (key1.Contains(_allIntLottery[i][0]) ? 1 : 0) + (key2.Contains(_allIntLottery[i][1]) ? 1 : 0) + (key3.Contains(_allIntLottery[i][2]) ? 1 : 0);
                    if (select.Contains(r))
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
        }
    }
}
