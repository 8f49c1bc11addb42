/*
 * Scores every three-digit lottery combination against the filter selections held in
 * NarrowThreeK3Project, and keeps the combinations that pass enough of them. StartNarrow fetches
 * the full candidate set twice, once as int arrays and once as string arrays at matching indexes,
 * then runs each filter group in turn. A group with at least one selection adds one to
 * _nseNarrowLength, and each candidate that passes that group's test gets one added to its slot in
 * _narrowResultIndex. The private helpers update the same two counters, so they only work after
 * StartNarrow has filled the lists and the array. At the end, the two error allowances turn the
 * filter count into a window of pass counts, and the string forms inside that window are written
 * back to NarrowResult.
 */
using zenleNo;
using zenleNo.Classs;
using zenleNo.K3.Enums;
using zalvaVia;
using static zalvaVia.App;
using zalvaVia.NarrowTools.K3;
using lanleTor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace dradaVia.NarrowTools.K3
{
    /// <summary>
    /// Holds its working state in fields rather than passing it around, so each call to StartNarrow
    /// rebuilds all of it before any filter runs.
    /// </summary>
    internal class ThreeMethed
    {
        private ICpApi _cpApi;
        /// <summary>
        /// Every candidate as digits; the index into this list is the candidate's identity across
        /// all the other collections.
        /// </summary>
        private List<int[]> _allIntLottery;
        /// <summary>
        /// The same candidates as strings, expected to line up index-for-index with _allIntLottery,
        /// because the final selection reads this list at indexes scored on the int list.
        /// </summary>
        private List<string[]> _allStrLottery;

        private NarrowThree _narrowItem;
        /// <summary>
        /// Number of filter groups that had at least one selection during the current run; each
        /// active group adds exactly one.
        /// </summary>
        private int _nseNarrowLength;
        /// <summary>
        /// For each candidate, how many active filter groups it passed; its length equals
        /// _allIntLottery.Count.
        /// </summary>
        private int[] _narrowResultIndex;


        internal void StartNarrow()
        {
            _cpApi = new CpApi();


            //开始获取所有彩票号
            #region 获取所有彩票号
            List<int[]> baseStriInt = PublicExtendedFun.GetBaseNumberInt(AppCoreProject.GameTypeGroup, 3);
            // Both fetches use the same flags and the same base-number source so that the two
            // lists keep the same order and length.
            _allIntLottery = _cpApi.GetLotteryNumberList(false, true, baseStriInt);
            List<string[]> baseStriStr = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, 3);
            _allStrLottery = _cpApi.GetLotteryNumberList(false, true, baseStriStr);
            #endregion


            _narrowItem = NarrowThreeK3Project;

            _nseNarrowLength = 0;
            // A fresh array resets every candidate's pass count to zero, so results from a
            // previous run never carry over.
            _narrowResultIndex = new int[_allIntLottery.Count];

            #region 自大自小
            //自大二三为大,比如：345，264，555
            List<int> itemValue = _narrowItem.ZiDaHao.ValueList.Where(a => a.IsSelect)
                .Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (itemValue.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The largest digit is tested against the selected values, and the outcome
                    // must equal IsSure to count. IsSure true means a selected value is required,
                    // and false means it is excluded. For example, with {5} selected and IsSure
                    // true, 345 has max 5 and passes; with IsSure false it does not.
                    if (itemValue.Contains(_allIntLottery[i].Max()) == _narrowItem.ZiDaHao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            itemValue = _narrowItem.ZiXiaoHao.ValueList.Where(a => a.IsSelect)
                .Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (itemValue.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Same test as the largest-digit group, applied to the smallest digit; 264
                    // yields 2.
                    if (itemValue.Contains(_allIntLottery[i].Min()) == _narrowItem.ZiXiaoHao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            #endregion

            #region 定码

            DanMa(_narrowItem.DanMa1);
            DanMa(_narrowItem.DanMa2);
            DanMa(_narrowItem.DanMa3);

            #endregion

            #region 定走
            DanZou(_narrowItem.DanZou1);
            DanZou(_narrowItem.DanZou2);
            DanZou(_narrowItem.DanZou3);
            DanZou(_narrowItem.DanZou4);
            #endregion

            #region 和值
            itemValue = _narrowItem.HeZhi.ValueList.Where(a => a.IsSelect)
                .Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (itemValue.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Digit sum, for example 3+4+5 gives 12.
                    if (itemValue.Contains(_allIntLottery[i].Sum()) == _narrowItem.HeZhi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            #endregion

            #region 和尾
            // Only the first character of each option's description is kept, so options are
            // compared as single characters against the sum's last digit.
            List<char> numbValue = _narrowItem.HeWei.ValueList.Where(a => a.IsSelect)
               .Select(a => a.EName.ToDescription().First()).ToList();
            if (numbValue.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The last character of the sum's decimal text, for example sum 12 gives '2'
                    // and sum 5 gives '5'.
                    if (numbValue.Contains(_allIntLottery[i].Sum().ToString().Last()) == _narrowItem.HeWei.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 跨度
            itemValue = _narrowItem.KuaDu.ValueList.Where(a => a.IsSelect)
                .Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (itemValue.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The span is the largest digit minus the smallest; 264 gives 6-2=4 and 555
                    // gives 0.
                    if (itemValue.Contains(_allIntLottery[i].Max() - _allIntLottery[i].Min()) == _narrowItem.KuaDu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            #endregion

            #region 重号

            List<ENarrow3D> narrowValue = _narrowItem.ChongHao.ValueList.Where(a => a.IsSelect)
                .Select(a => (ENarrow3D)a.EName).ToList();
            if (narrowValue.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                // Becomes true as soon as any selected repeat option matches; the inner loop stops
                // at the first match, so several selections act as OR.
                var result = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    result = false;
                    for (int ii = 0; ii < narrowValue.Count; ii++)
                    {
                        switch (narrowValue[ii])
                        {
                            case ENarrow3D.ChongHao_3:
                                // All three digits are equal only when max equals min, as in 555.
                                result = _allIntLottery[i].Max() == _allIntLottery[i].Min();
                                break;
                            case ENarrow3D.ChongHao_2:
                                // Exactly two distinct values means one pair, as in 556.
                                result = _allIntLottery[i].Distinct().Count() == 2;
                                break;
                            case ENarrow3D.ChongHao_0:
                                // Three distinct values means no repeats, as in 345.
                                result = _allIntLottery[i].Distinct().Count() == 3;
                                break;
                        }
                        if (result)
                            break;
                    }
                    if (result == _narrowItem.ChongHao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            #endregion

            #region 连号
            narrowValue = _narrowItem.LianHao.ValueList.Where(a => a.IsSelect)
                .Select(a => (ENarrow3D)a.EName).ToList();
            if (narrowValue.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                var result = false;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    result = false;
                    for (int ii = 0; ii < narrowValue.Count; ii++)
                    {
                        switch (narrowValue[ii])
                        {
                            case ENarrow3D.LianHao_L0:
                                // LianHaoCount returns 0, 2, 3, 4 or 5, so only the codes 0, 2 and
                                // 3 are compared here. For example, 264 gives 0 and 345 gives 3.
                                result = LianHaoCount(_allIntLottery[i]) == 0;
                                break;
                            case ENarrow3D.LianHao_L2:
                                result = LianHaoCount(_allIntLottery[i]) == 2;
                                break;
                            case ENarrow3D.LianHao_L3:
                                result = LianHaoCount(_allIntLottery[i]) == 3;
                                break;
                        }
                        if (result)
                            break;
                    }
                    if (result == _narrowItem.LianHao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            #endregion

            #region 和值大小
            // itemValue is reused and this group appends with Add instead of reassigning, so the
            // previous group's values must be cleared first.
            itemValue.Clear();
            narrowValue = _narrowItem.HeZhiDaXiao.ValueList.Where(a => a.IsSelect)
                .Select(a => (ENarrow3D)a.EName).ToList();
            foreach (var item in narrowValue)
            {
                switch (item)
                {
                    case ENarrow3D.HeZhiDaXiao_1:
                        itemValue.Add(1);
                        break;
                    case ENarrow3D.HeZhiDaXiao_0:
                        itemValue.Add(0);
                        break;
                    default:
                        break;
                }
            }
            if (itemValue.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    int n;
                    // Sums below 11 are classed 0 and the rest 1; a sum of 10 gives 0 and a sum of
                    // 11 gives 1.
                    if (_allIntLottery[i].Sum() < 11)
                        n = 0;
                    else
                        n = 1;
                    if (itemValue.Contains(n) == _narrowItem.HeZhiDaXiao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            #endregion

            #region 和值奇偶
            itemValue.Clear();
            narrowValue = _narrowItem.HeZhiJiOu.ValueList.Where(a => a.IsSelect)
                .Select(a => (ENarrow3D)a.EName).ToList();
            foreach (var item in narrowValue)
            {
                switch (item)
                {
                    case ENarrow3D.HeZhiJiOu_1:
                        itemValue.Add(1);
                        break;
                    case ENarrow3D.HeZhiJiOu_0:
                        itemValue.Add(0);
                        break;
                    default:
                        break;
                }
            }
            if (itemValue.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Parity of the digit sum, 1 for odd and 0 for even; 345 sums to 12 and gives
                    // 0.
                    int n = _allIntLottery[i].Sum() % 2;
                    if (itemValue.Contains(n) == _narrowItem.HeZhiJiOu.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }
            #endregion

            #region 大小比
            itemValue.Clear();
            narrowValue = _narrowItem.DaXiaoBi.ValueList.Where(a => a.IsSelect)
                .Select(a => (ENarrow3D)a.EName).ToList();
            foreach (var item in narrowValue)
            {
                switch (item)
                {
                    // Each ratio option maps to the number of digits on the first side of the
                    // ratio, for example the 2:1 option maps to 2.
                    case ENarrow3D.DaXiaoBi_03:
                        itemValue.Add(0);
                        break;
                    case ENarrow3D.DaXiaoBi_12:
                        itemValue.Add(1);
                        break;
                    case ENarrow3D.DaXiaoBi_21:
                        itemValue.Add(2);
                        break;
                    case ENarrow3D.DaXiaoBi_30:
                        itemValue.Add(3);
                        break;
                    default:
                        break;
                }
            }
            if (itemValue.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Digits of 4 or more are counted as large; 345 has two such digits, so it
                    // matches the option mapped to 2.
                    if (itemValue.Contains(_allIntLottery[i].Count(a => a >= 4)) == _narrowItem.DaXiaoBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            #endregion

            #region 奇偶比
            itemValue.Clear();
            narrowValue = _narrowItem.JiOuBi.ValueList.Where(a => a.IsSelect)
                .Select(a => (ENarrow3D)a.EName).ToList();
            foreach (var item in narrowValue)
            {
                switch (item)
                {
                    case ENarrow3D.JiOuBi_03:
                        itemValue.Add(0);
                        break;
                    case ENarrow3D.JiOuBi_12:
                        itemValue.Add(1);
                        break;
                    case ENarrow3D.JiOuBi_21:
                        itemValue.Add(2);
                        break;
                    case ENarrow3D.JiOuBi_30:
                        itemValue.Add(3);
                        break;
                    default:
                        break;
                }
            }
            if (itemValue.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Counts odd digits; 345 has 3 and 5, giving 2.
                    if (itemValue.Contains(_allIntLottery[i].Count(a => a % 2 == 1)) == _narrowItem.JiOuBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            #endregion

            #region 质合比
            itemValue.Clear();
            narrowValue = _narrowItem.ZhiHeBi.ValueList.Where(a => a.IsSelect)
                .Select(a => (ENarrow3D)a.EName).ToList();
            foreach (var item in narrowValue)
            {
                switch (item)
                {
                    case ENarrow3D.ZhiHeBi_03:
                        itemValue.Add(0);
                        break;
                    case ENarrow3D.ZhiHeBi_12:
                        itemValue.Add(1);
                        break;
                    case ENarrow3D.ZhiHeBi_21:
                        itemValue.Add(2);
                        break;
                    case ENarrow3D.ZhiHeBi_30:
                        itemValue.Add(3);
                        break;
                    default:
                        break;
                }
            }
            if (itemValue.Count >= 1)
            {
                //有筛选
                int[] zhiShous = new int[5] { 2, 3, 5, 7, 1 };
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (itemValue.Contains(_allIntLottery[i].Count(a => zhiShous.Contains(a))) == _narrowItem.ZhiHeBi.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            #endregion

            #region 杀号定胆

            // Only the digits of the option name are kept so it can be compared with the key
            // built below.
            List<string> strList = _narrowItem.LouSou.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (strList.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Each digit is reduced mod 3 and sorted, so digit order does not matter. For
                    // example, 345 gives 0,1,2 and 264 gives 2,0,1, which sorts to the same key
                    // "012"; 555 gives "222".
                    List<int> value = _allIntLottery[i].Select(a => a % 3).ToList();
                    value.Sort();
                    // The sorted residues are joined into a key such as "012" and looked up among
                    // the digit strings taken from the selected option names.
                    if (strList.Contains(string.Concat(value)) == _narrowItem.LouSou.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            #region 2不同号
            //2不同号
            strList = _narrowItem.ErBuTongHao.ValueList.Where(a => a.IsSelect).Select(a => a.EName.ToDescription()).ToList();
            if (strList.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // The three position pairs are joined in position order: first with second,
                    // first with third, and second with third. For 264 this gives "26", "24" and
                    // "64", so a selection of "62" would not match it.
                    List<string> lot = new List<string>
                    {
                        _allIntLottery[i][0] + "" + _allIntLottery[i][1]
                        ,_allIntLottery[i][0] + "" +_allIntLottery[i][2]
                        ,_allIntLottery[i][1]  + "" +_allIntLottery[i][2]
                    };
                    // Passes when at least one of the three pairs is among the selected
                    // descriptions, compared against IsSure.
                    if (lot.Count(a => strList.Contains(a)) >= 1 == _narrowItem.ErBuTongHao.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

            #endregion

            #endregion

            #region 大底号码
            // Each of the six number lists is its own filter group, and each one that is not empty
            // adds one to _nseNarrowLength.
            ConnectNum(_narrowItem.DaDiHaoMa1);
            ConnectNum(_narrowItem.DaDiHaoMa2);
            ConnectNum(_narrowItem.DaDiHaoMa3);
            ConnectNum(_narrowItem.DaDiHaoMa4);
            ConnectNum(_narrowItem.DaDiHaoMa5);
            ConnectNum(_narrowItem.DaDiHaoMa6);
            #endregion

            #region  选取符合结果
            // Each allowance is subtracted from the active filter count to give a bound on how
            // many filters a candidate must pass, and the smaller and larger results form the
            // window. For example, with 10 active filters and allowances 0 and 2, candidates
            // passing 8 to 10 filters are kept. With no active filters and both allowances 0, the
            // window is 0 to 0 and every candidate is kept.
            List<int> error = new List<int>()
            {
                 NarrowThreeK3Project.NarrowResult.ErrorIndexA
                ,NarrowThreeK3Project.NarrowResult.ErrorIndexB
            }.Select(a => _nseNarrowLength - a).ToList();
            int max = error.Max();
            int min = error.Min();

            List<string[]> nList = new List<string[]>();
            for (int i = 0; i < _narrowResultIndex.Length; i++)
            {
                if (_narrowResultIndex[i] >= min && _narrowResultIndex[i] <= max)
                {
                    // The string form at the same index is collected, which depends on the two
                    // candidate lists being aligned.
                    nList.Add(_allStrLottery[i]);
                }
            }

            if (!NarrowThreeK3Project.NarrowResult.IsSengleNum)
            {
                // When single-number output is off, the kept candidates are converted by
                // SingleToGroup, and the length stored below is taken after that conversion.
                nList = _cpApi.SingleToGroup(nList);
            }
            NarrowThreeK3Project.NarrowResult.NarrowResultList = nList;
            NarrowThreeK3Project.NarrowResult.NarrowResultListLength = nList.Count;
            #endregion
        }

        #region 通用

        /// <summary>
        /// 大底号码
        /// </summary>
        /// <param name="value"></param>
        private void ConnectNum(ConnectMatc value)
        {
            // An empty list skips the group entirely, so it neither counts as active nor changes
            // any candidate's score.
            if (value.NarrowValue.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                // The dictionary is only used as a set of text keys, and the index values are
                // never read. Add throws if NarrowValue yields the same text twice.
                Dictionary<string, int> keyValuePairs = new Dictionary<string, int>();
                for (int i = 0; i < value.NarrowValue.Count; i++)
                {
                    keyValuePairs.Add(value.NarrowValue[i] + "", i);
                }

                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // A candidate's digits are joined without separators, so {1,2,3} must appear
                    // as the key "123" to match.
                    if (keyValuePairs.Keys.Contains(string.Concat(_allIntLottery[i])) == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }

            }
        }

        /// <summary>
        /// 计算有几个连号
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private int LianHaoCount(int[] values)
        {
            // Repeated digits are removed first, so 556 is examined as {5,6}.
            int[] items = values.Distinct().ToArray();
            List<int> lianHao = new List<int>();
            int index = 0;
            //计算出所有有连号的数值
            for (int i = 0; i < items.Length; i++)
            {
                for (int ii = 0; ii < items.Length; ii++)
                {
                    index = items[i] - items[ii];
                    // Two digits count as neighbours when they differ by 1 or by 9.
                    if (index == 1 || index == 9 || index == -1 || index == -9)
                    {
                        // Each digit is added at most once, because the inner loop stops at its
                        // first neighbour.
                        lianHao.Add(items[i]);
                        break;
                    }
                }
            }

            // Fewer than two digits with a neighbour means there is no run at all, which returns
            // 0; 264 ends here.
            if (lianHao.Count <= 1)
                return 0;

            //计算数量
            int count = 0;
            int num = 0;
            for (int i = 0; i < lianHao.Count; i++)
            {
                num = 0;
                for (int ii = 0; ii < lianHao.Count; ii++)
                {
                    index = lianHao[i] - lianHao[ii];
                    if (index == 1 || index == 9 || index == -1 || index == -9)
                    {
                        num++;
                    }
                }
                // A digit with two neighbours among the linked digits sits in the middle of a run.
                // For 345, only 4 has both 3 and 5, so count is 1.
                if (num >= 2)
                {
                    count++;
                }
            }
            // The middle-digit count is mapped to the result: 0 gives 2 (a linked pair such as
            // 556), 1 gives 3 (a run such as 345), 2 gives 4 and 3 gives 5.
            switch (count)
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
        /// 定码
        /// </summary>
        /// <param name="value"></param>
        private void DanMa(NarrowItem value)
        {
            List<int> valueItem = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();
            if (valueItem.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Passes when the candidate contains at least one selected digit, compared
                    // against IsSure. For example, with {1,6} selected, 264 passes because it
                    // contains 6.
                    if (valueItem.Count(a => _allIntLottery[i].Contains(a)) >= 1 == value.IsSure)
                    {
                        _narrowResultIndex[i]++;
                    }
                }
            }

        }

        /// <summary>
        /// 定走
        /// </summary>
        private void DanZou(NumbGroupMatc_NumbType value)
        {
            // An empty or null number text returns before anything is counted, so the group is not
            // marked active.
            if (string.IsNullOrEmpty(value.Numbers))
                return;
            // Only decimal digit characters are kept and duplicates are removed, so text such as
            // "1,2,2" gives {1,2}.
            List<int> numberList = value.Numbers.Where(a => "0123456789".Contains(a)).Select(a => int.Parse(a + "")).Distinct().ToList();
            List<int> valueItem = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(a.EName.ToDescription())).ToList();

            if (numberList.Count >= 1 && valueItem.Count >= 1)
            {
                //有筛选
                _nseNarrowLength += 1;
                // Here a candidate passes only when its count is one of the selected values;
                // IsSure is not consulted in this method.
                if (value.IsRepeat)
                {
                    //重复
                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        // Counts positions of the candidate whose digit is in the list, so repeats
                        // count separately. For example, with the list {1,2}, 112 gives 3.
                        if (valueItem.Contains(_allIntLottery[i].Count(a => numberList.Contains(a))))
                        {
                            _narrowResultIndex[i]++;
                        }
                    }
                }
                else
                {
                    //不重复
                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        // Counts how many distinct listed numbers appear anywhere in the
                        // candidate. For example, with the list {1,2}, 112 gives 2.
                        if (valueItem.Contains(numberList.Count(a => _allIntLottery[i].Contains(a))))
                        {
                            _narrowResultIndex[i]++;
                        }
                    }
                }
            }
        }

        #endregion

    }
}
