/*
 * Scores five-digit candidates against filter conditions read from the shared NarrowFiveSSCProject
 * settings and keeps those that pass a chosen number of them. StartNarrow builds the candidate
 * list, then runs each condition in turn. An inactive condition is skipped. An active one adds one
 * to _nseNarrowLength and adds one to the _narrowResultIndex slot of each candidate it accepts.
 * The private helpers share these two fields and the candidate list, so they only work after
 * StartNarrow has set them up. At the end the hit counts are compared with a window derived from
 * two error indexes, and the survivors are written back to the settings' result object.
 */
using zalvaVia.NarrowTools.SSC;
using zenleNo.Classs;
using zenleNo.SSC.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace dradaVia.NarrowTools.SSC
{
    /// <summary>
    /// 五星方法
    /// </summary>
    class FiveMethed
    {
        /// <summary>
        /// Created fresh on each StartNarrow call; it expands digit lists into candidates and, at
        /// the end, may regroup the kept results.
        /// </summary>
        private lanleTor.ICpApi _cpApi;

        /// <summary>
        /// Candidate numbers, each read by the filters as five positions, index 0 to 4; a
        /// candidate's index here is the index of its counter in _narrowResultIndex.
        /// </summary>
        private List<int[]> _allIntLottery;

        /// <summary>
        /// Settings object taken from the application once per run; its NarrowResult receives the
        /// output.
        /// </summary>
        private NarrowFive _narrowItem;

        /// <summary>
        /// 实际条件长度
        /// </summary>
        private int _nseNarrowLength;

        /// <summary>
        /// 索引
        /// </summary>
        private int[] _narrowResultIndex;

        /// <summary>
        /// The helpers below depend on the fields set in the first lines here. Each condition block
        /// adds to the counters independently, so block order does not change the counts. The
        /// blocks do reuse the locals hezhiInts and narrow5ds, so the Clear calls before the ratio
        /// blocks must stay.
        /// </summary>
        internal void StartNarrow()
        {
            _cpApi = new lanleTor.CpApi();
            List<int[]> baseNum = PublicExtendedFun.GetBaseNumberInt(zalvaVia.App.AppCoreProject.GameTypeGroup, 5);
            _allIntLottery = _cpApi.GetLotteryNumberList(false, false, baseNum);
            // Both counters are reset here, so a second run starts from zero rather than adding to
            // the previous run's counts.
            _nseNarrowLength = 0;
            // One slot for each of the 100000 possible five-digit numbers; the slot holds how many
            // active conditions that candidate satisfied.
            _narrowResultIndex = new int[100000];
            _narrowItem = zalvaVia.App.NarrowFiveSSCProject;
            #region 第一位
            // Positional condition: the digit at index 0 must be one of the selected digits, or
            // must not be when IsSure is false; the next four calls do the same for indexes 1 to
            // 4.
            DinWei(_narrowItem.DinWei1, 0);
            #endregion
            #region 第二位
            DinWei(_narrowItem.DinWei2, 1);
            #endregion
            #region 第三位
            DinWei(_narrowItem.DinWei3, 2);
            #endregion
            #region 第四位
            DinWei(_narrowItem.DinWei4, 3);
            #endregion
            #region 第五位
            DinWei(_narrowItem.DinWei5, 4);
            #endregion
            #region 第一位胆码
            // Each DanMa call is its own condition, asking whether any of the five digits is among
            // that group's selected digits.
            DanMa(_narrowItem.DanMa1);
            #endregion
            #region 第二位胆码
            DanMa(_narrowItem.DanMa2);
            #endregion
            #region 第三位胆码
            DanMa(_narrowItem.DanMa3);
            #endregion
            #region 第四位胆码
            DanMa(_narrowItem.DanMa4);
            #endregion
            #region 第五位胆码
            DanMa(_narrowItem.DanMa5);
            #endregion
            #region 第一位单组
            // Each DanZou call counts matches against its own typed number string and tests that
            // count against its own selected values.
            DanZou(_narrowItem.DanZou1);
            #endregion
            #region 第二位单组
            DanZou(_narrowItem.DanZou2);
            #endregion
            #region 第三位单组
            DanZou(_narrowItem.DanZou3);
            #endregion
            #region 第四位单组
            DanZou(_narrowItem.DanZou4);
            #endregion
            #region 第五位单组
            DanZou(_narrowItem.DanZou5);
            #endregion
            #region 和值
            // Sum condition: selected option descriptions are parsed as sums. Candidate 1,2,3,4,5
            // sums to 15 and scores a hit when 15 is selected and IsSure is true, or when 15 is
            // not selected and IsSure is false.
            List<int> hezhiInts = _narrowItem.HeZhi.ValueList.Where(p => p.IsSelect).Select(p => int.Parse(p.EName.ToDescription())).ToList();
            if (hezhiInts.Count >= 1)//选择了才进行筛选
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (hezhiInts.Contains(_allIntLottery[i].Sum()) == _narrowItem.HeZhi.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion
            #region 和尾
            // Compares the last character of the sum's decimal text, so sum 27 gives '7' and sum 5
            // gives '5'.
            List<char> heWeiChars = _narrowItem.HeWei.ValueList.Where(p => p.IsSelect).Select(p => p.EName.ToDescription().First()).ToList();
            if (heWeiChars.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (heWeiChars.Contains(_allIntLottery[i].Sum().ToString().Last()) == _narrowItem.HeWei.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion
            #region 跨度
            // hezhiInts is reused for span values; span is largest digit minus smallest, so
            // 2,9,4,4,0 has span 9.
            hezhiInts = _narrowItem.KuaDu.ValueList.Where(p => p.IsSelect).Select(p => int.Parse(p.EName.ToDescription())).ToList();
            if (hezhiInts.Count >= 1)//选择了才进行筛选
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (hezhiInts.Contains(_allIntLottery[i].Max() - _allIntLottery[i].Min()) == _narrowItem.KuaDu.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion
            #region 形态
            // Shape condition: a candidate matches if it fits any selected shape, and the inner
            // loop stops at the first match. IsSure then decides whether matching or not matching
            // earns the hit.
            List<ENarrow5D> narrow5ds = _narrowItem.XinTai.ValueList.Where(p => p.IsSelect).Select(p => (ENarrow5D)p.EName).ToList();
            if (narrow5ds.Count >= 1)
            {
                _nseNarrowLength++;
                bool isChecked;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    isChecked = false;
                    for (int j = 0; j < narrow5ds.Count; j++)
                    {
                        switch (narrow5ds[j])
                        {
                            case ENarrow5D.XinTai_123:
                                isChecked = this.IsShangXiaShan(_allIntLottery[i], 123);
                                break;
                            case ENarrow5D.XinTai_321:
                                isChecked = this.IsShangXiaShan(_allIntLottery[i], 321);
                                break;
                            case ENarrow5D.XinTai_W:
                                // W shape: positions 1 and 3 are lower than both neighbours, as in
                                // 5,1,6,0,3.
                                isChecked = _allIntLottery[i][0] > _allIntLottery[i][1]
                                    && _allIntLottery[i][2] > _allIntLottery[i][1]
                                    && _allIntLottery[i][2] > _allIntLottery[i][3]
                                    && _allIntLottery[i][4] > _allIntLottery[i][3];
                                break;
                            case ENarrow5D.XinTai_M:
                                // M shape mirrors W: positions 1 and 3 are higher than both
                                // neighbours, as in 1,5,2,7,3.
                                isChecked = _allIntLottery[i][0] < _allIntLottery[i][1]
                                    && _allIntLottery[i][2] < _allIntLottery[i][1]
                                    && _allIntLottery[i][2] < _allIntLottery[i][3]
                                    && _allIntLottery[i][4] < _allIntLottery[i][3];
                                break;
                        }
                        if (isChecked)
                        {
                            break;
                        }
                    }
                    if (isChecked == _narrowItem.XinTai.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion
            #region 连号
            // Each selected option maps to a required LianHaoCount result; an option outside the
            // five listed cases leaves isChecked false.
            narrow5ds = _narrowItem.LianHao.ValueList.Where(p => p.IsSelect).Select(p => (ENarrow5D)p.EName).ToList();
            if (narrow5ds.Count >= 1)
            {
                _nseNarrowLength++;
                bool isChecked;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    isChecked = false;
                    for (int j = 0; j < narrow5ds.Count; j++)
                    {
                        switch (narrow5ds[j])
                        {
                            case ENarrow5D.LianHao_L0:
                                isChecked = this.LianHaoCount(_allIntLottery[i]) == 0;
                                break;
                            case ENarrow5D.LianHao_L2:
                                isChecked = this.LianHaoCount(_allIntLottery[i]) == 2;
                                break;
                            case ENarrow5D.LianHao_L3:
                                isChecked = this.LianHaoCount(_allIntLottery[i]) == 3;
                                break;
                            case ENarrow5D.LianHao_L4:
                                isChecked = this.LianHaoCount(_allIntLottery[i]) == 4;
                                break;
                            case ENarrow5D.LianHao_L5:
                                isChecked = this.LianHaoCount(_allIntLottery[i]) == 5;
                                break;
                        }
                        if (isChecked)
                        {
                            break;
                        }
                    }
                    if (isChecked == _narrowItem.LianHao.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion
            #region 重号
            // Repeat-pattern condition classifies the digits by how often each value occurs; the
            // cases overwrite hezhiInts, so its earlier contents are lost here.
            narrow5ds = _narrowItem.ChongHao.ValueList.Where(p => p.IsSelect).Select(p => (ENarrow5D)p.EName).ToList();
            if (narrow5ds.Count >= 1)
            {
                _nseNarrowLength++;
                bool isChecked;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    isChecked = false;
                    for (int j = 0; j < narrow5ds.Count; j++)
                    {
                        switch (narrow5ds[j])
                        {
                            case ENarrow5D.ChongHao_AAAAA:
                                // All five digits are equal exactly when the maximum equals the
                                // minimum.
                                isChecked = _allIntLottery[i].Max() == _allIntLottery[i].Min();//豹子
                                break;
                            case ENarrow5D.ChongHao_AAAAB:
                                //鸡二
                                hezhiInts = _allIntLottery[i].Distinct().ToList();
                                if (hezhiInts.Count == 2)
                                {
                                    // With exactly two distinct values, the other value occurs 5
                                    // minus this count times, so a count of 1 or 4 means a
                                    // four-plus-one split such as 7,7,7,7,2.
                                    int count = _allIntLottery[i].Count(p => p == hezhiInts[0]);
                                    isChecked = count == 1 || count == 4;
                                }
                                break;
                            case ENarrow5D.ChongHao_AAABB:
                                //鸭二
                                hezhiInts = _allIntLottery[i].Distinct().ToList();
                                if (hezhiInts.Count == 2)
                                {
                                    // Same test for a three-plus-two split: 3,3,3,8,8 gives a
                                    // first count of 3, and 8,8,3,3,3 gives 2.
                                    int count = _allIntLottery[i].Count(p => p == hezhiInts[0]);
                                    isChecked = count == 2 || count == 3;
                                }
                                break;
                            case ENarrow5D.ChongHao_AAABC:
                                //组三
                                hezhiInts = _allIntLottery[i].GroupBy(p => p).Select(p => p.Count()).ToList();
                                // Occurrence counts 3,1,1 give three groups with maximum 3, e.g.
                                // 4,4,4,1,9.
                                isChecked = hezhiInts.Count == 3 && hezhiInts.Max() == 3;
                                break;
                            case ENarrow5D.ChongHao_AABBC:
                                //组六
                                hezhiInts = _allIntLottery[i].GroupBy(p => p).Select(p => p.Count()).ToList();
                                // Occurrence counts 2,2,1 give three groups with maximum 2, e.g.
                                // 4,4,1,1,9.
                                isChecked = hezhiInts.Count == 3 && hezhiInts.Max() == 2;
                                break;
                            case ENarrow5D.ChongHao_AABCD:
                                //单号
                                isChecked = _allIntLottery[i].Distinct().Count() == 4;
                                break;
                            case ENarrow5D.ChongHao_ABCDE:
                                //全号
                                isChecked = _allIntLottery[i].Distinct().Count() == 5;
                                break;
                        }
                        if (isChecked)
                        {
                            break;
                        }
                    }
                    if (isChecked == _narrowItem.ChongHao.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion
            #region 大小比
            // hezhiInts may still hold an earlier block's values, so it is emptied before being
            // filled from the selected ratio options.
            hezhiInts.Clear();
            narrow5ds = _narrowItem.DaXiaoBi.ValueList.Where(p => p.IsSelect).Select(p => (ENarrow5D)p.EName).ToList();
            foreach (var item in narrow5ds)
            {
                switch (item)
                {
                    // Each option maps to the required count of big digits (5 or more), so option
                    // 41 means four big and one small.
                    case ENarrow5D.DaXiaoBi_50:
                        hezhiInts.Add(5);
                        break;
                    case ENarrow5D.DaXiaoBi_41:
                        hezhiInts.Add(4);
                        break;
                    case ENarrow5D.DaXiaoBi_32:
                        hezhiInts.Add(3);
                        break;
                    case ENarrow5D.DaXiaoBi_23:
                        hezhiInts.Add(2);
                        break;
                    case ENarrow5D.DaXiaoBi_14:
                        hezhiInts.Add(1);
                        break;
                    case ENarrow5D.DaXiaoBi_05:
                        hezhiInts.Add(0);
                        break;
                }
            }
            if (hezhiInts.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // For 9,5,2,7,0 the big digits are 9, 5 and 7, giving a count of 3.
                    if (hezhiInts.Contains(_allIntLottery[i].Count(p => p >= 5)) == _narrowItem.DaXiaoBi.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion
            #region 奇偶比
            // Emptied again so the big/small counts do not carry into the odd/even test.
            hezhiInts.Clear();
            narrow5ds = _narrowItem.JiOuBi.ValueList.Where(p => p.IsSelect).Select(p => (ENarrow5D)p.EName).ToList();
            foreach (var item in narrow5ds)
            {
                switch (item)
                {
                    case ENarrow5D.JiOuBi_50:
                        hezhiInts.Add(5);
                        break;
                    case ENarrow5D.JiOuBi_41:
                        hezhiInts.Add(4);
                        break;
                    case ENarrow5D.JiOuBi_32:
                        hezhiInts.Add(3);
                        break;
                    case ENarrow5D.JiOuBi_23:
                        hezhiInts.Add(2);
                        break;
                    case ENarrow5D.JiOuBi_14:
                        hezhiInts.Add(1);
                        break;
                    case ENarrow5D.JiOuBi_05:
                        hezhiInts.Add(0);
                        break;
                }
            }
            if (hezhiInts.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Counts odd digits; 1,3,4,6,9 gives 3.
                    if (hezhiInts.Contains(_allIntLottery[i].Count(p => p % 2 == 1)) == _narrowItem.JiOuBi.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion
            #region 质合比
            hezhiInts.Clear();
            narrow5ds = _narrowItem.ZhiHeBi.ValueList.Where(p => p.IsSelect).Select(p => (ENarrow5D)p.EName).ToList();
            foreach (var item in narrow5ds)
            {
                switch (item)
                {
                    case ENarrow5D.ZhiHeBi_50:
                        hezhiInts.Add(5);
                        break;
                    case ENarrow5D.ZhiHeBi_41:
                        hezhiInts.Add(4);
                        break;
                    case ENarrow5D.ZhiHeBi_32:
                        hezhiInts.Add(3);
                        break;
                    case ENarrow5D.ZhiHeBi_23:
                        hezhiInts.Add(2);
                        break;
                    case ENarrow5D.ZhiHeBi_14:
                        hezhiInts.Add(1);
                        break;
                    case ENarrow5D.ZhiHeBi_05:
                        hezhiInts.Add(0);
                        break;
                }
            }
            if (hezhiInts.Count >= 1)
            {
                // The digits 1,2,3,5,7 form the counted set, so 1,4,7,8,0 counts 2.
                int[] zhiShous = new int[5] { 1, 2, 3, 5, 7 };
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (hezhiInts.Contains(_allIntLottery[i].Count(p => zhiShous.Contains(p))) == _narrowItem.ZhiHeBi.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion
            #region 最大号
            // Largest-digit condition: a hit when the maximum digit is selected, or is not
            // selected when IsSure is false.
            hezhiInts = _narrowItem.ZiDaHao.ValueList.Where(p => p.IsSelect).Select(p => int.Parse(p.EName.ToDescription())).ToList();
            if (hezhiInts.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (hezhiInts.Contains(_allIntLottery[i].Max()) == _narrowItem.ZiDaHao.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion
            #region 中间号
            hezhiInts = _narrowItem.ZhongJianHao.ValueList.Where(p => p.IsSelect).Select(p => int.Parse(p.EName.ToDescription())).ToList();
            if (hezhiInts.Count >= 1)
            {
                _nseNarrowLength++;
                int max = -1;
                int min = 999;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Middle digits are those strictly between the minimum and maximum, so
                    // 1,3,3,7,9 has middle digits 3,3,7 and passes when 7 is selected. With one or
                    // two distinct values there are no middle digits and the test is false.
                    max = _allIntLottery[i].Max();
                    min = _allIntLottery[i].Min();
                    if (_allIntLottery[i].Where(p => p < max && p > min).Count(p => hezhiInts.Contains(p)) >= 1 == _narrowItem.ZhongJianHao.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion
            #region 最小号
            hezhiInts = _narrowItem.ZiXiaoHao.ValueList.Where(p => p.IsSelect).Select(p => int.Parse(p.EName.ToDescription())).ToList();
            if (hezhiInts.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    // Smallest-digit condition, the mirror of the largest-digit one.
                    if (hezhiInts.Contains(_allIntLottery[i].Min()) == _narrowItem.ZiXiaoHao.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
            #endregion
            #region 直选跨度
            //第一位跨度
            KuaDu(_narrowItem.KuaDu1);
            //第二位跨度
            KuaDu(_narrowItem.KuaDu2);
            //第三位跨度
            KuaDu(_narrowItem.KuaDu3);
            //第四位跨度
            KuaDu(_narrowItem.KuaDu4);
            //第五位跨度
            KuaDu(_narrowItem.KuaDu5);
            #endregion
            #region 直选和尾
            //第一位和尾
            HuoWei(_narrowItem.HuoWei1);
            //第二位和尾
            HuoWei(_narrowItem.HuoWei2);
            //第三位和尾
            HuoWei(_narrowItem.HuoWei3);
            //第四位和尾
            HuoWei(_narrowItem.HuoWei4);
            //第五位和尾
            HuoWei(_narrowItem.HuoWei5);
            #endregion
            #region 直选复式
            // Each FuShi call is a separate compound condition with its own five digit strings.
            FuShi(_narrowItem.FuShi1);
            FuShi(_narrowItem.FuShi2);
            FuShi(_narrowItem.FuShi3);
            FuShi(_narrowItem.FuShi4);
            FuShi(_narrowItem.FuShi5);
            #endregion
            #region 位置组合
            // Each ConnectNum call is a separate condition whose positions and allowed strings
            // come from that ConnectMatc; inactive ones are skipped inside the method.
            ConnectNum(_narrowItem.ConnectNum2D_All);
            //万千
            ConnectNum(_narrowItem.ConnectNum2D_12);
            //万百
            ConnectNum(_narrowItem.ConnectNum2D_13);
            //万拾
            ConnectNum(_narrowItem.ConnectNum2D_14);
            //万个
            ConnectNum(_narrowItem.ConnectNum2D_15);
            //千百
            ConnectNum(_narrowItem.ConnectNum2D_23);
            //千拾
            ConnectNum(_narrowItem.ConnectNum2D_24);
            //千个
            ConnectNum(_narrowItem.ConnectNum2D_25);
            //百拾
            ConnectNum(_narrowItem.ConnectNum2D_34);
            //百个
            ConnectNum(_narrowItem.ConnectNum2D_35);
            //拾个
            ConnectNum(_narrowItem.ConnectNum2D_45);

            ConnectNum(_narrowItem.ConnectNum3D_All);
            //万千百
            ConnectNum(_narrowItem.ConnectNum3D_123);
            //万千拾
            ConnectNum(_narrowItem.ConnectNum3D_124);
            //万千个
            ConnectNum(_narrowItem.ConnectNum3D_125);
            //万百拾
            ConnectNum(_narrowItem.ConnectNum3D_134);
            //万百个
            ConnectNum(_narrowItem.ConnectNum3D_135);
            //万拾个
            ConnectNum(_narrowItem.ConnectNum3D_145);
            //千百拾
            ConnectNum(_narrowItem.ConnectNum3D_234);
            //千百个
            ConnectNum(_narrowItem.ConnectNum3D_235);
            //千拾个
            ConnectNum(_narrowItem.ConnectNum3D_245);
            //百拾个
            ConnectNum(_narrowItem.ConnectNum3D_345);

            ConnectNum(_narrowItem.ConnectNum4D_All);
            ConnectNum(_narrowItem.ConnectNum4D_1234);
            ConnectNum(_narrowItem.ConnectNum4D_1235);
            ConnectNum(_narrowItem.ConnectNum4D_1245);
            ConnectNum(_narrowItem.ConnectNum4D_1345);
            ConnectNum(_narrowItem.ConnectNum4D_2345);
            #endregion
            #region 重新排列
            //单组
            ConnectNum(_narrowItem.DaDiHaoMa1);
            ConnectNum(_narrowItem.DaDiHaoMa2);
            ConnectNum(_narrowItem.DaDiHaoMa3);
            ConnectNum(_narrowItem.DaDiHaoMa4);
            ConnectNum(_narrowItem.DaDiHaoMa5);
            ConnectNum(_narrowItem.DaDiHaoMa6);
            #endregion
            #region 索引计算

            // Window of accepted hit counts. With 10 active conditions and error indexes 0 and 2,
            // temp is {10, 8}, so candidates meeting 8 to 10 conditions are kept. Either order of
            // the two error indexes gives the same window.
            List<int> temp = new List<int>() { _narrowItem.NarrowResult.ErrorIndexA, _narrowItem.NarrowResult.ErrorIndexB }.Select(p => _nseNarrowLength - p).ToList();
            int maxIndex = temp.Max();
            int minIndex = temp.Min();
            // The kept strings come from a second list built by giving each of five positions the
            // digits 0 to 9, not from the int candidates.
            List<string[]> nums = Enumerable.Range(0, 5).Select(i => "0,1,2,3,4,5,6,7,8,9".Split(',')).ToList();
            List<string[]> resultNums = _cpApi.GetLotteryNumberList(false, false, nums);
            List<string[]> list = new List<string[]>();
            // Counter slot i is paired with resultNums[i], so that list must hold an entry for
            // every slot and follow the order of _allIntLottery. Slots past the end of
            // _allIntLottery keep a count of 0 and pass only when the window reaches down to 0.
            for (int i = 0; i < _narrowResultIndex.Length; i++)
            {
                if (_narrowResultIndex[i] >= minIndex && _narrowResultIndex[i] <= maxIndex)
                {
                    list.Add(resultNums[i]);
                }
            }
            // When IsSengleNum is false, the kept list goes through SingleToGroup before it is
            // stored.
            if (!_narrowItem.NarrowResult.IsSengleNum)
            {
                list = _cpApi.SingleToGroup(list);
            }
            // The list and its count both replace whatever a previous run left in the result
            // object.
            _narrowItem.NarrowResult.NarrowResultList = list;
            _narrowItem.NarrowResult.NarrowResultListLength = list.Count;
            #endregion
        }

        #region 条件筛选
        /// <summary>
        /// 位置组合
        /// </summary>
        /// <param name="value"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConnectNum(ConnectMatc value)
        {
            // Position-group condition. NarrowValue entries are joined into strings and used as a
            // lookup set; the digits at each position group in ConnectPositions are joined the
            // same way and looked up. With several groups, the number of matching groups is tested
            // against the selected counts, and nothing is counted unless a count is selected. With
            // one group, only membership is tested. An empty NarrowValue or empty position list
            // adds nothing.
            if (value.NarrowValue.Count >= 1)//有选择值
            {
                List<string> selectNums;
                List<int[]> positions = value.ConnectPositions;
                List<int> hezhiInts;
                int[] setCount;
                string value1;
                Dictionary<string, int> selectValue;
                //需要两个位置上取
                if (positions.Count > 1)
                {
                    if (value.ValueList.Count(p => p.IsSelect) >= 1)//选择了才进行筛选
                    {
                        _nseNarrowLength++;
                        selectValue = new Dictionary<string, int>();
                        for (int i = 0; i < value.NarrowValue.Count; i++)
                        {
                            // The keys act as the lookup set; a repeated entry simply overwrites
                            // the same key.
                            selectValue[string.Concat(value.NarrowValue[i])] = i;
                        }
                        hezhiInts = value.ValueList.Where(p => p.IsSelect).Select(p => int.Parse(p.EName.ToDescription())).ToList();
                        setCount = new int[value.ConnectPositions.Count];

                        for (int i = 0; i < _allIntLottery.Count; i++)
                        {
                            for (int j = 0; j < value.ConnectPositions.Count; j++)
                            {
                                // Example: groups [0,1] and [3,4] on candidate 1,2,5,1,2 both give
                                // "12"; if "12" is a key, setCount becomes {1,1} and the sum is 2.
                                value1 = string.Concat(value.ConnectPositions[j].Select(p => this._allIntLottery[i][p]));
                                setCount[j] = selectValue.Keys.Contains(value1) == true ? 1 : 0;
                            }
                            if (hezhiInts.Contains(setCount.Sum()) == value.IsSure)
                            {
                                _narrowResultIndex[i] += 1;
                            }
                        }
                        // Returns once the several-group test is done; with no selected count it
                        // falls through and the condition is never counted.
                        return;
                    }
                }
                else if (positions.Count == 1)//一定要包含这个位置
                {
                    // With a single group the condition counts whenever NarrowValue has entries,
                    // without looking at ValueList.
                    _nseNarrowLength++;
                    selectValue = new Dictionary<string, int>();
                    for (int i = 0; i < value.NarrowValue.Count; i++)
                    {
                        selectValue[string.Concat(value.NarrowValue[i])] = i;
                    }
                    int[] position = positions.First();
                    string value2;
                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        // Digits are joined in position order, so positions [1,3] on 4,0,8,6,2
                        // give "06".
                        value2 = string.Concat(position.Select(p => this._allIntLottery[i][p]));
                        //指定位置包含选择值
                        if (selectValue.Keys.Contains(value2) == value.IsSure)
                        {
                            this._narrowResultIndex[i] += 1;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// 跨度
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KuaDu(SpanTailMatc value)
        {
            //已选择位置
            if (value.PositionList.Count(p => p.IsSelect) >= 2)
            {
                // Span over chosen positions only: at least two positions and one span value must
                // be selected before the condition counts.
                if (value.ValueList.Count(p => p.IsSelect) >= 1)//选择了才进行筛选
                {
                    _nseNarrowLength++;
                    // Position choices are one-based in their names, so Num_1 maps to index 0.
                    List<int> position = value.PositionList.Where(p => p.IsSelect).Select(p => int.Parse(Regex.Replace(p.EName.ToString(), "[^0-9]", "")) - 1).ToList();
                    List<int> hezhiInts = value.ValueList.Where(p => p.IsSelect).Select(p => int.Parse(p.EName.ToDescription())).ToList();
                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        // With positions 1, 3 and 5 chosen, candidate 7,2,4,9,1 yields 7,4,1 and a
                        // span of 7 - 1 = 6.
                        List<int> values = position.Select(p => this._allIntLottery[i][p]).ToList();
                        if (hezhiInts.Contains(values.Max() - values.Min()) == value.IsSure)
                        {
                            _narrowResultIndex[i] += 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 和位
        /// </summary>
        /// <param name="value"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HuoWei(SpanTailMatc value)
        {
            // Sum-tail over chosen positions: at least two positions and one tail must be selected
            // before it counts as a condition.
            if (value.PositionList.Count(p => p.IsSelect) >= 2)
            {
                if (value.ValueList.Count(p => p.IsSelect) >= 1)//选择了才进行筛选
                {
                    _nseNarrowLength++;
                    // Same one-based position names as in KuaDu, converted to zero-based indexes.
                    List<int> position = value.PositionList.Where(p => p.IsSelect).Select(p => int.Parse(Regex.Replace(p.EName.ToString(), "[^0-9]", "")) - 1).ToList();
                    List<char> heweiChars = value.ValueList.Where(p => p.IsSelect).Select(p => p.EName.ToDescription().First()).ToList();
                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        List<int> values = position.Select(p => this._allIntLottery[i][p]).ToList();
                        // Positions 2 and 4 on 3,8,1,6,0 give 8 + 6 = 14, so the tail character is
                        // '4'.
                        if (heweiChars.Contains(values.Sum().ToString().Last()) == value.IsSure)
                        {
                            _narrowResultIndex[i] += 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 直选复式
        /// </summary>
        /// <param name="value"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FuShi(CompoundMatc_NumbType value)
        {
            // Compound condition: five digit strings give the allowed digits per position. The
            // number of positions holding an allowed digit must be one of the selected counts.
            // IsSure is not consulted here. The block is skipped when all five strings are empty
            // or no count is selected.
            if (!string.IsNullOrEmpty(value.Number1 + value.Number2 + value.Number3 + value.Number4 + value.Number5))
            {
                if (value.ValueList.Count(p => p.IsSelect) >= 1)//选择了才进行筛选
                {
                    _nseNarrowLength++;
                    // An empty string allows every digit at that position; characters other than 0
                    // to 9 are dropped from a non-empty one.
                    List<int[]> positionList = new List<int[]>()
                {
                    string.IsNullOrEmpty(value.Number1) ? new int[]{ 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number1.Where(p => "0123456789".Contains(p)).Select(p => int.Parse(p.ToString())).ToArray() ,
                    string.IsNullOrEmpty(value.Number2) ? new int[]{ 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number2.Where(p => "0123456789".Contains(p)).Select(p => int.Parse(p.ToString())).ToArray() ,
                    string.IsNullOrEmpty(value.Number3) ? new int[]{ 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number3.Where(p => "0123456789".Contains(p)).Select(p => int.Parse(p.ToString())).ToArray() ,
                    string.IsNullOrEmpty(value.Number4) ? new int[]{ 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number4.Where(p => "0123456789".Contains(p)).Select(p => int.Parse(p.ToString())).ToArray() ,
                    string.IsNullOrEmpty(value.Number5) ? new int[]{ 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 } : value.Number5.Where(p => "0123456789".Contains(p)).Select(p => int.Parse(p.ToString())).ToArray() ,
                };
                    // Selected counts come from the digits in each option's enum name, not from
                    // its description.
                    List<int> hezhiInts = value.ValueList.Where(p => p.IsSelect).Select(p => int.Parse(Regex.Replace(p.EName.ToString(), "[^0-9]", ""))).ToList();
                    int count = -1;
                    for (int i = 0; i < _allIntLottery.Count; i++)
                    {
                        // Example: allowed digits 1,2 at position 0 and empty strings elsewhere; a
                        // candidate starting with 3 counts 4, and one starting with 1 counts 5.
                        count = Enumerable.Range(0, this._allIntLottery[i].Length)
                            .Count(p => positionList[p].Contains(this._allIntLottery[i][p]));
                        if (hezhiInts.Contains(count))
                        {
                            this._narrowResultIndex[i] += 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 是否是上山下山
        /// </summary>
        /// <param name="values">值</param>
        /// <param name="type">类别 123 321</param>
        private bool IsShangXiaShan(int[] values, int type)
        {
            // Type 123 requires a strict rise at every step, 321 a strict fall. Equal neighbours
            // fail both, so 1,2,2,3,4 is neither. Any other type returns false. The
            // first-versus-last check only rejects early; the loop decides the rest.
            if (type == 123)
            {
                if (values.First() < values.Last())
                {
                    for (int i = 0; i < values.Length - 1; i++)
                    {
                        if (values[i] >= values[i+1])
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if(type == 321)
            {
                if (values.First() > values.Last())
                {
                    for (int i = 0; i < values.Length - 1; i++)
                    {
                        if (values[i] <= values[i+1])
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 连号指的是数值连续，比方说123各观察三个小球上的号码差是1，那么就把它定义为有两个连号，再比方说36789，555，这种连续定义为连号个数
        /// 456,567,789,891,912,123
        /// 111 121 可以加1或者减1，已经减9都不连续
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int LianHaoCount(int[] values)
        {
            // Works on distinct digits. Two digits are neighbours when they differ by 1 or by 9,
            // so 9 and 0 count as consecutive. The first pass collects digits with at least one
            // neighbour. The second counts those with two or more neighbours in that list and maps
            // the count: 3 gives 5, 2 gives 4, 1 gives 3, none gives 2. Fewer than two collected
            // digits give 0.
            int[] currentValues = values.Distinct().ToArray();//先去除号码
            List<int> consecutiveNumbers = new List<int>();//连号列表
            int defindValue = 0;//差值
            for (int i = 0; i < currentValues.Length; i++)
            {
                for (int j = 0; j < currentValues.Length; j++)
                {
                    defindValue = currentValues[i] - currentValues[j];
                    if (defindValue == 1 || defindValue == 9 || defindValue == -1 || defindValue == -9)//差值是否为1，比如1-2 = 1
                    {
                        // The break stops the inner scan at the first neighbour, so each digit is
                        // added once.
                        consecutiveNumbers.Add(currentValues[i]);
                        break;
                    }
                }
            }
            //若只有一个数值符合，则不满足连号个数 556
            if (consecutiveNumbers.Count <= 1)
            {
                return 0;
            }
            else
            {
                // Traces: 1,2,3,7,7 collects 1,2,3 and only 2 is inner, returning 3. 3,4,5,6,0
                // collects 3,4,5,6 with 4 and 5 inner, returning 4. 1,2,5,6,8 collects 1,2,5,6
                // with no inner digit, returning 2.
                int count = 0;
                int currentPosition = 0;
                for (int i = 0; i < consecutiveNumbers.Count; i++)
                {
                    currentPosition = 0;
                    for (int j = 0; j < consecutiveNumbers.Count; j++)
                    {
                        defindValue = (consecutiveNumbers[i] - consecutiveNumbers[j]);
                        if (defindValue == 1 || defindValue == 9 || defindValue == -1 || defindValue == -9)
                        {
                            currentPosition += 1;
                        }
                    }
                    if (currentPosition >= 2)
                    {
                        count += 1;
                    }
                }
                if (count == 3)
                {
                    return 5;//123
                }
                else if (count == 2)
                {
                    return 4;
                }
                else if (count == 1)
                {
                    return 3;
                }
                else
                {
                    return 2;
                }
            }
        }

        /// <summary>
        /// 定位
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DinWei(NarrowItem value, int postion)
        {
            // Positional condition, counted only when at least one digit is selected. A hit when
            // the digit at index postion is in the selection and IsSure is true, or not in it and
            // IsSure is false.
            List<int> values = value.ValueList.Where(p => p.IsSelect).Select(p => int.Parse(p.EName.ToDescription())).ToList();
            if (values.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if (values.Contains(_allIntLottery[i][postion]) == value.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
        }

        /// <summary>
        /// 胆码
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DanMa(NarrowItem value)
        {
            // Any-position condition: for selection {3,8}, candidate 1,3,5,5,0 contains a 3 and
            // matches; IsSure then decides whether matching or not matching is the hit.
            List<int> values = value.ValueList.Where(p => p.IsSelect).Select(p => int.Parse(p.EName.ToDescription())).ToList();
            if (values.Count >= 1)
            {
                _nseNarrowLength++;
                for (int i = 0; i < _allIntLottery.Count; i++)
                {
                    if ((_allIntLottery[i].Count(p => values.Contains(p)) >= 1) == value.IsSure)
                    {
                        _narrowResultIndex[i] += 1;
                    }
                }
            }
        }

        /// <summary>
        /// 单组
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DanZou(NumbGroupMatc_NumbType value)
        {
            // Group condition that ignores IsSure. Digits typed in Numbers are parsed, with
            // non-digits dropped and duplicates removed, and a hit needs the match count to be a
            // selected value. IsRepeat chooses what is counted: positions whose digit is in the
            // group, or group digits appearing anywhere. For group "12" and candidate 1,1,2,3,4
            // these give 3 and 2.
            if (!string.IsNullOrEmpty(value.Numbers))
            {
                List<int> numberList = value.Numbers.Where(p => "0123456789".Contains(p)).Select(p => int.Parse(p.ToString())).Distinct().ToList();
                List<int> values = value.ValueList.Where(p => p.IsSelect).Select(p => int.Parse(p.EName.ToDescription())).ToList();
                if (numberList.Count >= 1 && values.Count >= 1)
                {
                    _nseNarrowLength++;
                    if (value.IsRepeat)
                    {
                        for (int i = 0; i < _allIntLottery.Count; i++)
                        {
                            if (values.Contains(_allIntLottery[i].Count(p => numberList.Contains(p))))
                            {
                                _narrowResultIndex[i] += 1;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < _allIntLottery.Count; i++)
                        {
                            if (values.Contains(numberList.Count(p => _allIntLottery[i].Contains(p))))
                            {
                                _narrowResultIndex[i] += 1;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
