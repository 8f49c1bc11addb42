/*
 * Builds a plan item's automatic bet list by scanning every candidate number of the plan's length
 * and flagging those whose computed feature appears in the latest forecast values. StartGroup is
 * the entry point: it stores the plan item, sizes the flag array, lets GetPositonForecastValue
 * dispatch to one feature method that fills the flags, and then copies the list entries at flagged
 * indexes into AutoGroupResult. The two fields are shared state, so StartGroup must set them
 * before any private method runs. Every feature method reads NowFormulaData.Last(), so that list
 * must not be empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using zenleNo.SSL.Enums;
using lanleTor;

namespace cyneRio.PlanFormula.SSL
{
    /// <summary>
    /// 按预测值自动生成分组号码
    /// </summary>
    internal class AutoGroupNumber
    {
        /// <summary>
        /// Plan item being grouped; set at the start of StartGroup and read by every feature method
        /// for its choice name and forecast values.
        /// </summary>
        private PlanItem _planItem;
        /// <summary>
        /// Flag array indexed by candidate number: 1 keeps the candidate, 0 drops it. Index i
        /// stands for the decimal digits of i left-padded with zeros, so with three positions index
        /// 7 is "007".
        /// </summary>
        private int[] _allLottNumb;

        /// <summary>
        /// Overwrites the item's AutoGroupResult on each call. A choice group with no matching case
        /// leaves every flag at 0, so the result list comes out empty.
        /// </summary>
        internal void StartGroup(PlanItem planItem)
        {
            _planItem = planItem;
            //初始化投注号码列表
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //按列表名称，初始化循环次数
            // Sizes the array at 10 to the power of the position count: 3 positions give 1000
            // slots, one per number 000 to 999. A count of 0 or above 5 falls outside the lookup
            // table and throws.
            _allLottNumb = new int[new[] { 10, 100, 1000, 10000, 100000 }[loopNumber - 1]]; //按循环次数，初始化投注次数
            //分析组合预测值
            GetPositonForecastValue();

            List<string[]> hislottNumb = new List<string[]>();
            ICpApi lottAlgo = new CpApi();
            // Base number strings for the current game type and position count. They are passed to
            // GetLotteryNumberList below, whose output is read by flag index.
            List<string[]> allNumb =
                    PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, loopNumber);

            // ZouXianDaDi flags positions in the group number list, so its flags are read back
            // against that same list. Every other group is read against the single number list.
            if (_planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.ZouXianDaDi))
            {
                // Same call and arguments that ZouXianDaDi used to size its flag array, so the
                // loop below walks a list of matching length.
                List<string[]> groupNumb = lottAlgo.GetLotteryNumberList(false, true, allNumb);
                // Position i of the flag array selects element i of the returned list, so the list
                // order must match the flag order.
                for (var i = 0; i < _allLottNumb.Length; i++)
                    if (_allLottNumb[i] == 1)
                        hislottNumb.Add(groupNumb[i]);
                // CodeLength records the position count. isGroupNumb is true only in this branch.
                _planItem.AutoGroupResult = new PlanGroupResult
                {
                    IsLott = false,
                    isGroupNumb = true,
                    CodeLength = loopNumber,
                    ResultList = hislottNumb
                };
            }
            else
            {
                // The second flag false requests the single number list. Each entry lines up with
                // the candidate number at the same index.
                List<string[]> singleNumb = lottAlgo
                    .GetLotteryNumberList(false, false, allNumb);
                for (var i = 0; i < _allLottNumb.Length; i++)
                    if (_allLottNumb[i] == 1)
                        hislottNumb.Add(singleNumb[i]);
                _planItem.AutoGroupResult = new PlanGroupResult
                {
                    IsLott = false,
                    isGroupNumb = false,
                    CodeLength = loopNumber,
                    ResultList = hislottNumb
                };
            }

        }

        #region 预测值计算

        /// <summary>
        ///  按选项分组，计算预测留存值
        /// </summary>
        private void GetPositonForecastValue()
        {
            // Chooses exactly one feature method from the item's choice group. Each case returns
            // right away, so flags come from a single rule.
            switch ((EChoiceItemList_Group)_planItem.ChoiceItemGroupName)
            {
                case EChoiceItemList_Group.DinWeiDan:
                    DinWeiDan();
                    return;
                case EChoiceItemList_Group.BuDinWeiDan:
                    BuDinWeiDan();
                    return;
                case EChoiceItemList_Group.DinWeiZhiXian:
                    DinWeiZhiXian();
                    return;
                case EChoiceItemList_Group.DinZouZhiXian:
                    DinZouZhiXian();
                    return;
                case EChoiceItemList_Group.DanXianDaDi:
                    DanXianDaDi();
                    return;
                case EChoiceItemList_Group.ZouXianDaDi:
                    ZouXianDaDi();
                    return;
                case EChoiceItemList_Group.RenXianDanMa:
                    RenXianDanMa();
                    return;
                case EChoiceItemList_Group.XinTai:
                    XinTai();
                    return;
                case EChoiceItemList_Group.ZhuenZhi:
                    ZhuenZhi();
                    return;
                case EChoiceItemList_Group.JiZhi:
                    JiZhi();
                    return;
                case EChoiceItemList_Group.DaXiao:
                    DaXiao();
                    return;
                case EChoiceItemList_Group.DanShuang:
                    DanShuang();
                    return;
                case EChoiceItemList_Group.ZhiHe:
                    ZhiHe();
                    return;
                case EChoiceItemList_Group.LouSou:
                    LouSou();
                    return;
                case EChoiceItemList_Group.RuShou:
                    RuShou();
                    return;
                case EChoiceItemList_Group.HeWeiRuShou:
                    HeWeiRuShou();
                    return;
                case EChoiceItemList_Group.KuaDou:
                    KuaDou();
                    return;
                case EChoiceItemList_Group.HeZhi:
                    HeZhi();
                    return;
                case EChoiceItemList_Group.HeWei:
                    HeWei();
                    return;
                case EChoiceItemList_Group.WeiJiHe:
                    WeiJiHe();
                    return;
                case EChoiceItemList_Group.HeBian:
                    HeBian();
                    return;
                case EChoiceItemList_Group.ChaBian:
                    ChaBian();
                    return;
                // Unlisted groups fall through to here and set no flags.
                default:
                    return;
            }
        }

        /// <summary>
        ///  获取
        ///     单星号码的预测留存值：
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void DinWeiDan()
        {
            // Every forecast value is parsed as an integer and used directly as an index. A
            // non-numeric value throws, and so does a value not below the array length. With
            // forecast {"3","8"}, only slots 3 and 8 are set.
            int[] forecastNumb = _planItem.NowFormulaData.Last().ForecastValue.Select(a => int.Parse(a)).ToArray();

            for (var i = 0; i < forecastNumb.Count(); i++)
            {
                _allLottNumb[forecastNumb[i]] = 1;
            }
        }

        /// <summary>
        ///  获取
        ///     单星不定位
        ///         预测留存值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void BuDinWeiDan()
        {
            // Keeps a candidate if any one of its digits is among the forecast digits.
            int[] forecastNumb = _planItem.NowFormulaData.Last().ForecastValue.Select(a => int.Parse(a)).ToArray();
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数

            for (var i = 0; i < _allLottNumb.Length; i++)
            {
                // Splits the padded candidate into digits: i=150 with three positions gives
                // [1,5,0].
                var numbArray = i.ToString().PadLeft(loopNumber, '0').ToCharArray().Select(a => int.Parse(a.ToString())).ToArray();
                var betValue = numbArray.Where(a => forecastNumb.Contains(a));
                // One matching digit is enough. With forecast {1,5}, "150" is kept and "307" is
                // not.
                if (betValue.Count() >= 1)
                    _allLottNumb[i] = 1;

            }
        }

        /// <summary>
        ///  获取
        ///     定位置选
        ///         预测留存值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void DinWeiZhiXian()
        {
            // Forecast entry j holds the allowed digits for position j, so the list needs at least
            // as many entries as positions.
            List<string> forecastNumb = _planItem.NowFormulaData.Last().ForecastValue;
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            for (var i = 0; i < _allLottNumb.Length; i++)
            {
                var numbArray = i.ToString().PadLeft(loopNumber, '0').ToCharArray();
                var betValue = 0;
                for (var j = 0; j < numbArray.Length; j++)
                {
                    // Checks whether the candidate's digit at position j is one of the characters
                    // in forecast entry j.
                    if (forecastNumb[j].Contains(numbArray[j])) //判断号码配对，及配对数量
                        betValue++;
                }

                // Every position must match. With forecast ["13","2"] and two positions, "12" and
                // "32" are kept and "22" is not.
                if (betValue.Equals(loopNumber))
                    _allLottNumb[i] = 1;


            }
        }

        /// <summary>
        ///  获取
        ///     定位走选
        ///         预测留存值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void DinZouZhiXian()
        {
            // Each forecast entry is taken as a single digit string, and the position of a digit
            // does not matter.
            List<string> forecastNumb = _planItem.NowFormulaData.Last().ForecastValue;
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            for (var i = 0; i < _allLottNumb.Length; i++)
            {
                var numbArray = i.ToString().PadLeft(loopNumber, '0').ToCharArray();
                // Counts the candidate digits that equal some forecast entry, repeats included. A
                // count equal to the length means every digit is allowed: forecast {"1","4"} keeps
                // 11, 14, 41 and 44.
                var betValue = numbArray.Count(a => forecastNumb.Contains(a.ToString()));
                if (betValue.Equals(loopNumber))
                    _allLottNumb[i] = 1;


            }
        }

        /// <summary>
        ///  获取
        ///     单选大底
        ///         预测留存值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void DanXianDaDi()
        {
            // Keeps only the candidates whose full padded string, such as "042", appears in the
            // forecast list.
            List<string> forecastNumb = _planItem.NowFormulaData.Last().ForecastValue;
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数

            for (var i = 0; i < _allLottNumb.Length; i++)
            {
                var numbArray = i.ToString().PadLeft(loopNumber, '0');

                // Needs an exact match of the whole string, so forecast entries must already be
                // padded to the position count.
                if (forecastNumb.Contains(numbArray))
                    _allLottNumb[i] = 1;


            }
        }

        /// <summary>
        ///  获取
        ///     走选大底
        ///         预测留存值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void ZouXianDaDi()
        {
            // Rebuilds the group number list on its own with the same arguments StartGroup passes
            // later, then flags that list by position.
            ICpApi lottAlgo = new CpApi();
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count;

            List<string[]> allNumb =
                PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, loopNumber);
            var groupNumb = lottAlgo.GetLotteryNumberList(false, true, allNumb)
                                .Select(a => string.Concat(a)).ToList();
            // Replaces the array sized in StartGroup so that one flag lines up with each group
            // number.
            _allLottNumb = new int[groupNumb.Count];

            List<string> forecastNumb = _planItem.NowFormulaData.Last().ForecastValue;
            for (var i = 0; i < groupNumb.Count; i++)
            {
                // Each group number is compared as its parts joined into one string.
                if (forecastNumb.Contains(groupNumb[i]))
                    _allLottNumb[i] = 1;


            }

        }

        /// <summary>
        ///  获取
        ///     任选单码
        ///         预测留存值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void RenXianDanMa()
        {
            // The length of the number to check comes from the choice name: Ren2, Ren3 or Ren4
            // give 2, 3 or 4.
            int countMin = int.MaxValue;
            if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_XStar.Ren2))
                countMin = 2;
            else if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_XStar.Ren3))
                countMin = 3;
            else if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_XStar.Ren4))
                countMin = 4;
            // A name with none of the three markers leaves every flag at 0.
            if (countMin == int.MaxValue)
                return;

            var forecastNumb = _planItem.NowFormulaData.Last().ForecastValue;
            for (var i = 0; i < _allLottNumb.Length; i++)
            {
                // Pads to countMin rather than to the position count. Indexes with more digits
                // keep all of them, so 12345 still yields five digits.
                var loot = i.ToString().PadLeft(countMin, '0').ToCharArray().Select(a => a.ToString()).ToArray();

                var betValue = loot.Where(a => forecastNumb.Contains(a.ToString()));
                // Kept when at least countMin digits, repeats included, are forecast values. With
                // countMin 2 and forecast {"3","7"}, 37 and 33 are kept and 30 is not.
                if (betValue.Count() >= countMin)
                    _allLottNumb[i] = 1;

            }

        }





        /// <summary>
        ///  获取
        ///    形态特征：
        ///     大小分布
        ///     单双分布
        ///     质合分布
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void XinTai()
        {
            // Pattern string built from each digit in order. The choice name picks one of three
            // patterns, and a name matching none sets no flags.
            string feature = String.Empty;

            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_TeZheng.XingTaiAll))//大小分布
            {
                // Big/small pattern: a digit of 5 or more maps to 大 and anything lower to 小, so
                // "508" becomes 大小大. The joined string must equal a forecast entry.
                for (var i = 0; i < _allLottNumb.Length; i++)
                {
                    //计算该号码的大小分布
                    feature = String.Concat(i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                        .Select(a => int.Parse(a.ToString())).ToArray().Select(a => a >= 5 ? GroupSingValue.大 : GroupSingValue.小));
                    //进行配对
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                        _allLottNumb[i] = 1;
                }
            }
            else if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_TeZheng.XingTaiLoop))//单双分布
            {
                // Odd/even pattern per digit: even digits map to 双 and odd ones to 单, so "508"
                // becomes 单双双.
                for (var i = 0; i < _allLottNumb.Length; i++)
                {

                    // Joins the per-digit labels in position order. Forecast entries must list
                    // them in the same order.
                    feature = String.Concat(i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                        .Select(a => int.Parse(a.ToString())).ToArray().Select(a => a % 2 == 0 ? GroupSingValue.双 : GroupSingValue.单));

                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                        _allLottNumb[i] = 1;
                }

            }
            else if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_TeZheng.XingTaiMass))//质合分布
            {
                // Prime/composite pattern per digit: a digit found in 质数集合 maps to 质数, and every
                // other digit maps to 合数.
                for (var i = 0; i < _allLottNumb.Length; i++)
                {
                    //计算该号码的质合分布
                    feature = String.Concat(i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                        .Select(a => int.Parse(a.ToString())).ToArray()
                        .Select(a => GroupSingValue.质数集合.Contains(a.ToString()) ? GroupSingValue.质数 : GroupSingValue.合数));
                    //进行配对
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                        _allLottNumb[i] = 1;
                }
            }

        }




        /// <summary>
        ///  获取
        ///     转置
        ///         预测留存值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void ZhuenZhi()
        {
            // Feature is the mean of the digits, rounded to a whole number.
            int feature = 0;
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            for (var i = 0; i < _allLottNumb.Length; i++)
            {
                //计算号码的平均值
                var result = i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                    .Select(a => int.Parse(a.ToString())).ToArray();


                // Halves round away from zero. "125" gives 8/3, about 2.67, so 3; "12" gives 1.5,
                // so 2.
                feature = (int)Math.Round((double)result.Sum() / (result.Length), 0, MidpointRounding.AwayFromZero);
                //进行配对
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature.ToString()))
                    _allLottNumb[i] = 1;
            }
        }

        /// <summary>
        ///  获取
        ///     记值
        ///         最小值留存值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void JiZhi()
        {
            // Feature is the smallest digit of the candidate, so "507" gives "0".
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            String feature = String.Empty;
            for (var i = 0; i < _allLottNumb.Length; i++)
            {
                feature = i.ToString().PadLeft(loopNumber, '0').ToCharArray().Select(a => int.Parse(a.ToString())).ToArray().Min().ToString();
                //进行配对
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                    _allLottNumb[i] = 1;
            }

        }

        /// <summary>
        ///  获取
        ///     大小
        ///         留存值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void DaXiao()
        {
            // Big/small of either the sum's last digit or the first digit, picked by whether the
            // choice name contains DaxiaoSum.
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            String feature = String.Empty;
            // Sum mode takes only the last digit of the digit sum. "789" sums to 24, so 4 is
            // tested.
            if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_TeZheng.DaxiaoSum))//和值大小
            {
                for (var i = 0; i < _allLottNumb.Length; i++)
                {
                    //计算该号码的和值大小
                    feature = i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                        .Select(a => int.Parse(a.ToString())).ToArray().Sum().ToString().Last().ToString();

                    // A last digit of 5 or more maps to 大, anything lower to 小. For "789", 4 gives
                    // 小.
                    feature = int.Parse(feature) >= 5 ? GroupSingValue.大 : GroupSingValue.小;
                    //进行配对
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                        _allLottNumb[i] = 1;
                }
            }
            else
            {
                for (var i = 0; i < _allLottNumb.Length; i++)
                {

                    // Without DaxiaoSum only the first digit counts: "723" gives 大 because 7 is 5
                    // or more.
                    feature = i.ToString().PadLeft(loopNumber, '0').ToCharArray().Select(a => int.Parse(a.ToString())).ToArray().First() >= 5
                        ? GroupSingValue.大 : GroupSingValue.小;
                    //进行配对
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                        _allLottNumb[i] = 1;


                }
            }

        }

        /// <summary>
        ///  获取
        ///     单双
        ///         留存值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void DanShuang()
        {
            // Odd/even of either the sum's last digit or the first digit. The mode is also chosen
            // by the DaxiaoSum marker.
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            String feature = String.Empty;
            // Sum mode takes the last digit of the digit sum. It has the same parity as the sum
            // itself.
            if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_TeZheng.DaxiaoSum))//和值单双
            {
                for (var i = 0; i < _allLottNumb.Length; i++)
                {
                    //计算该号码的和值单双
                    feature = i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                        .Select(a => int.Parse(a.ToString())).ToArray().Sum().ToString().Last().ToString();
                    // "789" sums to 24, last digit 4, so 双. An odd last digit gives 单.
                    feature = int.Parse(feature) % 2 == 0 ? GroupSingValue.双 : GroupSingValue.单;
                    //进行配对
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                        _allLottNumb[i] = 1;
                }
            }
            else
            {
                for (var i = 0; i < _allLottNumb.Length; i++)
                {

                    // Without the marker only the first digit counts: "723" gives 单.
                    feature = i.ToString().PadLeft(loopNumber, '0').ToCharArray().Select(a => int.Parse(a.ToString())).ToArray().First() % 2 == 0 ? GroupSingValue.双 : GroupSingValue.单;
                    //进行配对
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                        _allLottNumb[i] = 1;


                }
            }

        }

        /// <summary>
        ///  获取
        ///     质合
        ///         留存值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void ZhiHe()
        {
            // Prime/composite of either the sum's last digit or the first digit, chosen by the
            // DaxiaoSum marker.
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            int[] result;
            String feature = String.Empty;
            if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_TeZheng.DaxiaoSum))//和值质合
            {
                for (var i = 0; i < _allLottNumb.Length; i++)
                {
                    //计算该号码的和值质合
                    result = i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                        .Select(a => int.Parse(a.ToString())).ToArray();
                    // "789" sums to 24, so "4" is looked up.
                    feature = result.Sum().ToString().Last().ToString();
                    // A digit found in 质数集合 maps to 质数, and any other digit maps to 合数.
                    feature = GroupSingValue.质数集合.Contains(feature) ? GroupSingValue.质数 : GroupSingValue.合数;
                    //进行配对
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                        _allLottNumb[i] = 1;
                }
            }
            else
            {
                for (var i = 0; i < _allLottNumb.Length; i++)
                {

                    result = i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                        .Select(a => int.Parse(a.ToString())).ToArray();

                    // Without the marker only the first digit is looked up.
                    feature = GroupSingValue.质数集合.Contains(result.First().ToString()) ? GroupSingValue.质数 : GroupSingValue.合数;
                    //进行配对
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                        _allLottNumb[i] = 1;


                }
            }

        }


        /// <summary>
        ///  获取
        ///     楼索
        ///         留存值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void LouSou()
        {
            // Feature is the first digit's remainder after division by 3, written as a string.
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            // Fixed divisor for this group. RuShou and HeWeiRuShou pick theirs from the choice
            // name.
            var multiple = 3;
            String feature = String.Empty;

            for (var i = 0; i < _allLottNumb.Length; i++)
            {
                //计算首位号码的余数
                feature = (i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                    .Select(a => int.Parse(a.ToString())).ToArray().First() % multiple).ToString();

                //进行配对
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                    _allLottNumb[i] = 1;
            }
        }


        /// <summary>
        ///  获取
        ///     入首：首位号码的余数
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void RuShou()
        {
            // Remainder of the first digit, with the divisor taken from the choice name.
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            // Stays int.MaxValue when the name has neither marker. A digit mod int.MaxValue is the
            // digit itself, so the first digit is then matched unchanged.
            int multiple = int.MaxValue;
            if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_TeZheng.RuShou4))
                multiple = 4;
            else if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_TeZheng.RuShou5))
                multiple = 5;
            String feature = String.Empty;

            // With RuShou5, "724" gives 7 % 5 = 2, so "2" is matched.
            for (var i = 0; i < _allLottNumb.Length; i++)
            {
                //计算首位号码的余数
                feature = (i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                    .Select(a => int.Parse(a.ToString())).ToArray().First() % multiple).ToString();

                //进行配对
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                    _allLottNumb[i] = 1;
            }

        }
        /// <summary>
        ///  获取
        ///     和尾入首：和尾的余数
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void HeWeiRuShou()
        {
            // Remainder of the sum's last digit, with the divisor taken from the choice name.
            // HeWeiRuShou3 is checked first, then RuShou4 and RuShou5.
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            // Stays int.MaxValue if no marker matches, which leaves the last digit unchanged.
            int multiple = int.MaxValue;
            if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_TeZheng.HeWeiRuShou3))
                multiple = 3;
            else if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_TeZheng.RuShou4))
                multiple = 4;
            else if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_TeZheng.RuShou5))
                multiple = 5;
            String feature = String.Empty;

            // "789" sums to 24, last digit 4. With a divisor of 3 the feature is "1".
            for (var i = 0; i < _allLottNumb.Length; i++)
            {
                //计算该号码和尾的余数
                feature = (int.Parse(i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                    .Select(a => int.Parse(a.ToString())).ToArray().Sum().ToString().Last().ToString())
                    % multiple).ToString();

                //进行配对
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                    _allLottNumb[i] = 1;
            }

        }


        /// <summary>
        ///  获取
        ///     跨度值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void KuaDou()
        {
            // Feature is the span: the largest digit minus the smallest.
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            String feature = String.Empty;
            for (var i = 0; i < _allLottNumb.Length; i++)
            {
                //计算该号码的跨度
                var result = i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                    .Select(a => int.Parse(a.ToString())).ToArray();
                // "729" gives 9 - 2 = 7. A candidate with all digits equal gives 0.
                feature = (result.Max() - result.Min()).ToString();
                //进行配对
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                    _allLottNumb[i] = 1;
            }
        }

        /// <summary>
        ///  获取
        ///     和值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void HeZhi()
        {
            // Feature is the full digit sum, padded to two characters.
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            string feature = String.Empty;
            for (var i = 0; i < _allLottNumb.Length; i++)
            {
                //计算该号码的和值
                var result = i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                    .Select(a => int.Parse(a.ToString())).ToArray();
                // Padding to two characters means a forecast entry for 4 must be "04". The largest
                // sum, 45 for five nines, still fits in two digits.
                feature = result.Sum().ToString().PadLeft(2, '0');
                //进行配对
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                    _allLottNumb[i] = 1;
            }
        }

        /// <summary>
        ///  获取
        ///     和尾
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void HeWei()
        {
            // Feature is only the last digit of the digit sum.
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            string feature = String.Empty;
            for (var i = 0; i < _allLottNumb.Length; i++)
            {
                //计算该号码的和值
                var result = i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                    .Select(a => int.Parse(a.ToString())).ToArray();
                // "789" sums to 24, so "4" is matched.
                feature = result.Sum().ToString().Last().ToString();
                //进行配对
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                    _allLottNumb[i] = 1;
            }
        }

        /// <summary>
        ///  获取
        ///     位积和
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void WeiJiHe()
        {
            // Weighted digit sum. WeiJiHeAsc in the choice name weights positions 1..n from the
            // left; otherwise the weights run n..1. Only the last digit of the total is matched.
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            int[] array;
            String feature = String.Empty;
            int number;
            // Ascending mode: "123" gives 1*1 + 2*2 + 3*3 = 14, so "4".
            if (_planItem.ChoiceItemName.ToString().Contains(EChoiceItemList_TeZheng.WeiJiHeAsc))//正排
            {

                for (var i = 0; i < _allLottNumb.Length; i++)
                {
                    array = i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                        .Select(a => int.Parse(a.ToString())).ToArray();
                    number = 0;

                    for (var j = 0; j < array.Length; j++)
                    {
                        // Weight j+1 grows from the leftmost digit.
                        number += array[j] * (j + 1);
                    }
                    feature = number.ToString().Last().ToString();
                    //进行配对
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                        _allLottNumb[i] = 1;
                }
            }
            else
            {
                for (var i = 0; i < _allLottNumb.Length; i++)
                {
                    array = i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                        .Select(a => int.Parse(a.ToString())).ToArray();
                    number = 0;
                    for (var j = 0; j < array.Length; j++)
                    {
                        // Weight n-j shrinks from the leftmost digit. "123" gives 1*3 + 2*2 + 3*1
                        // = 10, so "0".
                        number += array[j] * (array.Length + 1 - (j + 1));
                    }
                    feature = number.ToString().Last().ToString();
                    //进行配对
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                        _allLottNumb[i] = 1;
                }

            }
        }


        /// <summary>
        ///  获取
        ///     合边(0+1)+(1+2)--取个位数字
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void HeBian()
        {
            // Reads the first three digits, so the position count must be at least 3 or the array
            // index throws.
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            int[] array;
            int two;
            String feature = String.Empty;
            for (var i = 0; i < _allLottNumb.Length; i++)
            {

                //计算数组
                array = i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                    .Select(a => int.Parse(a.ToString())).ToArray();
                // Sums of the two neighbouring pairs: "789" gives 7+8 = 15 and 8+9 = 17.
                int one = array[0] + array[1];
                two = array[1] + array[2];
                // Keeps the last digit of the combined total: 15 + 17 = 32 gives "2".
                feature = (one + two).ToString().Last().ToString();
                //进行配对
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                    _allLottNumb[i] = 1;
            }

        }

        /// <summary>
        ///  获取
        ///     差边(0-1)-(1-2)--取绝对值
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void ChaBian()
        {
            // Differences of neighbouring digits, taken mod 10, then the absolute difference
            // between them. It reads three digits, so at least 3 positions are required.
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            int[] array;
            int two;
            String feature = String.Empty;
            for (var i = 0; i < _allLottNumb.Length; i++)
            {

                //计算数组
                array = i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                    .Select(a => int.Parse(a.ToString())).ToArray();
                // Adds 10 when the first digit is smaller, so the difference stays between 0 and
                // 9. "153": 1 < 5, so 1 + 10 - 5 = 6.
                int one = array[0] < array[1] ? array[0] + 10 - array[1] : array[0] - array[1];
                two = array[1] < array[2] ? array[1] + 10 - array[2] : array[1] - array[2];
                // For "153" the second difference is 5 - 3 = 2, so the feature is |6 - 2| = 4.
                feature = (Math.Abs(one - two)).ToString();
                //进行配对
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                    _allLottNumb[i] = 1;
            }

        }

        /// <summary>
        ///  获取
        ///     龙虎(首位与次位的大小)
        ///     state 单星号码 = sequence 分析位置
        /// </summary>
        private void LongHu()
        {
            // Compares the first digit with the second, so at least 2 positions are required.
            int loopNumber = _planItem.ChoiceItemName.ToAnalyPosition().Count; //循环次数
            int[] array;
            string feature = String.Empty;

            for (var i = 0; i < _allLottNumb.Length; i++)
            {

                //计算数组
                array = i.ToString().PadLeft(loopNumber, '0').ToCharArray()
                    .Select(a => int.Parse(a.ToString())).ToArray();

                // 龙 when the first digit is larger, 虎 when it is smaller, and 和 when they are
                // equal. "73" gives 龙 and "55" gives 和.
                if (array[0] > array[1])
                    feature = GroupSingValue.龙;
                else if (array[0] < array[1])
                    feature = GroupSingValue.虎;
                else
                    feature = GroupSingValue.和;

                //进行配对
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(feature))
                    _allLottNumb[i] = 1;
            }

        }
        #endregion
    }
}
