/*
 * Converts lottery draw records into the form a plan-formula search compares against. For the
 * chosen item group it fills AllLottNumb with every candidate value and rewrites each record's
 * AnalyLottNumb digits into AnalyLottNumbTrans strings that use the same vocabulary.
 * FormatLottData is the only non-private entry point: it stores the search data and the item's
 * MaxCount in fields, then dispatches on ChoiceItemGroup to exactly one private method that reads
 * those fields. Candidates are built inline (digits 0–9, numbers below MaxCount, or repeated
 * labels) or obtained from CpApi and joined into strings. The same CFormulaSearchData object is
 * modified in place and returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static zalvaVia.App;
using zenleNo;
using zenleNo.Classs;
using zenleNo.SSC.Enums;
using lanleTor;

namespace cyneRio.PlanFormula.SSC
{
    /// <summary>
    /// Holds per-call state in two fields, so the private transform methods only work after
    /// FormatLottData has set them.
    /// </summary>
    class BirthAllLottery
    {
        /// <summary>
        /// The search data being rewritten. It is assigned at the start of FormatLottData and read
        /// by every transform method.
        /// </summary>
        private CFormulaSearchData _searchData;
        /// <summary>
        /// Exclusive upper bound of the numeric candidate lists used by HeWei, HeZhi, KuaDou,
        /// LouSou, RuShou, HeWeiRuShou, ZhuenZhi, JiZhi, WeiJiHe, HeBian and ChaBian. Taken from
        /// the default setup of the chosen item.
        /// </summary>
        private int _maxCount;

        /// <summary>
        /// 整理彩票数据
        /// </summary>
        internal CFormulaSearchData FormatLottData(CFormulaSearchData searchData)
        {
            // Must be stored before the switch, because the dispatched method works only through
            // this field and not through the parameter.
            _searchData = searchData;
            // Read once per call. If MaxCount is 10, for example, the numeric candidate lists
            // become "0" through "9".
            _maxCount = PublicExtendedFun.ToPlanFormulaDefaultSetUp(_searchData.ChoiceItemName).MaxCount;

            // A group without a case leaves AllLottNumb and every AnalyLottNumbTrans untouched,
            // and the object comes back unchanged.
            switch (searchData.ChoiceItemGroup)
            {
                //定位胆
                case EChoiceItemList_Group.DinWeiDan:
                    DinWeiDan();
                    break;

                //不定位胆
                case EChoiceItemList_Group.BuDinWeiDan:
                    BuDinWeiDan();
                    break;

                //任选单码
                case EChoiceItemList_Group.RenXianDanMa:
                    RenXianDanMa();
                    break;

                //定位走势
                case EChoiceItemList_Group.DinZouZhiXian:
                    DinZouZhiXian();
                    break;

                //定位直线
                case EChoiceItemList_Group.DinWeiZhiXian:
                    DinWeiZhiXian();
                    break;

                //单现大底
                case EChoiceItemList_Group.DanXianDaDi:
                    DanXianDaDi();
                    break;

                //走现大底
                case EChoiceItemList_Group.ZouXianDaDi:
                    ZouXianDaDi();
                    break;

                //任选单式
                case EChoiceItemList_Group.RenXianDanShi:
                    RenXianDanShi();
                    break;

                //任选走现
                case EChoiceItemList_Group.RenXianZouXian:
                    RenXianZouXian();
                    break;

                //大小定位
                case EChoiceItemList_Group.DaXiaoDin:
                    DaXiaoDin();
                    break;

                //大小和位
                case EChoiceItemList_Group.DaXiaoHei:
                    DaXiaoHei();
                    break;

                //大小尾位
                case EChoiceItemList_Group.DaXiaoWei:
                    DaXiaoWei();
                    break;

                //单双定位
                case EChoiceItemList_Group.DanShuangDin:
                    DanShuangDin();
                    break;

                //单双和位
                case EChoiceItemList_Group.DanShuangHei:
                    DanShuangHei();
                    break;

                //值和定位
                case EChoiceItemList_Group.ZhiHeDin:
                    ZhiHeDin();
                    break;

                //值和尾位
                case EChoiceItemList_Group.ZhiHeWei:
                    ZhiHeWei();
                    break;

                //合位
                case EChoiceItemList_Group.HeWei:
                    HeWei();
                    break;

                //和值
                case EChoiceItemList_Group.HeZhi:
                    HeZhi();
                    break;

                //龙虎头
                case EChoiceItemList_Group.LongHu:
                    LongHu();
                    break;

                //形态
                case EChoiceItemList_Group.XinTai:
                    XinTai();
                    break;

                //跨度
                case EChoiceItemList_Group.KuaDou:
                    KuaDou();
                    break;

                //楼搜
                case EChoiceItemList_Group.LouSou:
                    LouSou();
                    break;

                //乳首
                case EChoiceItemList_Group.RuShou:
                    RuShou();
                    break;

                //和尾乳首
                case EChoiceItemList_Group.HeWeiRuShou:
                    HeWeiRuShou();
                    break;

                //撞值
                case EChoiceItemList_Group.ZhuenZhi:
                    ZhuenZhi();
                    break;

                //极值
                case EChoiceItemList_Group.JiZhi:
                    JiZhi();
                    break;

                //尾极和
                case EChoiceItemList_Group.WeiJiHe:
                    WeiJiHe();
                    break;

                //和边
                case EChoiceItemList_Group.HeBian:
                    HeBian();
                    break;

                //差边
                case EChoiceItemList_Group.ChaBian:
                    ChaBian();
                    break;
            }

            // The returned object is the same instance that was passed in, now mutated.
            return _searchData;
        }

        /// <summary>
        /// 定位胆
        /// </summary>
        private void DinWeiDan()
        {
            // Candidates are the ten single digits "0"–"9".
            _searchData.AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            //转变后的数据
            foreach (var item in _searchData.LottAnalyData)
            {
                // Only the first analysed digit counts, so a record [3,7,2] becomes ["3"].
                item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.First().ToString() };
            }
        }

        /// <summary>
        /// 不定位胆
        /// </summary>
        private void BuDinWeiDan()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            //转变后的数据
            foreach (var item in _searchData.LottAnalyData)
            {
                // Every analysed digit becomes its own entry, so [3,7,2] becomes ["3","7","2"].
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }

        /// <summary>
        /// 任选单码
        /// </summary>
        private void RenXianDanMa()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            //转变后的数据
            foreach (var item in _searchData.LottAnalyData)
            {
                // Same per-digit expansion as BuDinWeiDan. The two groups differ only in how the
                // caller chose the analysed positions.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }

        /// <summary>
        /// 定位走势
        /// </summary>
        private void DinWeiZhiXian()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            //转变后的数据
            foreach (var item in _searchData.LottAnalyData)
            {
                // Each digit is kept as a separate string, in draw order.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }

        /// <summary>
        /// 定走直线
        /// </summary>
        private void DinZouZhiXian()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            //转变后的数据
            foreach (var item in _searchData.LottAnalyData)
            {
                // Identical transformation to DinWeiZhiXian. Keep the two in step if one changes.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }

        /// <summary>
        /// 单现大底
        /// </summary>
        private void DanXianDaDi()
        {
            ICpApi cpApi = new CpApi();
            // The number of analysed positions decides how many digits long each candidate string
            // is.
            int count = PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count;
            var numberList = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, count);

            // The first two arguments are both false here. Each returned digit group is joined
            // without separators, so candidates and transformed draws are plain digit strings.
            _searchData.AllLottNumb = cpApi.GetLotteryNumberList(false, false, numberList).Select(a => string.Concat(a)).ToList();

            //转变后的数据
            foreach (var item in _searchData.LottAnalyData)
            {
                // The whole draw is joined in its original order, so [3,7,2] becomes the single
                // string "372".
                item.AnalyLottNumbTrans = new List<string> { string.Concat(item.AnalyLottNumb) };
            }
        }

        /// <summary>
        /// 走现大底
        /// </summary>
        private void ZouXianDaDi()
        {
            ICpApi cpApi = new CpApi();
            int count = PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count;
            var numberList = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, count);

            // Differs from DanXianDaDi only in the second argument being true.
            _searchData.AllLottNumb = cpApi.GetLotteryNumberList(false, true, numberList).Select(a => string.Concat(a)).ToList();
            // Drops every candidate whose characters are all equal, such as "333", because
            // Distinct leaves one character or fewer.
            _searchData.AllLottNumb.RemoveAll(a => Enumerable.Distinct(a).Count() <= 1);//移除所有的可以组合出豹子的数据

            //转变后的数据
            foreach (var item in _searchData.LottAnalyData)
            {
                // Sorts the record's own AnalyLottNumb list in place, so the caller's data stays
                // sorted after this call. [3,7,2] becomes [2,3,7] and then "237", which matches
                // the form of the candidate strings.
                item.AnalyLottNumb.Sort();
                item.AnalyLottNumbTrans = new List<string> { string.Concat(item.AnalyLottNumb) };
            }
        }

        /// <summary>
        /// 任选单式
        /// </summary>
        private void RenXianDanShi()
        {
            // Converts the enum value to its name so that the checks below can test substrings of
            // it.
            string choiceItemName = _searchData.ChoiceItemName.ToString();
            int analyCount = 0;
            // The order of the checks matters if a name contains more than one of these
            // substrings. "RenErQH" does not contain "RenEr_", so it reaches its own branch.
            if (choiceItemName.Contains("RenEr_"))
            {
                analyCount = 2;
            }
            else if (choiceItemName.Contains("RenSan_"))
            {
                analyCount = 3;
            }
            else if (choiceItemName.Contains("RenErQH"))
            {
                // 1245 and 12345 are not combination sizes. They are codes that select the
                // fixed-window branches further down.
                analyCount = 1245;
            }
            else if (choiceItemName.Contains("RenSanQZH"))
            {
                analyCount = 12345;
            }
            // An item name that matches none of the patterns leaves the data untouched.
            if (analyCount > 0)
            {
                #region 生成的字符串数组

                // Digit-string length for the candidate list. It is set only for the RenEr_ and
                // RenSan_ names and stays 0 for the two window codes.
                int count = 0;
                if (choiceItemName.Contains("RenEr_"))
                {
                    count = 2;
                }
                else if (choiceItemName.Contains("RenSan_"))
                {
                    count = 3;
                }
                ICpApi cpApi = new CpApi();
                var numberList = PublicExtendedFun.GetBaseNumberString
                    (AppCoreProject.GameTypeGroup, count);
                _searchData.AllLottNumb = cpApi.GetLotteryNumberList(false, false, numberList).Select(a => string.Concat(a)).ToList();

                //转变后的数据
                List<int[]> list;
                // For sizes 2 and 3, the digit groups come from FunHelper.GetCombination over the
                // draw, each joined as returned.
                if (analyCount == 2 || analyCount == 3)
                {
                    foreach (var item in _searchData.LottAnalyData)
                    {
                        list = FunHelper.GetCombination(item.AnalyLottNumb, analyCount);
                        item.AnalyLottNumbTrans = list.Select(a => string.Concat(a)).ToList();
                    }
                }
                else if (analyCount == 1245)
                {
                    // Takes the first two and the last two digits. A five-digit draw [1,2,3,4,5]
                    // gives "12" and "45".
                    foreach (var item in _searchData.LottAnalyData)
                    {
                        list = new List<int[]>();
                        list.Add(item.AnalyLottNumb.Take(2).ToArray());
                        list.Add(item.AnalyLottNumb.Skip(item.AnalyLottNumb.Count - 2).ToArray());
                        item.AnalyLottNumbTrans = list.Select(a => string.Concat(a)).ToList();
                    }
                }
                else if (analyCount == 12345)
                {
                    // Takes the three-digit windows at the front, at positions 1 to 3, and at the
                    // back, so [1,2,3,4,5] gives "123", "234" and "345".
                    foreach (var item in _searchData.LottAnalyData)
                    {
                        list = new List<int[]>();
                        list.Add(item.AnalyLottNumb.Take(3).ToArray());
                        // GetRange(1, 3) needs at least four digits in the draw, or it throws.
                        list.Add(item.AnalyLottNumb.GetRange(1, 3).ToArray());
                        list.Add(item.AnalyLottNumb.Skip(item.AnalyLottNumb.Count - 3).ToArray());
                        item.AnalyLottNumbTrans = list.Select(a => string.Concat(a)).ToList();
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// 任选走现
        /// </summary>
        private void RenXianZouXian()
        {
            // Mirrors RenXianDanShi, except that the candidates and the extracted groups are
            // order-independent.
            string choiceItemName = _searchData.ChoiceItemName.ToString();
            int analyCount = 0;
            if (choiceItemName.Contains("RenEr_"))
            {
                analyCount = 2;
            }
            else if (choiceItemName.Contains("RenSan_"))
            {
                analyCount = 3;
            }
            else if (choiceItemName.Contains("RenErQH"))
            {
                analyCount = 1245;
            }
            else if (choiceItemName.Contains("RenSanQZH"))
            {
                analyCount = 12345;
            }
            // When no pattern matches, the candidates and the transforms are left as they were.
            if (analyCount > 0)
            {
                #region 生成的字符串数组

                int count = 0;
                if (choiceItemName.Contains("RenEr_"))
                {
                    count = 2;
                }
                else if (choiceItemName.Contains("RenSan_"))
                {
                    count = 3;
                }
                ICpApi cpApi = new CpApi();
                var numberList = PublicExtendedFun.GetBaseNumberString
                    (AppCoreProject.GameTypeGroup, count);
                // The second argument is true here, unlike the single-order variant.
                _searchData.AllLottNumb = cpApi.GetLotteryNumberList(false, true, numberList).Select(a => string.Concat(a)).ToList();
                // Removes candidates made of one repeated digit, for example "22".
                _searchData.AllLottNumb.RemoveAll(a => Enumerable.Distinct(a).Count() <= 1);//移除所有的可以组合出豹子的数据

                //转变后的数据
                List<int[]> list;
                if (analyCount == 2 || analyCount == 3)
                {
                    foreach (var item in _searchData.LottAnalyData)
                    {
                        list = FunHelper.GetCombination(item.AnalyLottNumb, analyCount);
                        // Each group's digits are sorted ascending before joining, so a group
                        // [5,4] yields "45". Sorted strings can be compared with the candidate
                        // strings whatever order the digits were drawn in.
                        item.AnalyLottNumbTrans = list.Select(a => string.Concat(a.OrderBy(p => p))).ToList();
                    }
                }
                else if (analyCount == 1245)
                {
                    foreach (var item in _searchData.LottAnalyData)
                    {
                        list = new List<int[]>();
                        list.Add(item.AnalyLottNumb.Take(2).ToArray());
                        list.Add(item.AnalyLottNumb.Skip(item.AnalyLottNumb.Count - 2).ToArray());
                        // The front and back pairs are sorted inside each pair, so [9,2,3,4,1]
                        // gives "29" and "14".
                        item.AnalyLottNumbTrans = list.Select(a => string.Concat(a.OrderBy(p => p))).ToList();
                    }
                }
                else if (analyCount == 12345)
                {
                    foreach (var item in _searchData.LottAnalyData)
                    {
                        list = new List<int[]>();
                        list.Add(item.AnalyLottNumb.Take(3).ToArray());
                        list.Add(item.AnalyLottNumb.GetRange(1, 3).ToArray());
                        list.Add(item.AnalyLottNumb.Skip(item.AnalyLottNumb.Count - 3).ToArray());
                        // Each window is sorted. [5,1,3,2,4] gives "135", "123" and "234".
                        item.AnalyLottNumbTrans = list.Select(a => string.Concat(a.OrderBy(p => p))).ToList();
                    }
                }

                #endregion
            }
        }


        /// <summary>
        /// 大小定位
        /// </summary>
        private void DaXiaoDin()
        {
            // Builds 100 candidate labels, with "大" at even indexes and "小" at odd ones.
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "大" : "小").ToList();
            string tempStr = string.Empty;

            //数据转化
            foreach (var item in _searchData.LottAnalyData)
            {
                // The first analysed digit decides the label: 5 to 9 gives "大" and 0 to 4 gives
                // "小".
                tempStr = item.AnalyLottNumb.First() >= 5 ? "大" : "小";
                item.AnalyLottNumbTrans = new List<string> { tempStr };
            }
        }

        /// <summary>
        /// 大小和位
        /// </summary>
        private void DaXiaoHei()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "大" : "小").ToList();
            string choiceItemName = _searchData.ChoiceItemName.ToString();
            string tempStr = string.Empty;
            int n = -1;

            // The threshold for the digit sum depends on how many positions the item's name
            // covers.
            if (choiceItemName.Contains("ErXin"))
            {
                n = 10;
            }
            else if (choiceItemName.Contains("SanXin"))
            {
                n = 14;
            }
            else if (choiceItemName.Contains("SiXin"))
            {
                n = 19;
            }
            else if (choiceItemName.Contains("WuXin"))
            {
                n = 23;
            }

            // n stays -1 when the name matches none of the patterns, and then no record gets a
            // transform.
            if (n > -1)
            {
                //数据转化
                foreach (var item in _searchData.LottAnalyData)
                {
                    // For example, under SanXin (n = 14) a draw [3,7,2] sums to 12 and becomes
                    // "小", while [5,5,4] sums to exactly 14 and becomes "大".
                    tempStr = item.AnalyLottNumb.Sum() >= n ? "大" : "小";
                    item.AnalyLottNumbTrans = new List<string> { tempStr };
                }
            }
        }

        /// <summary>
        /// 大小尾位
        /// </summary>
        private void DaXiaoWei()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "大" : "小").ToList();
            string tempStr = string.Empty;

            //数据转化
            foreach (var item in _searchData.LottAnalyData)
            {
                // Takes the last character of the digit sum as its ones digit. A sum of 12 gives
                // "2" and a sum of 15 gives "5".
                tempStr = item.AnalyLottNumb.Sum().ToString().Last().ToString();
                // A ones digit of 5 or more gives "大". So 12 becomes "小" and 15 becomes "大".
                tempStr = int.Parse(tempStr) >= 5 ? "大" : "小";
                item.AnalyLottNumbTrans = new List<string> { tempStr };
            }
        }

        /// <summary>
        /// 单双定位
        /// </summary>
        private void DanShuangDin()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "双" : "单").ToList();
            string tempStr = string.Empty;
            //数据转化
            foreach (var item in _searchData.LottAnalyData)
            {
                // The parity of the first digit decides the label. 4 gives "双" and 7 gives "单".
                tempStr = item.AnalyLottNumb.First() % 2 == 0 ? "双" : "单";
                item.AnalyLottNumbTrans = new List<string> { tempStr };
            }
        }

        /// <summary>
        /// 单双和位
        /// </summary>
        private void DanShuangHei()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "双" : "单").ToList();
            string tempStr = string.Empty;
            //数据转化
            foreach (var item in _searchData.LottAnalyData)
            {
                // The parity of the digit sum decides the label. [3,7,2] sums to 12 and gives "双".
                tempStr = item.AnalyLottNumb.Sum() % 2 == 0 ? "双" : "单";
                item.AnalyLottNumbTrans = new List<string> { tempStr };
            }
        }

        /// <summary>
        /// 值和定位
        /// </summary>
        private void ZhiHeDin()
        {
            // Candidates are 100 labels alternating "质" and "合", starting with "质".
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "质" : "合").ToList();
            string tempStr = string.Empty;
            //数据转化
            foreach (var item in _searchData.LottAnalyData)
            {
                // A digit whose text occurs in "12357" is labelled "质". Every other digit,
                // including 0 and 9, is "合".
                tempStr = "12357".Contains(item.AnalyLottNumb.First().ToString()) ? "质" : "合";
                item.AnalyLottNumbTrans = new List<string> { tempStr };
            }
        }

        /// <summary>
        /// 值和尾位
        /// </summary>
        private void ZhiHeWei()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "质" : "合").ToList();
            string tempStr = string.Empty;
            //数据转化
            foreach (var item in _searchData.LottAnalyData)
            {
                // Works on the ones digit of the sum. [3,7,2] sums to 12, whose ones digit "2"
                // gives "质".
                tempStr = item.AnalyLottNumb.Sum().ToString().Last().ToString();
                tempStr = "12357".Contains(tempStr) ? "质" : "合";
                item.AnalyLottNumbTrans = new List<string> { tempStr };
            }
        }

        /// <summary>
        /// 合尾
        /// </summary>
        private void HeWei()
        {
            // Candidates are the numbers from 0 up to _maxCount minus 1, as plain strings.
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();
            var tempStr = string.Empty;
            //数据转换
            foreach (var item in _searchData.LottAnalyData)
            {
                // The ones digit of the sum, so [3,7,2] gives "2" and [9,9,9] (sum 27) gives "7".
                tempStr = item.AnalyLottNumb.Sum().ToString().Last().ToString();
                item.AnalyLottNumbTrans = new List<string> { tempStr };
            }
        }

        /// <summary>
        /// 和值
        /// </summary>
        private void HeZhi()
        {
            // Candidates are zero-padded to two characters, so that they equal the padded sums
            // below.
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            //数据转化
            foreach (var item in _searchData.LottAnalyData)
            {
                // Sum 7 becomes "07" and sum 12 becomes "12". A sum of three or more digits keeps
                // its full length.
                item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.Sum().ToString().PadLeft(2, '0') };
            }
        }

        /// <summary>
        /// 龙虎头
        /// </summary>
        private void LongHu()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "龙" : "虎").ToList();

            //数据转化
            foreach (var item in _searchData.LottAnalyData)
            {
                // Compares the first two analysed positions only. Any further digits are ignored.
                if (item.AnalyLottNumb[0] > item.AnalyLottNumb[1])
                {
                    item.AnalyLottNumbTrans = new List<string> { "龙" };
                }
                else if (item.AnalyLottNumb[0] < item.AnalyLottNumb[1])
                {
                    item.AnalyLottNumbTrans = new List<string> { "虎" };
                }
                else
                {
                    // Equal digits give "和". The candidate list holds only "龙" and "虎".
                    item.AnalyLottNumbTrans = new List<string> { "和" };
                }
            }
        }

        /// <summary>
        /// 形态
        /// </summary>
        private void XinTai()
        {
            string guid;
            string choiceItemName = _searchData.ChoiceItemName.ToString();
            ICpApi cpApi = new CpApi();
            // Each branch builds its candidates in the same way and differs only in how the digits
            // are labelled. If no branch matches, nothing is changed.
            if (choiceItemName.Contains("DaXiao"))
            {
                //最终的号码集合
                guid = "0123456789";

                //遍历组合的名称,主要是基于传参的形态
                List<string> combinationName = Enumerable.Range(0, PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count)
                    .Select(a => guid).ToList();

                //根据传参组合基本的序列号
                _searchData.AllLottNumb = cpApi.GetValueGroup(combinationName);

                //数据转化
                foreach (var item in _searchData.LottAnalyData)
                {
                    // Each digit is labelled on its own and the labels are joined. [3,7,2] becomes
                    // "小大小".
                    var tempStr = string.Concat(item.AnalyLottNumb.Select(a => a >= 5 ? "大" : "小"));
                    item.AnalyLottNumbTrans = new List<string> { tempStr };
                }
            }
            else if (choiceItemName.Contains("DanShuang"))
            {
                //最终的号码集合
                guid = "0123456789";

                //遍历组合的名称,主要是基于传参的形态
                List<string> combinationName = Enumerable.Range(0, PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count)
                    .Select(a => guid).ToList();

                //根据传参组合基本的序列号
                _searchData.AllLottNumb = cpApi.GetValueGroup(combinationName);

                //数据转化
                foreach (var item in _searchData.LottAnalyData)
                {
                    // Labels by parity position by position, so [3,7,2] becomes "单单双".
                    var tempStr = string.Concat(item.AnalyLottNumb.Select(a => a % 2 == 0 ? "双" : "单"));
                    item.AnalyLottNumbTrans = new List<string> { tempStr };
                }
            }
            else if (choiceItemName.Contains("ZiHe"))
            {
                //最终的号码集合
                guid = "0123456789";

                //遍历组合的名称,主要是基于传参的形态
                List<string> combinationName = Enumerable.Range(0, PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count)
                    .Select(a => guid).ToList();

                //根据传参组合基本的序列号
                _searchData.AllLottNumb = cpApi.GetValueGroup(combinationName);

                //数据转化
                foreach (var item in _searchData.LottAnalyData)
                {
                    // Applies the "12357" membership test to each digit, so [3,7,4] becomes "质质合".
                    var tempStr = string.Concat(item.AnalyLottNumb.Select(a => "12357".Contains(a.ToString()) ? "质" : "合"));
                    item.AnalyLottNumbTrans = new List<string> { tempStr };
                }
            }
        }

        /// <summary>
        /// 跨度
        /// </summary>
        private void KuaDou()
        {
            // The span of a draw is at most 9 for single digits, so _maxCount decides whether the
            // candidates go beyond that.
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            //数据转化
            int tempValue = -1;
            foreach (var item in _searchData.LottAnalyData)
            {
                // The span is the largest digit minus the smallest. [3,7,2] gives 5. The draw must
                // hold at least one digit, or Max throws.
                tempValue = item.AnalyLottNumb.Max() - item.AnalyLottNumb.Min();
                item.AnalyLottNumbTrans = new List<string> { tempValue.ToString() };
            }
        }

        /// <summary>
        /// 楼搜
        /// </summary>
        private void LouSou()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            //数据转化
            const int louSouValue = 3;
            string tempStr = string.Empty;
            foreach (var item in _searchData.LottAnalyData)
            {
                // The remainder of the first digit divided by 3. 7 gives "1" and 9 gives "0".
                tempStr = (item.AnalyLottNumb.First() % louSouValue).ToString();
                item.AnalyLottNumbTrans = new List<string> { tempStr };
            }
        }

        /// <summary>
        /// 乳首
        /// </summary>
        private void RuShou()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();
            string choiceItemName = _searchData.ChoiceItemName.ToString();

            // If neither pattern matches, the divisor stays at int.MaxValue. The remainder is then
            // simply the first digit itself.
            int ruShouValue = int.MaxValue;
            if (choiceItemName.Contains("RuSi"))
            {
                ruShouValue = 4;
            }
            else if (choiceItemName.Contains("RuWu"))
            {
                ruShouValue = 5;
            }

            string tempStr = string.Empty;
            foreach (var item in _searchData.LottAnalyData)
            {
                // Under RuSi, a first digit of 7 gives 7 % 4 = 3, so the result is "3".
                tempStr = (item.AnalyLottNumb.First() % ruShouValue).ToString();
                item.AnalyLottNumbTrans = new List<string> { tempStr };
            }
        }

        /// <summary>
        /// 和尾乳首
        /// </summary>
        private void HeWeiRuShou()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();
            string choiceItemName = _searchData.ChoiceItemName.ToString();

            // The same fallback as RuShou: with no match, the ones digit of the sum passes through
            // unchanged.
            int ruShouValue = int.MaxValue;
            if (choiceItemName.Contains("RuSan"))
            {
                ruShouValue = 3;
            }
            else if (choiceItemName.Contains("RuSi"))
            {
                ruShouValue = 4;
            }
            else if (choiceItemName.Contains("RuWu"))
            {
                ruShouValue = 5;
            }

            string tempStr = string.Empty;
            foreach (var item in _searchData.LottAnalyData)
            {
                // Takes the ones digit of the sum, then the remainder. A sum of 17 under RuSi
                // gives 7 % 4 = 3.
                tempStr = (int.Parse(item.AnalyLottNumb.Sum().ToString().Last().ToString()) % ruShouValue).ToString();
                item.AnalyLottNumbTrans = new List<string> { tempStr };
            }
        }

        /// <summary>
        /// 撞值
        /// </summary>
        private void ZhuenZhi()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            //数据转化
            foreach (var item in _searchData.LottAnalyData)
            {
                // The mean of the digits, rounded half away from zero. [3,7,2] gives 12/3 = 4, and
                // [1,2] gives 1.5, which rounds to 2.
                int tempValue = (int)Math.Round(item.AnalyLottNumb.Sum() / ((double)item.AnalyLottNumb.Count), 0, MidpointRounding.AwayFromZero);
                item.AnalyLottNumbTrans = new List<string> { tempValue.ToString() };
            }
        }

        /// <summary>
        /// 极值
        /// </summary>
        private void JiZhi()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();
            string choiceItemName = _searchData.ChoiceItemName.ToString();

            // DaZhi keeps the largest digit and XaoZhi the smallest. Any other name leaves the
            // transforms unset.
            if (choiceItemName.Contains("DaZhi"))
            {
                foreach (var item in _searchData.LottAnalyData)
                {
                    item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.Max().ToString() };
                }
            }
            else if (choiceItemName.Contains("XaoZhi"))
            {
                foreach (var item in _searchData.LottAnalyData)
                {
                    item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.Min().ToString() };
                }
            }
        }

        /// <summary>
        /// 尾极和
        /// </summary>
        private void WeiJiHe()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();
            int tempValue;
            string tempStr;
            // "Zhen" weights the digits 1, 2, 3… from the front. Any other name uses the reversed
            // weights.
            if (_searchData.ChoiceItemName.ToString().Contains("Zhen"))
            {
                //数据转换
                foreach (var item in _searchData.LottAnalyData)
                {
                    tempValue = 0;
                    for (int i = 0; i < item.AnalyLottNumb.Count; i++)
                    {
                        // [3,7,2] gives 3·1 + 7·2 + 2·3 = 23, and the ones digit "3" is kept.
                        tempValue += item.AnalyLottNumb[i] * (i + 1);
                    }
                    tempStr = tempValue.ToString().Last().ToString();
                    item.AnalyLottNumbTrans = new List<string> { tempStr };
                }
            }
            else//倒序
            {
                //数据转换
                foreach (var item in _searchData.LottAnalyData)
                {
                    tempValue = 0;
                    int exeCount = item.AnalyLottNumb.Count;
                    for (int i = 0; i < exeCount; i++)
                    {
                        // The weight runs from exeCount down to 1. [3,7,2] gives 3·3 + 7·2 + 2·1 =
                        // 25, which yields "5".
                        tempValue += item.AnalyLottNumb[i] * (exeCount + 1 - (i + 1));
                    }
                    tempStr = tempValue.ToString().Last().ToString();
                    item.AnalyLottNumbTrans = new List<string> { tempStr };
                }
            }
        }

        /// <summary>
        /// 和边
        /// </summary>
        private void HeBian()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            int tempValue;
            string tempStr = string.Empty;

            //数据转化
            foreach (var item in _searchData.LottAnalyData)
            {
                // Uses exactly the first three positions, so each draw needs at least three
                // digits.
                var a1 = (item.AnalyLottNumb[0] + item.AnalyLottNumb[1]);
                tempValue = (item.AnalyLottNumb[1] + item.AnalyLottNumb[2]);
                // The result is the ones digit of d0 + 2·d1 + d2. [3,7,2] gives 10 + 9 = 19, so
                // the result is "9".
                tempStr = (a1 + tempValue).ToString().Last().ToString();
                item.AnalyLottNumbTrans = new List<string> { tempStr };
            }
        }

        /// <summary>
        /// 差边
        /// </summary>
        private void ChaBian()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            int tempValue;
            string tempStr = string.Empty;
            // Differences wrap around modulo 10, so a smaller digit minus a larger one stays
            // non-negative.
            const int rem = 10;

            //数据转化
            foreach (var item in _searchData.LottAnalyData)
            {
                // The wrapped difference of the first two digits. For [3,7,2], 3 < 7 gives 3 + 10
                // − 7 = 6.
                var a1 = item.AnalyLottNumb[0] < item.AnalyLottNumb[1]
                    ? item.AnalyLottNumb[0] + rem - item.AnalyLottNumb[1]
                    : item.AnalyLottNumb[0] - item.AnalyLottNumb[1];
                // The second pair in the same example: 7 ≥ 2 gives 7 − 2 = 5.
                tempValue = item.AnalyLottNumb[1] < item.AnalyLottNumb[2]
                    ? item.AnalyLottNumb[1] + rem - item.AnalyLottNumb[2]
                    : item.AnalyLottNumb[1] - item.AnalyLottNumb[2];
                // The absolute gap between the two wrapped differences. |6 − 5| = 1 gives "1".
                // Because no ones digit is taken here, results can reach 9.
                tempStr = Math.Abs(a1 - tempValue).ToString();
                item.AnalyLottNumbTrans = new List<string> { tempStr };
            }
        }
    }
}
