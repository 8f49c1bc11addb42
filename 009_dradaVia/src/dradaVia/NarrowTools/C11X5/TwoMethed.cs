/*
 * Runs a set of user-chosen filters over every two-number combination and stores the ones that
 * pass in the shared NarrowTwo11X5Project result. StartNarrow loads the combinations twice, as int
 * arrays for the checks and as string arrays for output. The two lists are read with the same
 * index. Each filter whose options are set adds one to _nseNarrowLength, and adds one to
 * _narrowResultIndex[i] for every combination i that passes it. The helper methods follow the same
 * rule and must run after that array is created. Finally the per-combination counts are compared
 * with a tolerance band taken from the project's ErrorIndexA and ErrorIndexB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using zalvaVia.NarrowTools.C11X5;
using lanleTor;
using zenleNo.Classs;

namespace dradaVia.NarrowTools.C11X5
{
    /// <summary>
    /// 2D分析
    /// </summary>
    internal class TwoMethed
    {
        /// <summary>
        /// 接口加载器
        /// </summary>
        private lanleTor.ICpApi _cpApi;
        /// <summary>
        /// 开奖数全部数据,以Int格式
        /// </summary>
        private List<int[]> _allIntLottery;
        /// <summary>
        /// 开奖数全部数据,以String格式
        /// </summary>
        private List<string[]> _allStrLottery;
        /// <summary>
        /// 筛选器值
        /// </summary>
        private NarrowTwo _narrowItem;

        /// <summary>
        /// 筛选过程中，起作用的条件总数
        /// </summary>
        private int _nseNarrowLength;

        /// <summary>
        /// 筛选中的序号累计
        /// </summary>
        private int[] _narrowResultIndex;

        /// <summary>
        /// 开始筛选
        /// </summary>
        internal void StartNarrow()
        {
            //初始化
            _cpApi = new lanleTor.CpApi();

            //转换数据
            //int类型
            List<int[]> InsertInt = PublicExtendedFun.GetBaseNumberInt(zalvaVia.App.AppCoreProject.GameTypeGroup, 2);
            // The code reads _allIntLottery[ii] and _allStrLottery[ii] as the same combination, so
            // both lists must come back in the same order and with the same length.
            _allIntLottery = _cpApi.GetLotteryNumberList(true, false, InsertInt);

            //string类型
            List<string[]> InsertStr = PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, 2);
            _allStrLottery = _cpApi.GetLotteryNumberList(true, false, InsertStr);

            //初始化
            _narrowItem = zalvaVia.App.NarrowTwo11X5Project;
            // The fields are reset on every call, so running StartNarrow again on the same
            // instance does not carry over counts from the last run.
            _nseNarrowLength = 0;
            //结果数组最终置0
            _narrowResultIndex = new int[_allIntLottery.Count];


            #region 定位
            // Index 0 checks the first number of each combination and index 1 checks the second.
            DinWei(_narrowItem.DinWei1, 0);
            DinWei(_narrowItem.DinWei2, 1);
            #endregion


            #region 胆码胆走

            DanMa(_narrowItem.DanMa1);
            DanMa(_narrowItem.DanMa2);

            // Each group counts only when both its number list and its hit-count list have
            // selections.
            DanZou(_narrowItem.DanZou1);
            DanZou(_narrowItem.DanZou2);
            #endregion


            #region 和值
             
            // Option values are parsed as integers from each selected option's description text.
            List<int> heZhi = _narrowItem.HeZhi.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (heZhi.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int ii = 0; ii < _allIntLottery.Count; ii++)
                {
                    // When IsSure is true, a combination scores if its sum is in the selected
                    // list, and when false, if it is not. For example, [3,8] has sum 11.
                    if (heZhi.Contains(_allIntLottery[ii].Sum ()) == _narrowItem.HeZhi.IsSure)  _narrowResultIndex[ii]++;
                }
            }
             
            #endregion


            #region 和尾
             
            // Only the first character of each description is kept, so a tail is matched as a
            // single digit character.
            List<char> heWei = _narrowItem.HeWei.ValueList.Where(a => a.IsSelect).Select(a => PublicExtendedFun.ToDescription(a.EName).First()).ToList();
            if (heWei.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int ii = 0; ii < _allIntLottery.Count; ii++)
                { 
                    // The tail is the last decimal digit of the sum, so [5,9] (sum 14) gives '4'.
                    if(heWei.Contains(_allIntLottery[ii].Sum().ToString().Last())==_narrowItem.HeWei.IsSure)  _narrowResultIndex[ii]++;
                }
            }
            #endregion
             
             
            #region 跨度
            List<int> kuaDu = _narrowItem.KuaDu.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (kuaDu.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int ii = 0; ii < _allIntLottery.Count; ii++)
                {
                    // The span is max minus min, so [3,8] gives 5, and a pair of equal numbers
                    // gives 0.
                    if (kuaDu.Contains(_allIntLottery[ii].Max()-_allIntLottery[ii].Min()) == _narrowItem.KuaDu.IsSure)  _narrowResultIndex[ii]++;
                }
            }

            #endregion


            #region 连号

            List<zenleNo.C11X5.Enums.ENarrow2D> lianHao;

            // The option's EName is cast straight to the enum, so the selected values must be
            // members of ENarrow2D.
            lianHao = _narrowItem.LianHao.ValueList.Where(a => a.IsSelect).Select(a => (zenleNo.C11X5.Enums.ENarrow2D)a.EName).ToList();
            if (lianHao.Count >= 1)
            {
                _nseNarrowLength += 1;
                // IsOk ends true if any selected option matches. Options other than L0 and L2 fall
                // to default and never match.
                bool IsOk = false;
                for (int ii = 0; ii < _allIntLottery.Count; ii++)
                {
                    IsOk = false;
                    for (int i = 0; i < lianHao.Count; i++)
                    {
                        switch (lianHao[i])
                        {
                            #region 不连号
                            case zenleNo.C11X5.Enums.ENarrow2D.LianHao_L0:

                                // A count of 0 means no two distinct numbers differ by 1, as in
                                // [3,5] or a repeated number.
                                IsOk = LianHaoCount(_allIntLottery[ii]) == 0;
                                break;
                            #endregion


                            #region 双连号
                            case zenleNo.C11X5.Enums.ENarrow2D.LianHao_L2:

                                // LianHaoCount returns 2 for a single run of two adjacent numbers,
                                // such as [3,4].
                                IsOk = LianHaoCount(_allIntLottery[ii]) == 2;
                                break;
                            #endregion

                            default:
                                break;
                        }
                        // Stops at the first option that matches, so later options cannot reset
                        // IsOk to false.
                        if (IsOk) break;
                    }

                    // With IsSure false, this scores the combinations that match none of the
                    // selected options.
                    if (IsOk == _narrowItem.LianHao.IsSure)  _narrowResultIndex[ii]++;

                }
            }
            #endregion


            #region 新胎
            
            // The lianHao list is reused here for the shape options.
            lianHao = _narrowItem.XinTai.ValueList.Where(a => a.IsSelect).Select(a => (zenleNo.C11X5.Enums.ENarrow2D)a.EName).ToList();
            if (lianHao.Count >= 1)
            {
                _nseNarrowLength += 1;
                bool IsOk = false;
                for (int ii = 0; ii < _allIntLottery.Count; ii++)
                {
                    IsOk = false;
                    for (int i = 0; i < lianHao.Count; i++)
                    {
                        switch (lianHao[i])
                        {
                            #region 上山
                            case zenleNo.C11X5.Enums.ENarrow2D.XinTai_123:

                                // 123 asks for a rise from the first number to the last, so [2,7]
                                // passes and [7,7] does not.
                                IsOk = IsShangXiaShan(_allIntLottery[ii], 123);
                                break;
                            #endregion


                            #region 下山
                            case zenleNo.C11X5.Enums.ENarrow2D.XinTai_321:

                                // 321 asks for a fall, so [9,4] passes.
                                IsOk = IsShangXiaShan(_allIntLottery[ii], 321);
                                break;
                            #endregion

                            default:
                                break;
                        }
                        if (IsOk) break;
                    }

                    if (IsOk == _narrowItem.XinTai.IsSure)  _narrowResultIndex[ii]++;

                }
            }
            #endregion


            #region 大小
            // Option names are stripped to their digits, and those digit strings are compared
            // with the pattern string built from the combination.
            List<string> daXiao = _narrowItem.DaXiao.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            // Names with no digits become empty strings here and stay in the list. They can never
            // equal a two-character pattern, but they still switch the filter on.
            if (daXiao.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int ii = 0; ii < _allIntLottery.Count; ii++)
                {
                    // 6 and above map to '1' and lower numbers to '0', so [3,8] becomes "01".
                    if (daXiao.Contains(string.Join("",(from st in _allIntLottery[ii]select (st >= 6 ? '1' : '0')).ToList())) == _narrowItem.DaXiao.IsSure)  _narrowResultIndex[ii]++;
                }
            }
            #endregion


            #region 奇偶

            daXiao = _narrowItem.JiOu.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (daXiao.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int ii = 0; ii < _allIntLottery.Count; ii++)
                {

                    // Odd numbers map to '1' and even to '0', so [4,7] becomes "01".
                    if (daXiao.Contains(string.Join("", (from st in _allIntLottery[ii] select (st % 2 == 0 ? '0' : '1')).ToList())) == _narrowItem.JiOu.IsSure)  _narrowResultIndex[ii]++;
                    
                }
            }
            #endregion


            #region 质合 

            daXiao = _narrowItem.ZhiHe.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (daXiao.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int ii = 0; ii < _allIntLottery.Count; ii++)
                {
                    // Numbers that _cpApi.IsPrimeNumber reports as prime map to '1', so the
                    // pattern depends on that method's rule for 1.
                    if (daXiao.Contains(string.Join("", (from st in _allIntLottery[ii] select (_cpApi.IsPrimeNumber(st) ?'1' : '0')).ToList())) == _narrowItem.ZhiHe.IsSure) _narrowResultIndex[ii]++;
                }
            }
            #endregion



            #region 漏遗
            daXiao = _narrowItem.LouSou.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (daXiao.Count >= 1)
            {
                // Option names with no digits are dropped before the count check, so they alone
                // cannot switch this filter on.
                daXiao.RemoveAll(string.IsNullOrEmpty);
            }

            if (daXiao.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int ii = 0; ii < _allIntLottery.Count; ii++)
                {
                    // Each number becomes its remainder mod 3 and the digits are joined, so [4,9]
                    // becomes "10".
                    if (daXiao.Contains(string.Join(string.Empty, (from st in _allIntLottery[ii] select st % 3).ToList())) == _narrowItem.LouSou.IsSure) _narrowResultIndex[ii]++;
                }
            }
            #endregion



            #region 大中小

            daXiao = _narrowItem.DaZhongXiao.ValueList.Where(a => a.IsSelect).Select(a => Regex.Replace(a.EName.ToString(), "[^0-9]", "")).ToList();
            if (daXiao.Count >= 1)
            {
                daXiao.RemoveAll(string.IsNullOrEmpty);
            }

            if (daXiao.Count >= 1)
            {
                _nseNarrowLength += 1;
                // The buffer is shared across combinations and cleared for each one.
                List<char> indexFor1 = new List<char>();
                for (int ii = 0; ii < _allIntLottery.Count; ii++)
                {
                    indexFor1.Clear();
                     
                    for (int i = 0; i < _allIntLottery[ii].Length; i++) {
                        // 1–3 map to '0', 4–8 to '1' and 9–11 to '2', so [2,10] becomes "02". A
                        // number above 11 adds no character, which gives a shorter pattern.
                        if (_allIntLottery[ii][i] <= 3)
                        {
                            indexFor1.Add('0');
                        }
                        else if (_allIntLottery[ii][i] <= 8)
                        {
                            indexFor1.Add('1');
                        }
                        else if (_allIntLottery[ii][i] <= 11)
                        {
                            indexFor1.Add('2');
                        }
                    }

                    if (daXiao.Contains(string.Join("", indexFor1)) == _narrowItem.DaZhongXiao.IsSure)  _narrowResultIndex[ii]++;

                }
            }
            #endregion


            #region 复式_批片
            // The two groups are applied independently, and each adds its own condition when set.
            FuShiPiPen(_narrowItem.FuShiPiPen1);

            FuShiPiPen(_narrowItem.FuShiPiPen2);
            #endregion


            #region 资源号码

            // Each of the six groups is its own condition, compared by full concatenated text.
            ResourceNum(_narrowItem.DaDiHaoMa1);
            ResourceNum(_narrowItem.DaDiHaoMa2);

            ResourceNum(_narrowItem.DaDiHaoMa3);
            ResourceNum(_narrowItem.DaDiHaoMa4);

            ResourceNum(_narrowItem.DaDiHaoMa5);
            ResourceNum(_narrowItem.DaDiHaoMa6);
            #endregion


            //遗漏
            List<int> indexIs = new List<int>() { zalvaVia.App.NarrowTwo11X5Project.NarrowResult.ErrorIndexA, zalvaVia.App.NarrowTwo11X5Project.NarrowResult.ErrorIndexB }.Select(a => _nseNarrowLength - a).ToList();

            //筛选器中有多少条件生效的，遗漏最大
            int _closeMaxIndex = indexIs.Max();
            // Taking Min and Max makes the band the same whichever of the two error indexes is
            // larger.
            int _closeMinIndex = indexIs.Min();

            //最终找到合格数据
            var _narrowResultList = new List<string[]>();
            for (int ii = 0; ii < _narrowResultIndex.Length; ii++)
            {
                // A combination is kept when its count lies within the band, inclusive. With no
                // active conditions, both bounds are minus the error indexes, so an error index of
                // 0 keeps every combination.
                if (_narrowResultIndex[ii] >= _closeMinIndex && _narrowResultIndex[ii] <= _closeMaxIndex)   _narrowResultList.Add(_allStrLottery[ii]);
            }


            #region 分析结果(输出结果)

            //重复拆分 
            if (!zalvaVia.App.NarrowTwo11X5Project.NarrowResult.IsSengleNum) _narrowResultList = _cpApi.SingleToGroup(_narrowResultList);

            // The result is written back to the shared project object and not returned.
            zalvaVia.App.NarrowTwo11X5Project.NarrowResult.NarrowResultList = _narrowResultList;

            zalvaVia.App.NarrowTwo11X5Project.NarrowResult.NarrowResultListLength = _narrowResultList.Count;
            #endregion

        }


        #region 资源号码
        /// <summary>
        /// 资源号码
        /// </summary>
        private void ResourceNum(zenleNo.Classs.ConnectMatc value)
        {
            //资源号码操作
            if (value.NarrowValue.Count >= 1)
            {
                // The condition is counted even if no combination ends up matching.
                _nseNarrowLength += 1;
                // The keys give a set of concatenated strings. The int values are never read.
                Dictionary<string, int> AllContent = new Dictionary<string, int>();

                for (int i = 0; i < value.NarrowValue.Count; i++)
                {
                    // Dictionary.Add throws on a duplicate key, so two entries with the same
                    // concatenated text stop the method here.
                    AllContent.Add(string.Concat(value.NarrowValue[i]), i);
                }

                for (int ii = 0; ii < _allStrLottery.Count; ii++)
                {
                    // Matching is by the exact concatenated string text, so each entry's parts
                    // must be formatted like the lottery strings, padding included.
                    if (AllContent.Keys.Contains(string.Concat(_allStrLottery[ii])) == value.IsSure)  _narrowResultIndex[ii]++;
                }
            }
        }
        #endregion


        #region 上下山判定
        /// <summary>
        /// 上下山判定
        /// </summary>
        /// <param name="values"></param>
        /// <param name="type">123上山，值越大  321下山，值越小</param>
        /// <returns></returns>
        private bool IsShangXiaShan(int[] values, int type)
        {
            // The first-versus-last check rules out arrays whose numbers are all equal. The loop
            // then requires every step to be non-decreasing.
            if (type == 123 && values.First() < values.Last())
            {
                for (int i = 0; i < values.Length - 1; i++) if (values[i] > values[i + 1]) return false; return true;
            }
            else if (type == 321 && values.First() > values.Last())
            {
                // The mirror case: the first number must be above the last and no step may rise.
                for (int i = 0; i < values.Length - 1; i++) if (values[i] < values[i + 1]) return false; return true;
            }
            // Any other type code, or a first/last order that does not fit, returns false.
            return false;
        }
        #endregion


        #region 连号
        /// <summary>
        /// 连号查看
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private int LianHaoCount(int[] values)
        {

            // Duplicates are removed first, so [4,4] is treated as [4] and has no adjacent pair.
            values = values.Distinct().ToArray();

            List<int> indexFor1 = new List<int>();

            int valueIs = 0;
            int valueAdd = 0;
            for (int ii = 0; ii < values.Length; ii++)
            {
                for (int jj = 0; jj < values.Length; jj++)
                {
                    valueIs = values[ii] - values[jj];
                    // A number is collected once if any other number is exactly 1 away. The break
                    // stops it from being added twice.
                    if (valueIs == 1 || valueIs == -1) { indexFor1.Add(values[ii]); break; }
                }
            }

            // With fewer than two collected numbers there is no adjacent pair, so the result is 0.
            if (indexFor1.Count <= 1) return 0;

            int valueCount = 0;
            for (int ii = 0; ii < indexFor1.Count; ii++)
            {
                valueAdd = 0;
                for (int jj = 0; jj < indexFor1.Count; jj++)
                {
                    valueIs = indexFor1[ii] - indexFor1[jj];
                    // This counts how many collected numbers sit next to this one. A count of 2
                    // means it is inside a run, like 4 in 3,4,5.
                    if (valueIs == 1 || valueIs == -1) valueAdd++;
                }
                if (valueAdd >= 2) valueCount++;
            }

            // The number of inner members is mapped to a run length, so 0 gives 2, 1 gives 3 (as
            // in 3,4,5), 2 gives 4 and 3 gives 5.
            switch (valueCount)
            {
                case 3: return 5;
                case 2: return 4;
                case 1: return 3;
                default: return 2;
            }
        }
        #endregion


        #region 定位
        /// <summary>
        /// 定位
        /// </summary>
        /// <param name="value"></param>
        /// <param name="postion"></param>
        private void DinWei(zenleNo.Classs.NarrowItem value, int postion)
        {
            //值
            List<int> strContent = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (strContent.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Reads _allIntLottery[i][postion], so every combination must have more than
                    // postion elements.
                    if (strContent.Contains(_allIntLottery[i][postion]) == value.IsSure) _narrowResultIndex[i]++;
                }
            }
        }
        #endregion


        #region 胆码
        /// <summary>
        /// 胆码
        /// </summary>
        /// <param name="value"></param>
        private void DanMa(zenleNo.Classs.NarrowItem value)
        {
            List<int> strContent = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (strContent.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // A combination passes when at least one selected number appears in it, and
                    // IsSure decides whether passing or failing scores.
                    if (strContent.Count(aa => _allIntLottery[i].Contains(aa)) >= 1 == value.IsSure) _narrowResultIndex[i]++;
                }
            }
        }
        #endregion


        #region 胆走
        /// <summary>
        /// 胆走
        /// </summary>
        /// <param name="value"></param>
        private void DanZou(zenleNo.Classs.NumbGroupMatc_LottType value)
        {
            List<int> strContent1 = value.NumberList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            List<int> strContent2 = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            if (strContent1.Count >= 1 && strContent2.Count >= 1)
            {
                _nseNarrowLength += 1;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {

                    // Counts how many of the NumberList numbers appear in the combination and
                    // scores it when that count is one of the selected values. For example,
                    // numbers {2,5} with [2,9] give 1. IsSure is not consulted here.
                    if (strContent2.Contains(strContent1.Count(aa => _allIntLottery[i].Contains(aa))))  _narrowResultIndex[i]++;


                }
            }
        }
        #endregion


        #region 复式_批片
        /// <summary>
        /// 复式_批片
        /// </summary>
        /// <param name="value"></param>
        private void FuShiPiPen(zenleNo.Classs.CompoundMatc_LottType value)
        {
            List<int> strContent1 = value.NumberList1.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            List<int> strContent2 = value.NumberList2.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();
            List<int> valueList = value.ValueList.Where(a => a.IsSelect).Select(a => int.Parse(PublicExtendedFun.ToDescription(a.EName))).ToList();

            // One non-empty position list is enough to switch this on. An empty list simply
            // contributes 0 hits.
            if (strContent1.Count + strContent2.Count >= 1 && valueList.Count >= 1)
            {
                _nseNarrowLength += 1;


                int a1 = 0;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Position lists are checked against fixed slots: list 1 against the first
                    // number and list 2 against the second.
                    a1 = strContent1.Contains(_allIntLottery[i][0]) ? 1 : 0;

                    a1 += strContent2.Contains(_allIntLottery[i][1]) ? 1 : 0;

                    // a1 ranges from 0 to 2. For example, list 1 {3}, list 2 {7} and the pair
                    // [3,8] give 1, which scores if 1 is selected.
                    if (valueList.Contains(a1)) _narrowResultIndex[i]++;


                }
            }
        }


        #endregion



    }
}
