/*
 * Finds which number combinations a plan's forecast covers, and then either collects those
 * combinations or counts them. StartGroup and StartGroupNumberCount each set _planItem and rebuild
 * _allLottNumb from the base numbers for the game type and position count. They then call
 * GetPositonForecastValue, which picks a filter based on the plan's choice group. Each filter
 * walks _allLottNumb and overwrites every matching combination with null in place, so afterwards
 * the null slots are the hits. StartGroup reads those slots back through a parallel string list
 * and stores them in AutoGroupResult, while StartGroupNumberCount stores how many slots were hit
 * for each formula entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using zenleNo.Classs;
using zenleNo.C11X5.Enums;
using lanleTor;
using zalvaVia;
using static zalvaVia.App;

namespace cyneRio.PlanFormula.C11X5
{
    class AutoGroupNumber
    {
        /// <summary>
        /// Plan whose choice group and choice name select and tune the filter; both public methods
        /// set it before any filter reads it.
        /// </summary>
        private PlanItem _planItem;
        /// <summary>
        /// Working list of combinations. Filters replace hits with null instead of removing them,
        /// so the count stays fixed and each index still refers to the same combination.
        /// </summary>
        private List<int[]> _allLottNumb;

        /// <summary>
        /// 开始计划自动简化数字
        /// </summary>
        /// <param name="planItem"></param>
        internal void StartGroup(PlanItem planItem)
        {
            _planItem = planItem;
            // Number of positions the chosen play analyses, e.g. 3 for a three-position play; it
            // sizes the base numbers and becomes CodeLength in the result.
            int MaxNo = PublicExtendedFun.ToAnalyPosition(_planItem.ChoiceItemName).Count;

            CpApi lottery = new CpApi();

            // Only this int list is filtered. The string list below is built from the same game
            // type and count and is read purely by index, so both lists must come out in the same
            // order and length.
            List<int[]> lotteryNumber = PublicExtendedFun.GetBaseNumberInt(AppCoreProject.GameTypeGroup, MaxNo);
            _allLottNumb = lottery.GetLotteryNumberList(true, false, lotteryNumber);
            List<string[]> lotteryNumberString = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, MaxNo);
            List<string[]> AllLottNumb = lottery.GetLotteryNumberList(true, false, lotteryNumberString);

            // Only the newest formula entry's forecast is used here; an empty NowFormulaData makes
            // Last throw.
            List<string> forecastValue = planItem.NowFormulaData.Last().ForecastValue;
            GetPositonForecastValue(forecastValue);

            List<string[]> listnumber = new List<string[]>();
            // A null slot means the filter matched, so the string form at the same index is
            // collected. A choice group with no case in the switch nulls nothing and yields an
            // empty ResultList.
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                if (_allLottNumb[i] == null)
                {
                    listnumber.Add(AllLottNumb[i]);
                }
            }

            // Replaces any earlier result on the plan rather than merging with it.
            _planItem.AutoGroupResult = new PlanGroupResult()
            {
                IsLott = true,
                isGroupNumb = false,
                CodeLength = MaxNo,
                ResultList = listnumber
            };
        }

        /// <summary>
        /// 启动预测计划第二条计划自动简化数字
        /// </summary>
        /// <param name="planItem"></param>
        internal int StartGroupNumberCount(PlanItem planItem, int startIndex)
        {
            _planItem = planItem;
            int MaxNo = PublicExtendedFun.ToAnalyPosition(_planItem.ChoiceItemName).Count;

            CpApi lottery = new CpApi();

            // Only entries from startIndex onward whose GroupNumberCount is zero or negative get a
            // count, so entries already counted are skipped on a rerun.
            for (int i = startIndex; i < planItem.NowFormulaData.Count; i++)
            {
                if (planItem.NowFormulaData[i].GroupNumberCount <= 0)
                {
                    // Base numbers for the game type and position count, as in StartGroup.
                    List<int[]> lotteryNumber = PublicExtendedFun.GetBaseNumberInt(AppCoreProject.GameTypeGroup, MaxNo);
                    // Rebuilt for every entry because the previous entry's filter left nulls in
                    // the list.
                    _allLottNumb = lottery.GetLotteryNumberList(true, false, lotteryNumber);
                    GetPositonForecastValue(planItem.NowFormulaData[i].ForecastValue);
                    // Number of combinations this entry's forecast covers; e.g. if 12 slots were
                    // nulled, the entry's count becomes 12.
                    planItem.NowFormulaData[i].GroupNumberCount = _allLottNumb.Count(a => a == null);
                }
            }
            // Returns the position count, not a total of the stored counts.
            return MaxNo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetPositonForecastValue(List<string> forecastValue)
        {
            // Chooses one filter per call; values outside these cases fall to default and leave
            // _allLottNumb untouched.
            switch ((EChoiceItemList_Group)_planItem.ChoiceItemGroupName)
            {
                //定位胆
                case EChoiceItemList_Group.DinWeiDan:
                    DinWeiDan(forecastValue);
                    break;

                //不定位胆
                case EChoiceItemList_Group.BuDinWeiDan:
                    BuDinWeiDan(forecastValue);
                    break;

                //任选
                case EChoiceItemList_Group.RenXian:
                    RenXian(forecastValue);
                    break;

                //定走直选
                case EChoiceItemList_Group.DinZouZhiXian:
                    DinZouZhiXian(forecastValue);
                    break;

                //单选单挡
                case EChoiceItemList_Group.DanXianDaDi:
                    DanXianDaDi(forecastValue);
                    break;

                //走选单挡
                case EChoiceItemList_Group.ZouXianDaDi:
                    ZouXianDaDi(forecastValue);
                    break;

                //大小
                case EChoiceItemList_Group.DaXiao:
                    DaXiao(forecastValue);
                    break;

                //单双
                case EChoiceItemList_Group.DanShuang:
                    DanShuang(forecastValue);
                    break;

                //质合
                case EChoiceItemList_Group.ZhiHe:
                    ZhiHe(forecastValue );
                    break;

                //楼梭
                case EChoiceItemList_Group.LouSou:
                    LouSou( forecastValue );
                    break;

                //8码择优
                case EChoiceItemList_Group.RuShou:
                    RuShou(forecastValue );
                    break;

                //求和值
                case EChoiceItemList_Group.HeZhi:
                    HeZhi(forecastValue );
                    break;

                //求和尾
                case EChoiceItemList_Group.HeWei:
                    HeWei(forecastValue );
                    break;

                //龙虎
                case EChoiceItemList_Group.LongHu:
                    LongHu(forecastValue );
                    break;

                //总和
                case EChoiceItemList_Group.ZongHe:
                    ZongHe(forecastValue );
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 定位胆
        /// </summary>
        /// <param name="forecastValue"></param>
        private void DinWeiDan(List<string> forecastValue)
        {
            // Forecast strings must parse as integers or int.Parse throws. A combination matches
            // when its first number is in the forecast, e.g. forecast {3, 7} matches {7, 2, 9}.
            int[] forecastNumb = forecastValue.Select(s => int.Parse(s)).ToArray();
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                if (forecastNumb.Contains(_allLottNumb[i].First()))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 不定位胆
        /// </summary>
        /// <param name="forecastValue"></param>
        private void BuDinWeiDan(List<string> forecastValue)
        {
            int[] forecastNumb = forecastValue.Select(s => int.Parse(s)).ToArray();

            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Matches when at least one member appears in the forecast, e.g. forecast {4}
                // matches {1, 4, 8} but not {1, 2, 8}.
                if (_allLottNumb[i].Count(a => forecastNumb.Contains(a)) >= 1)
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 任选
        /// </summary>
        /// <param name="forecastValue"></param>
        private void RenXian(List<string> forecastValue)
        {
            // Minimum number of forecast members a combination must contain. A choice name outside
            // these cases leaves -1, and every count is at least -1, so every combination would
            // then match.
            int ChioeItemRenShu = -1;

            switch ((EChoiceItemList)_planItem.ChoiceItemName)
            {
                //任选二
                case EChoiceItemList.RenXian_1:
                    ChioeItemRenShu = 1;
                    break;

                //任选三
                case EChoiceItemList.RenXian_2:
                    ChioeItemRenShu = 2;
                    break;

                //任选四
                case EChoiceItemList.RenXian_3:
                    ChioeItemRenShu = 3;
                    break;

                //任选五
                case EChoiceItemList.RenXian_4:
                    ChioeItemRenShu = 4;
                    break;

                //任选六
                case EChoiceItemList.RenXian_5:
                    ChioeItemRenShu = 5;
                    break;
            }

            int[] forecastNumb = forecastValue.Select(s => int.Parse(s)).ToArray();

            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Example: with RenXian_2 the threshold is 2, so forecast {3, 9} matches {3, 7, 9}
                // (two members) but not {3, 5, 6}.
                if (_allLottNumb[i].Count(a => forecastNumb.Contains(a)) >= ChioeItemRenShu)
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 定走直选
        /// </summary>
        /// <param name="forecastValue"></param>
        private void DinZouZhiXian(List<string> forecastValue)
        {
            int Count;
            // Recomputed from the plan's choice name, giving the same value as MaxNo in the
            // callers.
            int playFs = PublicExtendedFun.ToAnalyPosition(_planItem.ChoiceItemName).Count;
            int[] forecastNumb = forecastValue.Select(s => int.Parse(s)).ToArray();

            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                Count = _allLottNumb[i].Count(a => forecastNumb.Contains(a));
                // Matches only when the number of members found in the forecast equals the
                // position count, e.g. with 3 positions, forecast {2, 5, 8, 10} matches {8, 2, 5}.
                if (playFs.Equals(Count))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 单选单挡
        /// </summary>
        /// <param name="forecastValue"></param>
        private void DanXianDaDi(List<string> forecastValue)
        {
            string NumberContat;

            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Each member is padded to two digits and joined, e.g. {1, 5} becomes "0105", so a
                // forecast entry must use the same padded, order-sensitive form to match.
                NumberContat = string.Concat(_allLottNumb[i].Select(a => a.ToString().PadLeft(2, '0')));
                if (forecastValue.Contains(NumberContat))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 走选单挡
        /// </summary>
        /// <param name="forecastValue"></param>
        private void ZouXianDaDi(List<string> forecastValue)
        {
            string NumberContat;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Uses the same padded-concatenation rule as DanXianDaDi, e.g. {10, 3} becomes
                // "1003".
                NumberContat = string.Concat(_allLottNumb[i].Select(a => a.ToString().PadLeft(2, '0')));
                if (forecastValue.Contains(NumberContat))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        //龙虎
        private void LongHu(List<string> forecastValue)
        {
            string LongHu;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Compares only the first two members: greater gives "龙", smaller gives "虎", and
                // equal gives "和". Each combination needs at least two members.
                if (_allLottNumb[i][0] > _allLottNumb[i][1])
                {
                    LongHu = "龙";
                }
                else if (_allLottNumb[i][0] < _allLottNumb[i][1])
                {
                    LongHu = "虎";
                }
                else
                {
                    LongHu = "和";
                }
                if (forecastValue.Contains(LongHu))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        //大小
        private void DaXiao(List<string> forecastValue)
        {
            string DaXiao;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Only the first member is classified; 6 and above is "大" and below is "小", e.g. 6
                // gives "大" and 5 gives "小".
                DaXiao = _allLottNumb[i].First() >= 6 ? "大" : "小";
                if (forecastValue.Contains(DaXiao))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        //单双
        private void DanShuang(List<string> forecastValue)
        {
            string DanShuang;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Parity of the first member only, e.g. 8 gives "双" and 7 gives "单".
                DanShuang = _allLottNumb[i].First() % 2 == 0 ? "双" : "单";
                if (forecastValue.Contains(DanShuang))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        //质合
        private void ZhiHe(List<string> forecastValue)
        {
            string ZhiHe;
            ICpApi lottery = new CpApi();
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Primality of the first member, as decided by CpApi.IsPrimeNumber, selects "质" or
                // "合".
                ZhiHe = lottery.IsPrimeNumber(_allLottNumb[i].First()) ? "质" : "合";
                if (forecastValue.Contains(ZhiHe))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        //和值
        private void HeZhi(List<string> forecastValue)
        {
            string SumValue = string.Empty;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Sum of all members padded to two digits, e.g. {3, 4} sums to 7 and becomes "07",
                // so single-digit forecast sums must be written with a leading zero.
                SumValue = _allLottNumb[i].Sum().ToString().PadLeft(2, '0');
                if (forecastValue.Contains(SumValue))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        //和尾
        private void HeWei(List<string> forecastValue)
        {
            string SumValue = string.Empty;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Last digit of the sum, e.g. {9, 8, 6} sums to 23 and gives "3".
                SumValue = _allLottNumb[i].Sum().ToString().Last().ToString();
                if (forecastValue.Contains(SumValue))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        //楼梭
        private void LouSou(List<string> forecastValue)
        {
            int divisor = 3;
            string SumValue = string.Empty;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Remainder of the first member divided by 3, e.g. 7 gives "1", so forecast values
                // range over "0" to "2".
                SumValue = (_allLottNumb[i].First() % divisor).ToString();
                if (forecastValue.Contains(SumValue))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        //8码
        private void RuShou(List<string> forecastValue)
        {
            // Divisor is 4 or 5 depending on the choice name's text. Otherwise it stays
            // int.MaxValue, where a non-negative first member is its own remainder, e.g. 9 gives
            // "9".
            int divisor = int.MaxValue;
            if (_planItem.ChoiceItemName.ToString().Contains("RuSi"))
            {
                divisor = 4;
            }
            else if (_planItem.ChoiceItemName.ToString().Contains("RuWu"))
            {
                divisor = 5;
            }
            string SumValue = string.Empty;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Example: with divisor 4, a first member of 9 gives "1".
                SumValue = (_allLottNumb[i].First() % divisor).ToString();
                if (forecastValue.Contains(SumValue))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 总和
        /// </summary>
        /// <param name="forecastValue"></param>
        private void ZongHe(List<string> forecastValue)
        {
            // Only three choice names are handled; any other choice name in this group leaves
            // every combination unmatched.
            string SumValue = string.Empty;

            //总和大小
            if (_planItem.ChoiceItemName.Equals(EChoiceItemList.ZongHe_HeDaXiao))
            {
                for (int i = 0; i < _allLottNumb.Count; i++)
                {
                    // A total of 29 or less is "小", e.g. a sum of 29 gives "小" and 30 gives "大".
                    SumValue = _allLottNumb[i].Sum() <= 29 ? "小" : "大";
                    if (forecastValue.Contains(SumValue))
                    {
                        _allLottNumb[i] = null;
                    }
                }
            }

            //总和单双
            else if (_planItem.ChoiceItemName.Equals(EChoiceItemList.ZongHe_HeDanShuang))
            {
                for (int i = 0; i < _allLottNumb.Count; i++)
                {
                    // Parity of the whole sum, e.g. a sum of 31 gives "单".
                    SumValue = _allLottNumb[i].Sum() % 2 == 0 ? "双" : "单";
                    if (forecastValue.Contains(SumValue))
                    {
                        _allLottNumb[i] = null;
                    }
                }
            }

            //总和尾大小
            else if (_planItem.ChoiceItemName.Equals(EChoiceItemList.ZongHe_WeiDaXiao))
            {
                for (int i = 0; i < _allLottNumb.Count; i++)
                {
                    // Uses the last digit of the sum, where 0 to 4 is "小" and 5 to 9 is "大", e.g.
                    // a sum of 37 has last digit 7 and gives "大".
                    SumValue = int.Parse(_allLottNumb[i].Sum().ToString().Last().ToString()) <= 4 ? "小" : "大";
                    if (forecastValue.Contains(SumValue))
                    {
                        _allLottNumb[i] = null;
                    }
                }
            }
        }
    }
}
