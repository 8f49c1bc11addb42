/*
 * Filters every two-number combination through a chain of user-selected conditions and keeps those
 * that pass a chosen range of them. StartNarrow builds an int list and a string list of all
 * combinations, then runs each active condition in turn. Each active condition adds one to
 * _nseNarrowLength and, for each combination whose match result equals the condition's IsSure
 * flag, adds one to that combination's counter in _narrowResultIndex. DinWei, DanMa, DanZou and
 * ResourceNum follow the same pattern on those shared fields, so they only work after StartNarrow
 * has created the lists and the counter array. At the end, the two error indexes from the result
 * settings are turned into a hit range, and the string combinations inside it are stored back on
 * the result object, optionally passed through SingleToGroup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using lanleTor;
using static zalvaVia.App;
using zenleNo.KL10.Enums;
using zalvaVia;
using zenleNo.Classs;

namespace dradaVia.NarrowTools.KL10
{
    /// <summary>
    /// 任选二
    /// </summary>
    class TwoMethed
    {
        private ICpApi _cpApi;
        /// <summary>
        /// Read by index alongside _allStrLottery and _narrowResultIndex; the final selection takes
        /// the string entry at the same index as each counter, so all three lists must stay in the
        /// same order.
        /// </summary>
        private List<int[]> _allIntLottery;
        private List<string[]> _allStrLottery;
        private zalvaVia.NarrowTools.KL10.NarrowTwo _narrowItem;

        /// <summary>
        /// Counts how many conditions were active, meaning they had at least one selected option,
        /// so no counter can exceed it.
        /// </summary>
        private int _nseNarrowLength;
        /// <summary>
        /// Holds one counter per combination, counting the active conditions whose outcome matched
        /// IsSure.
        /// </summary>
        private int[] _narrowResultIndex;

        internal void StartNarrow()
        {
            _cpApi = new CpApi();
            var baseNumListA = PublicExtendedFun.GetBaseNumberInt(AppCoreProject.GameTypeGroup, 2);
            _allIntLottery = _cpApi.GetLotteryNumberList(true, false, baseNumListA);

            var baseNumListB = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, 2);
            _allStrLottery = _cpApi.GetLotteryNumberList(true, false, baseNumListB);

            // Every condition below reads this settings object, the same static that later
            // receives NarrowResult.
            _narrowItem = NarrowTwoKL10Project;
            // Both the counter array and the condition count are rebuilt here, so a repeated call
            // starts from zero.
            _nseNarrowLength = 0;
            _narrowResultIndex = new int[_allIntLottery.Count];

            //定位 新旧
            DinWei(_narrowItem.DinWei1, 0);
            // Position 1 is the second number of each combination.
            DinWei(_narrowItem.DinWei2, 1);

            //胆码 新旧
            DanMa(_narrowItem.DanMa1);
            DanMa(_narrowItem.DanMa2);

            //胆组
            DanZou(_narrowItem.DanZou1);
            DanZou(_narrowItem.DanZou2);

            //选号--
            //和值
            var heziList = _narrowItem.HeZhi.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            // Selected sums come from each option's description parsed as an int; with IsSure
            // false, a combination scores when its sum is not in the list.
            if (heziList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (heziList.Contains(_allIntLottery[i].Sum()) == _narrowItem.HeZhi.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }

            //合尾
            var heweiList = _narrowItem.HeWei.ValueList.Where(a => a.IsSelect).Select(a => a.EName.ToDescription().First()).ToList();
            if (heweiList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Compares the last digit of the sum's text with the first character of each
                    // option's description, e.g. 5+18=23 gives '3'.
                    if (heweiList.Contains(_allIntLottery[i].Sum().ToString().Last()) == _narrowItem.HeWei.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }

            //跨度
            var kuaduList = _narrowItem.KuaDu.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (kuaduList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The span is max minus min, so {4,11} gives 7.
                    if (kuaduList.Contains(_allIntLottery[i].Max() - _allIntLottery[i].Min()) == _narrowItem.KuaDu.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }

            //连号
            var lianhaoList = _narrowItem.LianHao.ValueList.Where(a => a.IsSelect).Select(a => a.EName).ToList();
            if (lianhaoList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Starts false for each combination; the inner loop stops at the first
                    // selected option that matches.
                    var isExit = false;
                    for (int j = 0; j < lianhaoList.Count; j++)
                    {
                        switch ((ENarrow2D)lianhaoList[j])
                        {
                            case ENarrow2D.LianHao_L0:
                                // LianHaoCount counts adjacent pairs among distinct sorted values.
                                // With two numbers it can only be 0 or 1, so LianHao_L0 and
                                // LianHao_L2 cover every case.
                                isExit = LianHaoCount(_allIntLottery[i]) == 0;
                                break;
                            case ENarrow2D.LianHao_L2:
                                isExit = LianHaoCount(_allIntLottery[i]) == 1;
                                break;
                        }
                        if (isExit)
                            break;
                    }
                    if (isExit == _narrowItem.LianHao.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }

            //形态
            var xintaiList = _narrowItem.XinTai.ValueList.Where(a => a.IsSelect).Select(a => a.EName).ToList();
            if (xintaiList.Count >= 1)
            {
                _nseNarrowLength++;
                var isExit = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    isExit = false;
                    for (int j = 0; j < xintaiList.Count; j++)
                    {
                        switch ((ENarrow2D)xintaiList[j])
                        {
                            case ENarrow2D.XinTai_123:
                                // The type codes 123 and 321 select rising and falling order
                                // respectively, checked by IsShangXiaShan.
                                isExit = IsShangXiaShan(_allIntLottery[i], 123);
                                break;
                            case ENarrow2D.XinTai_321:
                                isExit = IsShangXiaShan(_allIntLottery[i], 321);
                                break;
                        }
                        if (isExit)
                            break;
                    }
                    if (isExit == _narrowItem.XinTai.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }


            //大小
            var daxiaolist = _narrowItem.DaXiao.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), @"[^0-9]", "")).ToList();
            if (daxiaolist.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Builds a pattern in position order where a number of 11 or more becomes '1'
                    // and a smaller one '0', e.g. {12,5} gives "10". It is compared with the
                    // digits left after stripping non-digits from each option's enum name.
                    if (daxiaolist.Contains(string.Concat(((int[])_allIntLottery[i]).Select(c => c >= 11 ? '1' : '0'))) == _narrowItem.DaXiao.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }

            //机偶
            var jiouList = _narrowItem.JiOu.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), @"[^0-9]", "")).ToList();
            if (jiouList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Odd numbers become '1' and even ones '0', so {7,10} gives "10".
                    if (jiouList.Contains(string.Concat(((int[])_allIntLottery[i]).Select(c => c % 2 == 0 ? '0' : '1'))) == _narrowItem.JiOu.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }

            //质合
            var zhiheList = _narrowItem.ZhiHe.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), @"[^0-9]", "")).ToList();
            if (zhiheList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // A number becomes '1' when IsPrimeNumber reports it prime, otherwise '0'.
                    if (zhiheList.Contains(string.Concat(((int[])_allIntLottery[i]).Select(a => _cpApi.IsPrimeNumber(a) ? '1' : '0'))) == _narrowItem.ZhiHe.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }

            //路俊奇偶
            var loujunList = _narrowItem.LouSou.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), @"[^0-9]", "")).ToList();
            // Options whose enum names hold no digits give empty strings; dropping them keeps such
            // options from switching the condition on.
            loujunList.RemoveAll(a => string.IsNullOrEmpty(a));
            if (loujunList.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Each number's remainder by 3 is joined as text, so {4,9} gives "10".
                    if (loujunList.Contains(string.Concat(((int[])_allIntLottery[i]).Select(a => a % 3))) == _narrowItem.LouSou.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }

            //中发白
            var zhiFaBaiList = _narrowItem.ZhongFaBai.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), @"[^0-9]", "")).ToList();
            zhiFaBaiList.RemoveAll(a => string.IsNullOrEmpty(a));
            if (zhiFaBaiList.Count >= 1)
            {
                _nseNarrowLength++;
                List<char> builder = new List<char>();
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    builder.Clear();
                    for (int j = 0; j < _allIntLottery[i].Length; j++)
                    {
                        // Numbers 1–7 become '0', 8–14 become '1' and 15–20 become '2', so {3,15}
                        // gives "02".
                        if (_allIntLottery[i][j] <= 7)
                            builder.Add('0');
                        else if (_allIntLottery[i][j] <= 14)
                            builder.Add('1');
                        else if (_allIntLottery[i][j] <= 20)
                            builder.Add('2');
                    }
                    if (zhiFaBaiList.Contains(string.Concat(builder.ToArray())) == _narrowItem.ZhongFaBai.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }

            //大底---号码与位置信息相符
            ResourceNum(_narrowItem.DaDiHaoMa1);
            // Each of the six large-base lists is its own condition, adding to the count only when
            // it holds entries.
            ResourceNum(_narrowItem.DaDiHaoMa2);
            ResourceNum(_narrowItem.DaDiHaoMa3);
            ResourceNum(_narrowItem.DaDiHaoMa4);
            ResourceNum(_narrowItem.DaDiHaoMa5);
            ResourceNum(_narrowItem.DaDiHaoMa6);

            //最终结算结果
            List<int> dd = (new List<int> { NarrowTwoKL10Project.NarrowResult.ErrorIndexA, NarrowTwoKL10Project.NarrowResult.ErrorIndexB }).Select(a => _nseNarrowLength - a).ToList();

            // Taking the max and the min makes the order of the two error indexes irrelevant.
            int zh = dd.Max();
            int raiord = dd.Min();

            List<string[]> finalResult = new List<string[]>();
            for (int i = 0; i < _narrowResultIndex.Length; i++)
            {
                // The bounds are inclusive, so in the example above combinations with 3, 4 or 5
                // hits are kept. With no active conditions and zero error indexes, the range is
                // 0..0 and every combination passes.
                if (_narrowResultIndex[i] >= raiord && _narrowResultIndex[i] <= zh)
                {
                    finalResult.Add(_allStrLottery[i]);
                }
            }

            // In group mode the single-order results are converted by SingleToGroup before they
            // are stored.
            if (!NarrowTwoKL10Project.NarrowResult.IsSengleNum)
                finalResult = _cpApi.SingleToGroup(finalResult);

            NarrowTwoKL10Project.NarrowResult.NarrowResultList = finalResult;
            NarrowTwoKL10Project.NarrowResult.NarrowResultListLength = finalResult.Count;
        }

        /// <summary>
        /// 位置与数字匹配
        /// </summary>
        private void ResourceNum(ConnectMatc value)
        {
            // Only lists with at least one stored sequence count as a condition.
            if (value.NarrowValue.Count >= 1)
            {
                _nseNarrowLength++;
                var boolValue = new Dictionary<string, int>();
                for (int i = 0; i < value.NarrowValue.Count; i++)
                {
                    // Each stored sequence is joined into one string key, so identical sequences
                    // collapse into one key.
                    boolValue[string.Concat(value.NarrowValue[i])] = i;
                }

                for (int i = 0; i < _allStrLottery.Count; i++)
                {
                    // Matches when the combination's string parts, joined in position order, equal
                    // a key; the same numbers in another order do not match.
                    if (boolValue.Keys.Contains(string.Concat(_allStrLottery[i])) == value.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
        }

        /// <summary>
        /// 上下山
        /// </summary>
        /// <param name="values"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool IsShangXiaShan(int[] values, int type)
        {

            // Type 123 needs first < last and no neighbour falling; 321 needs first > last and no
            // neighbour rising. Equal first and last fail both types, so {5,5} returns false
            // either way.
            if (type == 123 && values.First() < values.Last())
            {
                for (int i = 0; i < values.Length - 1; i++)
                {
                    if (values[i] > values[i + 1])
                        return false;
                }
                return true;
            }
            else if (type == 321 && values.First() > values.Last())
            {
                for (int i = 0; i < values.Length - 1; i++)
                {
                    if (values[i] < values[i + 1])
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 连号
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private int LianHaoCount(int[] values)
        {
            // Duplicates are removed and the values sorted so that consecutive numbers sit next to
            // each other, e.g. {9,8} becomes {8,9}.
            List<int> sourceList = values.Distinct().ToList();
            sourceList.Sort();

            int count = 0;
            for (int i = 0; i < sourceList.Count - 1; i++)
            {
                for (int j = i + 1; j < sourceList.Count; j++)
                {
                    // Counts pairs whose values differ by exactly one, so {8,9} gives 1.
                    if (sourceList[i] - sourceList[j] == -1)
                        count++;
                }
            }
            return count;
        }

        private void DinWei(NarrowItem value, int postion)
        {
            // The selected numbers are parsed from the option descriptions and compared only with
            // the number at the given position.
            var dingweilist = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (dingweilist.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (dingweilist.Contains(_allIntLottery[i][postion]) == value.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
        }

        private void DanMa(NarrowItem value)
        {
            var danma = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (danma.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Matches when the combination contains at least one selected number.
                    if ((danma.Count(a => _allIntLottery[i].Contains(a)) >= 1) == value.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
        }
        private void DanZou(NumbGroupMatc_LottType value)
        {
            // NumberList supplies the chosen numbers, and ValueList supplies the allowed counts of
            // how many of them may appear.
            var danzouMaNums = value.NumberList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            var danzouAllNums = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            // Both lists need a selection before the condition counts as active.
            if (danzouMaNums.Count >= 1 && danzouAllNums.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Counts how many chosen numbers appear in the combination and checks that
                    // count against the allowed counts. For example, with chosen {3,7} and allowed
                    // {1}, the combination {3,12} contains one and scores.
                    if (danzouAllNums.Contains(danzouMaNums.Count(a => _allIntLottery[i].Contains(a))))
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
        }
    }
}
