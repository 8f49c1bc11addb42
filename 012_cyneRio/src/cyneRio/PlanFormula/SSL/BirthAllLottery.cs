/*
 * Converts each period's analysed draw digits into the string form that a chosen plan formula
 * compares against, and fills in the list of every candidate value for that formula.
 * FormatLottData stores the search data and a maximum count in fields, then switches on the choice
 * item group to call one private handler. Each handler overwrites AllLottNumb and, for every
 * CLottAnalyData, replaces AnalyLottNumbTrans on the same object that is finally returned. Several
 * handlers also pick a variant by searching the text of the choice item name for substrings. The
 * handlers read the fields rather than taking parameters, so they depend on FormatLottData having
 * set both fields first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static zalvaVia.App;
using zenleNo.Classs;
using zenleNo.SSL.Enums;
using lanleTor;

namespace cyneRio.PlanFormula.SSL
{
    /// <summary>
    /// Holds per-call state in two fields, so one instance should not format two searches at the
    /// same time; a second call simply overwrites the fields.
    /// </summary>
    internal class BirthAllLottery
    {
        /// <summary>
        /// Shared by every handler: each one reads LottAnalyData and the choice item name from it
        /// and writes its results back into it, so the caller's object is changed in place.
        /// </summary>
        private CFormulaSearchData _searchData;
        /// <summary>
        /// Upper bound for candidate lists built with Enumerable.Range(0, _maxCount), giving the
        /// values 0 to _maxCount - 1; HeZhi uses _maxCount + 1 so that _maxCount itself is
        /// included.
        /// </summary>
        private int _maxCount;

        /// <summary>
        /// 格式化数据
        /// </summary>
        /// <param name="searchData"></param>
        internal CFormulaSearchData FormatLottData(CFormulaSearchData searchData)
        {
            // Must be stored before the switch, because every handler reads this field instead of
            // the parameter.
            _searchData = searchData;

            // Taken from the plan's default setup for this choice item before dispatch, so
            // handlers that size their candidate list from _maxCount see the value for the current
            // item.
            _maxCount = _searchData.ChoiceItemName.ToPlanFormulaDefaultSetUp().MaxCount;

            // 类型测试
            switch (searchData.ChoiceItemGroup)
            {
                
                #region 第1段

                // Each case calls exactly one handler; a group with no case here falls through the
                // switch with no default, and the data comes back unchanged.
                case EChoiceItemList_Group.DinWeiDan:
                    DinWeiDan();
                    break;

                case EChoiceItemList_Group.BuDinWeiDan:
                    BuDinWeiDan();
                    break;

                case EChoiceItemList_Group.DinWeiZhiXian:
                    DinWeiZhiXian();
                    break;

                case EChoiceItemList_Group.DinZouZhiXian:
                    DinZouZhiXian();
                    break;

                case EChoiceItemList_Group.DanXianDaDi:
                    DanXianDaDi();
                    break;

                case EChoiceItemList_Group.ZouXianDaDi:
                    ZouXianDaDi();
                    break;

                case EChoiceItemList_Group.RenXianDanMa:
                    RenXianDanMa();
                    break;

                case EChoiceItemList_Group.XinTai:
                    XinTai();
                    break;

                case EChoiceItemList_Group.ZhuenZhi:
                    ZhuenZhi();
                    break;

                case EChoiceItemList_Group.JiZhi:
                    JiZhi();
                    break;

                case EChoiceItemList_Group.DaXiao:
                    DaXiao();
                    break;

                case EChoiceItemList_Group.DanShuang:
                    DanShuang();
                    break;

                case EChoiceItemList_Group.ZhiHe:
                    ZhiHe();
                    break;

                case EChoiceItemList_Group.LouSou:
                    LouSou();
                    break;

                case EChoiceItemList_Group.RuShou:
                    RuShou();
                    break;

                case EChoiceItemList_Group.HeWeiRuShou:
                    HeWeiRuShou();
                    break;

                case EChoiceItemList_Group.KuaDou:
                    KuaDou();
                    break;

                case EChoiceItemList_Group.HeZhi:
                    HeZhi();
                    break;

                #endregion

                #region 第2段

                case EChoiceItemList_Group.HeWei:
                    HeWei();
                    break;
                case EChoiceItemList_Group.WeiJiHe:
                    WeiJiHe();
                    break;
                case EChoiceItemList_Group.HeBian:
                    HeBian();
                    break;
                case EChoiceItemList_Group.ChaBian:
                    ChaBian();
                    break;

                    
#endregion

            }

            // Returns the same instance that was passed in, now carrying the rewritten candidate
            // list and per-period transforms.
            return _searchData;
        }

        #region 定位胆(0)
        /// <summary>
        /// 定位胆(0)
        /// </summary>
        private void DinWeiDan()
        {
            // 数据格式(0-9)
            _searchData.AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();

            //获取每期开奖被分析数字
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Only the first analysed digit is kept, so a period with digits [3, 7] becomes
                // ["3"], matching the single-digit candidates 0 to 9.
                item.AnalyLottNumbTrans = new List<string>() { item.AnalyLottNumb.First().ToString() };
            }
        }
        #endregion

        #region 不定位胆(1)
        /// <summary>
        /// 不定位胆(1)
        /// </summary>
        private void BuDinWeiDan()
        {
            // 数据格式(接受号码组5行数据，每一行1-10个数字)
            _searchData.AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();

            //获取每期开奖被分析数字
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // 数据格式(开2个数字)
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }
        #endregion

        #region 定位直选(4)
        /// <summary>
        /// 定位直选(4)
        /// </summary>
        private void DinWeiZhiXian()
        {
            // 数据格式(10個数字)
            _searchData.AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();

            //获取每期开奖被分析数字
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // 数据格式(任选1个)
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }
        #endregion

        #region 定走直选(3)
        /// <summary>
        /// 定走直选(3)
        /// </summary>
        private void DinZouZhiXian()
        {
            // 数据格式(10個数字)
            _searchData.AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();

            //获取每期开奖被分析数字
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // 数据格式(任选1个)
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }
        #endregion

        #region 单线大底(5)
        /// <summary>
        /// 单线大底(5)
        /// </summary>
        /// <remarks>
        /// 不重复
        /// </remarks>
        private void DanXianDaDi()
        {
            // The API instance is created per call and used only to enumerate the candidate
            // combinations below.
            ICpApi cpApi = new CpApi();
            // 获取方案设置的投注注数
            int length = _searchData.ChoiceItemName.ToAnalyPosition().Count;

            // 基础参考位数：根据玩法组玩法组转换
            List<string[]> baseConsidRefrNumbList = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, length);
            // Each combination is joined with no separator, for example a combination of 1, 2 and
            // 3 becomes "123", so that it lines up with the drawn string built in the loop below;
            // the number of positions comes from ToAnalyPosition.
            _searchData.AllLottNumb = cpApi.GetLotteryNumberList(false, false, baseConsidRefrNumbList).Select(a => string.Concat((a))).ToList();

            //获取每期开奖被分析数字
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // 数据格式(开1个数字)
                item.AnalyLottNumbTrans = new List<string>() { string.Concat((item.AnalyLottNumb)) };
            }
        }
        #endregion

        #region 走线大底(6)
        /// <summary>
        /// 走线大底(6)
        /// </summary>
        /// <remarks>
        /// 可重复
        /// </remarks>
        private void ZouXianDaDi()
        {
            ICpApi cpApi = new CpApi();
            // 获取方案设置的投注注数
            int length = _searchData.ChoiceItemName.ToAnalyPosition().Count;

            // 基础参考位数：根据玩法组玩法组转换
            List<string[]> baseConsidRefrNumbList = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, length);

            // Built the same way as in DanXianDaDi, but with the second flag set to true.
            _searchData.AllLottNumb = cpApi.GetLotteryNumberList(false, true, baseConsidRefrNumbList).Select(a => string.Concat((a))).ToList();
            // Drops every candidate whose characters are all the same: "111" is removed, while
            // "112" and "123" stay.
            _searchData.AllLottNumb.RemoveAll(a => a.Distinct().Count() == 1);

            //获取每期开奖被分析数字
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Sorts the period's digit list in place, so the sorted order also remains on
                // AnalyLottNumb for any later reader; draws holding the same digits in a different
                // order, such as [5, 1, 3] and [3, 5, 1], both become "135".
                item.AnalyLottNumb.Sort();
                // 数据格式(开1个数字)
                item.AnalyLottNumbTrans = new List<string>() { string.Concat((item.AnalyLottNumb)) };
            }
        }
        #endregion

        #region 任选单码(2)
        /// <summary>
        /// 任选单码(2)
        /// </summary>
        private void RenXianDanMa()
        {
            // 数据格式(10個數字)
            _searchData.AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();

            //获取每期开奖被分析数字
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // 数据格式(任选1个)
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }
        #endregion

        #region 心态(7)
        /// <summary>
        /// 心态(7)
        /// </summary>
        private void XinTai()
        {
            // 数据格式(数字分布情况：500=全大|500=全小|440=09类)
            string s = "500|500|440";

            // The name's text decides the variant; the branches are tested in order and the first
            // match wins, and if none matches, AllLottNumb and every AnalyLottNumbTrans are left
            // as they were.
            string thisChoiceItemName = _searchData.ChoiceItemName.ToString();
            List<string> strGroup;
            string groupStr;
            ICpApi cpApi = new CpApi();
            // Each of the three branches builds one pattern string per analysed position and
            // passes the list to GetValueGroup to produce the candidate list.
            if (thisChoiceItemName.Contains("DaXiao"))
            {
                string numb = "500";
                // The list length equals the number of analysed positions, so three positions give
                // three copies of the pattern.
                strGroup = Enumerable.Range(0, _searchData.ChoiceItemName.ToAnalyPosition().Count).Select(a => numb).ToList();
                _searchData.AllLottNumb = cpApi.GetValueGroup(strGroup);

                //获取每期开奖被分析数字
                foreach (CLottAnalyData item in _searchData.LottAnalyData)
                {
                    // A digit of 5 or more is marked big, anything lower small; digits [7, 2, 5]
                    // give the string 大小大, one character per position in drawn order.
                    groupStr = string.Concat((item.AnalyLottNumb.Select(a => a >= 5 ? "大" : "小")));
                    item.AnalyLottNumbTrans = new List<string>() { groupStr };
                }
            }
            else if (thisChoiceItemName.Contains("DanShuang"))
            {
                string numb = "050";
                strGroup = Enumerable.Range(0, _searchData.ChoiceItemName.ToAnalyPosition().Count).Select(a => numb).ToList();
                _searchData.AllLottNumb = cpApi.GetValueGroup(strGroup);

                //获取每期开奖被分析数字
                foreach (CLottAnalyData item in _searchData.LottAnalyData)
                {
                    // Parity per digit, with 0 counted as even; digits [7, 2, 5] give 单双单.
                    groupStr = string.Concat((item.AnalyLottNumb.Select(a => a % 2 == 0 ? "双" : "单")));
                    item.AnalyLottNumbTrans = new List<string>() { groupStr };
                }
            }
            //其他
            else if (thisChoiceItemName.Contains("ZiHe"))
            {
                string numb = "040";
                strGroup = Enumerable.Range(0, _searchData.ChoiceItemName.ToAnalyPosition().Count).Select(a => numb).ToList();
                _searchData.AllLottNumb = cpApi.GetValueGroup(strGroup);

                //获取每期开奖被分析数字
                foreach (CLottAnalyData item in _searchData.LottAnalyData)
                {
                    // Only the digits 1, 2, 3 and 5 map to 质; every other digit, including 0 and
                    // 4, maps to 合, so [3, 4, 0] gives 质合合.
                    groupStr = string.Concat((item.AnalyLottNumb.Select(a => "1235".Contains(a.ToString()) ? "质" : "合")));
                    item.AnalyLottNumbTrans = new List<string>() { groupStr };
                }
            }
        }
        #endregion

        #region 形态-砖内之外(8)
        /// <summary>
        /// 形态-砖内之外(8)
        /// </summary>
        private void ZhuenZhi()
        {
            // 数据格式(十位数字格式化为0-9)
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            //获取每期开奖被分析数字
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Multiplying by 1.0 forces floating-point division before rounding, and midpoints
                // round away from zero: [1, 2, 4] averages 2.33 and gives "2", while [1, 2]
                // averages 1.5 and gives "2".
                int sum = (int)Math.Round(item.AnalyLottNumb.Sum() / (item.AnalyLottNumb.Count * 1.0), 0, MidpointRounding.AwayFromZero);

                item.AnalyLottNumbTrans = new List<string>() { sum.ToString() };
            }
        }
        #endregion

        #region 形态-极值(9)
        /// <summary>
        /// 形态-极值(9)
        /// </summary>
        private void JiZhi()
        {
            // 数据格式(0-9)
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            // "DaZhi" is checked before "XaoZhi"; a name matching neither leaves every
            // AnalyLottNumbTrans unchanged.
            string thisChoiceItemName = _searchData.ChoiceItemName.ToString();

            // 最大值
            if (thisChoiceItemName.Contains("DaZhi"))
            {
                //获取每期开奖被分析数字
                foreach (CLottAnalyData item in _searchData.LottAnalyData)
                {
                    // The largest digit of the period becomes the value, so [3, 8, 1] gives "8";
                    // the other branch takes the smallest, giving "1".
                    item.AnalyLottNumbTrans = new List<string>() { item.AnalyLottNumb.Max().ToString() };
                }
            }
            // 最小值
            else if (thisChoiceItemName.Contains("XaoZhi"))
            {
                //获取每期开奖被分析数字
                foreach (CLottAnalyData item in _searchData.LottAnalyData)
                {
                    item.AnalyLottNumbTrans = new List<string>() { item.AnalyLottNumb.Min().ToString() };
                }
            }
        }
        #endregion

        #region 大小(10)
        /// <summary>
        /// 大小(10)
        /// </summary>
        /// <remarks>
        /// 由5及其以上为大
        /// </remarks>
        private void DaXiao()
        {
            // 数据格式(大|小)
            _searchData.AllLottNumb = new List<string> { "大", "小" };
            // A name containing "HeWei" judges the last digit of the sum; any other name judges
            // only the first analysed digit.
            string thisChoiceItemName = _searchData.ChoiceItemName.ToString();
            string s = string.Empty;

            // 第1位与最后1位
            if (thisChoiceItemName.Contains("HeWei"))
            {
                //获取每期开奖被分析数字
                foreach (CLottAnalyData item in _searchData.LottAnalyData)
                {
                    //获取每期开奖被分析数字
                    s = string.Concat(item.AnalyLottNumb.Sum().ToString().Last());
                    // The last decimal digit of the sum is compared with 5: [7, 8, 9] sums to 24,
                    // its last digit is 4, so the result is 小.
                    s = (int.Parse(s) >= 5 ? "大" : "小");
                    item.AnalyLottNumbTrans = new List<string>() { s };
                }
            }
            else
            {
                //获取每期开奖被分析数字
                foreach (CLottAnalyData item in _searchData.LottAnalyData)
                {
                    //获取每期开奖被分析数字
                    s = (item.AnalyLottNumb.First() >= 5 ? "大" : "小");
                    // With first-digit mode, [6, 1, 0] is judged on 6 alone and gives 大.
                    item.AnalyLottNumbTrans = new List<string>() { s };
                }
            }
        }
        #endregion

        #region 单双(11)
        /// <summary>
        /// 单双(11)
        /// </summary>
        private void DanShuang()
        {
            // 数据格式(单|双)
            _searchData.AllLottNumb = new List<string> { "单", "双" };
            string thisChoiceItemName = _searchData.ChoiceItemName.ToString();
            string s = string.Empty;

            // 第1位与最后1位
            if (thisChoiceItemName.Contains("HeWei"))
            {
                //获取每期开奖被分析数字
                foreach (CLottAnalyData item in _searchData.LottAnalyData)
                {
                    //获取每期开奖被分析数字
                    s = string.Concat(item.AnalyLottNumb.Sum().ToString().Last());
                    // Same last-digit-of-sum rule as DaXiao: a sum of 24 ends in 4, which is even,
                    // so the result is 双; 0 also counts as even.
                    s = (int.Parse(s) % 2 == 0 ? "双" : "单");
                    item.AnalyLottNumbTrans = new List<string>() { s };
                }
            }
            else
            {
                //获取每期开奖被分析数字
                foreach (CLottAnalyData item in _searchData.LottAnalyData)
                {
                    //获取每期开奖被分析数字
                    s = (item.AnalyLottNumb.First() % 2 == 0 ? "双" : "单");
                    // Only the first analysed digit is tested, so [3, 8] gives 单.
                    item.AnalyLottNumbTrans = new List<string>() { s };
                }
            }
        }
        #endregion

        #region 质合(12)
        /// <summary>
        /// 质合(12)
        /// </summary>
        private void ZhiHe()
        {
            // 数据格式(质|合)
            _searchData.AllLottNumb = new List<string> { "质", "合" };
            string thisChoiceItemName = _searchData.ChoiceItemName.ToString();
            string s = string.Empty;

            // 第1位与最后1位
            if (thisChoiceItemName.Contains("HeWei"))
            {
                //获取每期开奖被分析数字
                foreach (CLottAnalyData item in _searchData.LottAnalyData)
                {
                    //获取每期开奖被分析数字
                    s = string.Concat(item.AnalyLottNumb.Sum().ToString().Last());
                    // Because s is a single character, the substring test is a check for
                    // membership in 1, 2, 3 and 5: a sum of 23 ends in 3 and gives 质, while a sum
                    // of 20 ends in 0 and gives 合.
                    s = ("1235".Contains(s) ? "质" : "合");
                    item.AnalyLottNumbTrans = new List<string>() { s };
                }
            }
            else
            {
                //获取每期开奖被分析数字
                foreach (CLottAnalyData item in _searchData.LottAnalyData)
                {
                    //获取每期开奖被分析数字
                    s = ("1235".Contains(item.AnalyLottNumb.First().ToString()) ? "质" : "合");
                    // Uses the same digit set on the first analysed digit alone.
                    item.AnalyLottNumbTrans = new List<string>() { s };
                }
            }
        }
        #endregion

        #region 偶奇形态(13)
        /// <summary>
        /// 偶奇形态(13)
        /// </summary>
        private void LouSou()
        {
            // 数据格式(0-9)
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            // 号码%3向下取整(该值在0-2之间)
            int mode = 3;
            // Holds the text of the remainder, not a sum.
            string sum = string.Empty;

            //获取每期开奖被分析数字
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // The first analysed digit modulo 3 gives a value in the range 0 to 2, for example
                // 7 gives "1"; the candidate list above still spans 0 to _maxCount - 1.
                sum = (item.AnalyLottNumb.First() % mode).ToString();
                item.AnalyLottNumbTrans = new List<string>() { sum };
            }
        }
        #endregion

        #region 余01(14)
        /// <summary>
        /// 余01(14)
        /// </summary>
        private void RuShou()
        {

            // 数据格式(0-9)
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            string thisChoiceItemName = _searchData.ChoiceItemName.ToString();

            // 方案_除数
            int mode = int.MaxValue;
            // The divisor comes from the name: "RuSi" selects 4 and "RuWu" selects 5, and this
            // order means a name containing both uses 4.
            if (thisChoiceItemName.Contains("RuSi"))
            {
                mode = 4;
            }
            else if (thisChoiceItemName.Contains("RuWu"))
            {
                mode = 5;
            }

            // Holds the text of the remainder, not a sum.
            string sum = string.Empty;

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // With divisor 4, a first digit of 9 gives "1"; if neither keyword matched, the
                // divisor stays int.MaxValue, so a non-negative digit is returned unchanged.
                sum = (item.AnalyLottNumb.First() % mode).ToString();
                item.AnalyLottNumbTrans = new List<string>() { sum };
            }
        }
        #endregion

        #region 合围余28(15)
        /// <summary>
        /// 合围余28(15)
        /// </summary>
        private void HeWeiRuShou()
        {
            // 数据格式(0-9)
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            // Same divisor selection as RuShou, with "RuSan" for 3 added and checked first.
            string thisChoiceItemName = _searchData.ChoiceItemName.ToString();

            // 方案_除数
            int mode = int.MaxValue;
            if (thisChoiceItemName.Contains("RuSan"))
            {
                mode = 3;
            }
            else if (thisChoiceItemName.Contains("RuSi"))
            {
                mode = 4;
            }
            else if (thisChoiceItemName.Contains("RuWu"))
            {
                mode = 5;
            }

            // Holds the text of the remainder, not a sum.
            string sum = string.Empty;

            //获取每期开奖被分析数字
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Takes the last decimal digit of the sum, then the remainder: a sum of 17 ends in
                // 7, which gives 1 for divisor 3, 3 for divisor 4 and 2 for divisor 5.
                sum = (int.Parse(string.Concat(item.AnalyLottNumb.Sum().ToString().Last())) % mode).ToString();
                item.AnalyLottNumbTrans = new List<string>() { sum };
            }
        }
        #endregion

        #region 跨度(16)
        /// <summary>
        /// 跨度(16)
        /// </summary>
        private void KuaDou()
        {
            // 数据格式(0-9)
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            // 差值
            int number = -1;

            //获取每期开奖被分析数字
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // 号码最大值与最小值的“减法”运算
                number = item.AnalyLottNumb.Max() - item.AnalyLottNumb.Min();
                // The span is the largest digit minus the smallest, so [2, 9, 4] gives "7" and a
                // period of equal digits gives "0".
                item.AnalyLottNumbTrans = new List<string>() { number.ToString() };
            }
        }
        #endregion

        #region 和值
        /// <summary>
        /// 和值
        /// </summary>
        private void HeZhi()
        {
            // 数据格式(0-26)
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount + 1).Select(a => a.ToString()).ToList();

            //获取每期开奖被分析数字
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // The sum is padded to at least two characters, so 7 becomes "07" while 15 stays
                // "15"; the candidate list above is built without padding.
                item.AnalyLottNumbTrans = new List<string>() { item.AnalyLottNumb.Sum().ToString().PadLeft(2, '0') };
            }

        }
        #endregion

        #region 和围
        /// <summary>
        /// 和围
        /// </summary>
        private void HeWei()
        {
            // 数据格式(0-9)
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            //获取每期开奖被分析数字
            string s = string.Empty;
            // The value is the last decimal digit of the digit sum, always a single character from
            // 0 to 9.
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // [6, 8, 9] sums to 23, so the stored value is "3".
                s = string.Concat(item.AnalyLottNumb.Sum().ToString().Last());

                item.AnalyLottNumbTrans = new List<string>() { s };
            }
        }
        #endregion

        #region 围极和
        /// <summary>
        /// 围极和
        /// </summary>
        private void WeiJiHe()
        {
            // 数据格式(0-9)
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            //获取每期开奖被分析数字
            int sum;
            string s;

            // 百位为个位权重
            if (_searchData.ChoiceItemName.ToString().Contains("Zhen"))
            {
                // 个位为百位
                foreach (CLottAnalyData item in _searchData.LottAnalyData)
                {
                    // The sum is reset for every period; positions are then weighted 1, 2, 3 and
                    // so on from the first digit.
                    sum = 0;
                    // 各位权重
                    for (int k = 0; k < item.AnalyLottNumb.Count; k++)
                    {
                        // For [2, 5, 7] this gives 2×1 + 5×2 + 7×3 = 33, and only the last digit
                        // "3" is kept.
                        sum += item.AnalyLottNumb[k] * (k + 1);
                    }

                    s = string.Concat(sum.ToString().Last());

                    item.AnalyLottNumbTrans = new List<string>() { s };
                }
            }
            else
            {
                //个位为百位
                foreach (CLottAnalyData item in _searchData.LottAnalyData)
                {
                    // Here the weights run in reverse, from the digit count down to 1.
                    sum = 0;
                    int count = item.AnalyLottNumb.Count;
                    // 各位权重
                    for (int k = 0; k < count; k++)
                    {
                        // The expression count + 1 - (k + 1) equals count - k, so [2, 5, 7] gives
                        // 2×3 + 5×2 + 7×1 = 23, and "3" is kept.
                        sum += item.AnalyLottNumb[k] * (count + 1 - (k + 1));

                    }

                    s = string.Concat(sum.ToString().Last());

                    item.AnalyLottNumbTrans = new List<string>() { s };
                }
            }
        }
        #endregion

        #region 合边
        /// <summary>
        /// 合边
        /// </summary>
        private void HeBian()
        {
            // 数据格式(0-9)
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();


            //获取每期开奖被分析数字
            int edgeAColSum;
            // Indexes 0, 1 and 2 are read directly, so each period needs at least three analysed
            // digits or the indexer throws.
            int edgeABCSum;
            string s = string.Empty;

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // 百位与十位总和
                edgeAColSum = item.AnalyLottNumb[0] + item.AnalyLottNumb[1];
                // The middle digit is counted in both edge sums, so the total is a + 2b + c.
                edgeABCSum = item.AnalyLottNumb[1] + item.AnalyLottNumb[2];
                // For [1, 4, 6] the edge sums are 5 and 10, their total 15 ends in 5, and "5" is
                // stored.
                s = string.Concat((edgeAColSum + edgeABCSum).ToString().Last());

                item.AnalyLottNumbTrans = new List<string>() { s };

            }
        }
        #endregion

        #region 差边
        /// <summary>
        /// 差边
        /// </summary>
        private void ChaBian()
        {
            // 数据格式(0-9)
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            //获取每期开奖被分析数字
            int edgeAColSum;
            string s = string.Empty;

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // 百位与十位差值
                int leftNumbSum = item.AnalyLottNumb[0] < item.AnalyLottNumb[1] ? (item.AnalyLottNumb[0] + 10 - item.AnalyLottNumb[1]) : (item.AnalyLottNumb[0] - item.AnalyLottNumb[1]);
                // A difference that would go negative is wrapped by adding 10, so the result
                // always lies between 0 and 9; for digits 4 and 6 it gives 4 + 10 - 6 = 8.
                edgeAColSum = item.AnalyLottNumb[1] < item.AnalyLottNumb[2] ? (item.AnalyLottNumb[1] + 10 - item.AnalyLottNumb[2]) : (item.AnalyLottNumb[1] - item.AnalyLottNumb[2]);
                // For [1, 4, 6] the left difference wraps to 7 and the right one to 8, so the
                // value is |7 - 8| = 1; the result ranges from 0 to 9.
                s = (Math.Abs(leftNumbSum - edgeAColSum)).ToString();

                item.AnalyLottNumbTrans = new List<string>() { s };
            }
        }
        #endregion

        #region 龙虎
        /// <summary>
        /// 龙虎
        /// </summary>
        private void LongHu()
        {
            // 数据格式(龙|虎)
            _searchData.AllLottNumb = new List<string> { "龙", "虎" };

            //获取每期开奖被分析数字
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Only the first two analysed digits are compared: [5, 3] gives 龙, [3, 5] gives 虎,
                // and equal digits give 和, a value that is not in the candidate list set above.
                if (item.AnalyLottNumb[0] > item.AnalyLottNumb[1])
                {
                    item.AnalyLottNumbTrans = new List<string>() { "龙" };
                }
                else if (item.AnalyLottNumb[0] < item.AnalyLottNumb[1])
                {
                    item.AnalyLottNumbTrans = new List<string>() { "虎" };
                }
                else
                {
                    item.AnalyLottNumbTrans = new List<string>() { "和" };
                }
            }
        }
        #endregion


    }
}
