/*
 * Works out which lottery number combinations a plan's forecast covers for the PK10 play types.
 * Both public methods first store the plan item in a field, then build the full list of
 * combinations for the current game type and position count. They then run one play-specific
 * marker over that list. The marker sets each matching combination's slot to null. StartGroup
 * turns the null slots into the plan's auto-group result, and StartGroupNumberCount stores only
 * how many slots were nulled, for each unfilled history entry.
 */
using zalvaVia;
using zenleNo.Classs;
using zenleNo.PK10.Enums;
using lanleTor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace cyneRio.PlanFormula.PK10
{
    internal class AutoGroupNumber
    {
        /// <summary>
        /// Plan being processed. Every public method sets it first, because GetCodeLength and all
        /// the marker methods read its group and item names.
        /// </summary>
        PlanItem _planItem;
        /// <summary>
        /// Working list of numeric combinations. Marker methods change it in place, and a null slot
        /// means the forecast matched that combination. Each marker reads every slot with First()
        /// or by index, so it must start from a freshly built list with no nulls.
        /// </summary>
        List<int[]> _allLottNumb;

        /// <summary>
        /// 查询所有的开奖组合号码
        /// </summary>
        /// <param name="planItem"></param>
        internal void StartGroup(PlanItem planItem)
        {
            // Must be assigned before GetCodeLength, which switches on this plan's group.
            _planItem = planItem;

            int codeLength = GetCodeLength();
            ICpApi cpApi = new CpApi();
            //所有开奖组合号码
            List<int[]> allBaseNumber = PublicExtendedFun.GetBaseNumberInt(App.AppCoreProject.GameTypeGroup, codeLength);
            // Index i of this numeric list is paired with index i of allLottNumb_group below. Both
            // come from the same game type and length through the same GetLotteryNumberList call,
            // so they need to stay in the same order and have the same count.
            _allLottNumb = cpApi.GetLotteryNumberList(true, false, allBaseNumber);
            //所有的散号号码
            List<string[]> allLottNumb_string = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, codeLength);
            //所有开奖组合号码
            List<string[]> allLottNumb_group = cpApi.GetLotteryNumberList(true, false, allLottNumb_string);

            // Only the latest formula entry's forecast is applied. Enumerable.Last throws if
            // NowFormulaData is empty.
            List<string> forecastValue = _planItem.NowFormulaData.Last().ForecastValue;
            // Nulls every combination the forecast matches. For a group with no marker nothing is
            // nulled, and the result list comes out empty.
            GetPositonForecastValue(forecastValue);
            List<string[]> autoGroup = new List<string[]>();
            //记下省组剩下的号码
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                //如果为空，则说明中奖组合已在开奖号码中出现
                if (_allLottNumb[i] == null)
                {
                    //添加未被交割的组合（这些组合为未中奖组合）
                    autoGroup.Add(allLottNumb_group[i]);
                }
            }
            // ResultList holds the string forms of the nulled slots. These are the combinations
            // covered by the forecast, in the generated order.
            _planItem.AutoGroupResult = new PlanGroupResult()
            {
                IsLott = true,
                isGroupNumb = false,
                CodeLength = codeLength,
                ResultList = autoGroup
            };
        }

        /// <summary>
        /// 更新组合号码总数
        /// </summary>
        /// <param name="planItem"></param>
        /// <param name="startIndex"></param>
        internal int StartGroupNumberCount(PlanItem planItem, int startIndex)
        {
            // Set before GetCodeLength. The marker calls below also read this field rather than
            // the parameter.
            _planItem = planItem;

            int codeLength = GetCodeLength();
            ICpApi cpApi = new CpApi();
            // Entries before startIndex are not touched. Entries from startIndex on are filled
            // only if their count is still zero or negative.
            for (int j = startIndex; j < planItem.NowFormulaData.Count; j++)
            {
                //批量添加历史的开奖
                if (planItem.NowFormulaData[j].GroupNumberCount <= 0)
                {
                    // The list is rebuilt for every entry because the previous entry's marker left
                    // nulls in it. Reusing it would make First() throw on the null slots or
                    // undercount matches.
                    List<int[]> allBaseNumber = PublicExtendedFun.GetBaseNumberInt(App.AppCoreProject.GameTypeGroup, codeLength);
                    _allLottNumb = cpApi.GetLotteryNumberList(true, false, allBaseNumber);

                    List<string> forecastValue = planItem.NowFormulaData[j].ForecastValue;
                    //推荐当前期
                    GetPositonForecastValue(forecastValue);
                    // Stores the number of covered combinations. A count of 0, as for an unmarked
                    // group, leaves the entry eligible to be recalculated on the next call.
                    planItem.NowFormulaData[j].GroupNumberCount = _allLottNumb.Count(x => x == null);
                }
            }

            // Returns the position count used to build the lists, not a count of combinations.
            return codeLength;
        }

        #region 内部方法

        //根据玩法获取开几位
        private int GetCodeLength()
        {
            // Zero here means no fixed length, so the fallback below is used.
            int codeLength = 0;
            #region 
            switch ((EChoiceItemList_Group)_planItem.ChoiceItemGroupName)
            {
                // Single-number placement only ever looks at one position.
                case EChoiceItemList_Group.DinWeiDan:
                    codeLength = 1;
                    break;
                case EChoiceItemList_Group.DanXianDaDi:
                    break;
                case EChoiceItemList_Group.DinZouZhiXian:
                    break;
                case EChoiceItemList_Group.XinTai:
                    break;
                case EChoiceItemList_Group.LouSou:
                    break;
                case EChoiceItemList_Group.RuShou:
                    break;
                case EChoiceItemList_Group.HeZhi:
                    break;
                case EChoiceItemList_Group.HeWei:
                    break;
                default:
                    break;
            }
            #endregion

            // Every group except DinWeiDan falls through to here and takes its length from the
            // number of positions parsed from the item name.
            if (codeLength != 0)
                return codeLength;
            return PublicExtendedFun.ToAnalyPosition(_planItem.ChoiceItemName).Count;
        }

        /// <summary>
        /// 获取PK10玩法推荐值
        /// </summary>
        /// <param name="forecastValue"></param>
        private void GetPositonForecastValue(List<string> forecastValue)
        {
            #region
            // Exactly one marker runs per pass. Groups without a case leave the list unchanged.
            switch ((EChoiceItemList_Group)_planItem.ChoiceItemGroupName)
            {
                case EChoiceItemList_Group.DinWeiDan:
                    SetDanMa(forecastValue);
                    break;
                case EChoiceItemList_Group.DaXiao:
                    DaXiao(forecastValue);
                    break;
                case EChoiceItemList_Group.DanShuang:
                    DanShuang(forecastValue);
                    break;
                case EChoiceItemList_Group.ZhiHe:
                    ZhiHe(forecastValue);
                    break;
                case EChoiceItemList_Group.LongHu:
                    LongHu(forecastValue);
                    break;
                case EChoiceItemList_Group.GuanYaZouHuo:
                    GuanYaZouHuo(forecastValue);
                    break;
                case EChoiceItemList_Group.DanXianDaDi:
                    DanXianDaDi(forecastValue);
                    break;
                case EChoiceItemList_Group.DinZouZhiXian:
                    DinZouZhiXian(forecastValue);
                    break;
                case EChoiceItemList_Group.XinTai:
                    XinTai(forecastValue);
                    break;
                case EChoiceItemList_Group.LouSou:
                    LouSou(forecastValue);
                    break;
                case EChoiceItemList_Group.RuShou:
                    RuShou(forecastValue);
                    break;
                case EChoiceItemList_Group.HeZhi:
                    HeZhi(forecastValue);
                    break;
                case EChoiceItemList_Group.HeWei:
                    HeWei(forecastValue);
                    break;
                default:
                    break;
            }
            #endregion
        }

        /// <summary>
        /// 单码
        /// </summary>
        /// <param name="forecastValue"></param>
        private void SetDanMa(List<string> forecastValue)
        {
            // Each forecast value must be an integer string, because int.Parse throws a
            // FormatException on anything else.
            int[] codeArray = forecastValue.Select(x => int.Parse(x)).ToArray();

            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Only the first number of the combination is compared. With a code length of 1
                // this is the whole combination.
                if (codeArray.Contains(_allLottNumb[i].First()))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 大小
        /// </summary>
        /// <param name="forecastValue"></param>
        private void DaXiao(List<string> forecastValue)
        {
            string lottResult;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // For example, a 6 becomes 大 and a 5 becomes 小. The forecast must use these same
                // characters to match.
                lottResult = _allLottNumb[i].First() >= 6 ? "大" : "小";
                if (forecastValue.Contains(lottResult))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 单双
        /// </summary>
        /// <param name="forecastValue"></param>
        private void DanShuang(List<string> forecastValue)
        {
            string lottResult;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Even numbers map to 双 and odd numbers to 单, so 4 becomes 双.
                lottResult = _allLottNumb[i].First() % 2 == 0 ? "双" : "单";
                if (forecastValue.Contains(lottResult))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 质合
        /// </summary>
        /// <param name="forecastValue"></param>
        private void ZhiHe(List<string> forecastValue)
        {
            string lottResult;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // prime_num is searched with the number's text form, so it must hold numbers
                // written as strings.
                lottResult = PublicExtendedFun.prime_num.Contains(_allLottNumb[i].First().ToString()) ? "质" : "合";
                if (forecastValue.Contains(lottResult))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 龙虎
        /// </summary>
        /// <param name="forecastValue"></param>
        private void LongHu(List<string> forecastValue)
        {
            string lottResult;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Compares the first two positions, so the combinations must have at least two
                // numbers. Equal numbers produce 和.
                if (_allLottNumb[i][0] > _allLottNumb[i][1])
                {
                    lottResult = "龙";
                }
                else if (_allLottNumb[i][0] < _allLottNumb[i][1])
                {
                    lottResult = "虎";
                }
                else
                {
                    lottResult = "和";
                }
                if (forecastValue.Contains(lottResult))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 冠亚组合
        /// </summary>
        /// <param name="forecastValue"></param>
        private void GuanYaZouHuo(List<string> forecastValue)
        {
            string lottResult;
            // This group splits further by item name. Any other item name leaves the list
            // unchanged.
            EChoiceItemList choiceItemName = (EChoiceItemList)_planItem.ChoiceItemName;
            switch (choiceItemName)
            {
                case EChoiceItemList.GuanYaZouHuo_HuoZhi:
                    //转换数值
                    int[] codeArray = forecastValue.Select(x => int.Parse(x)).ToArray();

                    for (int i = 0; i < _allLottNumb.Count; i++)
                    {
                        // The forecast holds integer sums, so a combination [3,8] is nulled when
                        // 11 is forecast.
                        if (codeArray.Contains(_allLottNumb[i].Sum()))
                        {
                            _allLottNumb[i] = null;
                        }
                    }
                    break;
                case EChoiceItemList.GuanYaZouHuo_DaXiao:
                    for (int i = 0; i < _allLottNumb.Count; i++)
                    {
                        // Sums of 12 and above count as 大. For example, 5+7=12 gives 大 and 4+7=11
                        // gives 小.
                        lottResult = _allLottNumb[i].Sum() >= 12 ? "大" : "小";
                        if (forecastValue.Contains(lottResult))
                        {
                            _allLottNumb[i] = null;
                        }
                    }
                    break;
                case EChoiceItemList.GuanYaZouHuo_DanShuang:
                    for (int i = 0; i < _allLottNumb.Count; i++)
                    {
                        // The parity of the sum decides the label, so 3+8=11 gives 单.
                        lottResult = _allLottNumb[i].Sum() % 2 == 0 ? "双" : "单";
                        if (forecastValue.Contains(lottResult))
                        {
                            _allLottNumb[i] = null;
                        }
                    }
                    break;
                case EChoiceItemList.GuanYaZouHuo_ZhiHe:
                    CpApi cpapi = new CpApi();
                    for (int i = 0; i < _allLottNumb.Count; i++)
                    {
                        // The prime test is delegated to CpApi on the sum, unlike ZhiHe, which
                        // looks the number up in prime_num.
                        lottResult = cpapi.IsPrimeNumber(_allLottNumb[i].Sum()) ? "质" : "合";
                        if (forecastValue.Contains(lottResult))
                        {
                            _allLottNumb[i] = null;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 单选排除法
        /// </summary>
        /// <param name="forecastValue"></param>
        private void DanXianDaDi(List<string> forecastValue)
        {
            string lottResult;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Each number is padded to two digits and joined, so [3,10] becomes "0310".
                // Forecast entries must use the same format.
                lottResult = string.Concat(_allLottNumb[i].Select(n => n.ToString().PadLeft(2, '0')));
                if (forecastValue.Contains(lottResult))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 定座直选
        /// </summary>
        /// <param name="forecastValue"></param>
        private void DinZouZhiXian(List<string> forecastValue)
        {
            // Forecast values are parsed as integers, so a non-numeric value throws.
            int[] forecastNumb = forecastValue.Select(x => int.Parse(x)).ToArray();
            int codeLength = PublicExtendedFun.ToAnalyPosition(_planItem.ChoiceItemName).Count;
            int containsCount;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Counts how many numbers in the combination appear in the forecast set. With
                // forecast 1,2,3, the combination [2,3] gives 2 and [2,4] gives 1.
                containsCount = _allLottNumb[i].Count(a => forecastNumb.Contains(a));
                // Nulled only when every position is in the forecast, so [2,3] is nulled for a
                // two-position item and [2,4] is kept.
                if (codeLength.Equals(containsCount))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 前五后五 两面
        /// </summary>
        /// <param name="forecastValue"></param>
        private void XinTai(List<string> forecastValue)
        {
            string lottResult;
            // The branch is picked by the enum name's text. DaXiao is tested first, so it wins if
            // a name contains more than one marker. A name matching none leaves the list
            // unchanged.
            if (_planItem.ChoiceItemName.ToString().Contains("DaXiao"))
            {
                for (int i = 0; i < _allLottNumb.Count; i++)
                {
                    // One label per position, joined in order, so [7,2] becomes "大小".
                    lottResult = string.Concat(_allLottNumb[i].Select(n => n >= 6 ? "大" : "小"));
                    if (forecastValue.Contains(lottResult))
                    {
                        _allLottNumb[i] = null;
                    }
                }
            }
            else if (_planItem.ChoiceItemName.ToString().Contains("DanShuang"))
            {
                for (int i = 0; i < _allLottNumb.Count; i++)
                {
                    // [4,9] becomes "双单".
                    lottResult = string.Concat(_allLottNumb[i].Select(n => n % 2 == 0 ? "双" : "单"));
                    if (forecastValue.Contains(lottResult))
                    {
                        _allLottNumb[i] = null;
                    }
                }
            }
            else if (_planItem.ChoiceItemName.ToString().Contains("怪兽"))
            {
                for (int i = 0; i < _allLottNumb.Count; i++)
                {
                    // Same two-digit join as DanXianDaDi, so [1,10] becomes "0110".
                    lottResult = string.Concat(_allLottNumb[i].Select(n => n.ToString().PadLeft(2, '0')));
                    if (forecastValue.Contains(lottResult))
                    {
                        _allLottNumb[i] = null;
                    }
                }
            }
        }

        /// <summary>
        /// 定位胆 漏
        /// </summary>
        /// <param name="forecastValue"></param>
        private void LouSou(List<string> forecastValue)
        {
            int remainder = 3;
            string lottResult = string.Empty;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // The remainder of the first number divided by 3 is matched as text "0", "1" or
                // "2". For example, 7 gives "1".
                lottResult = (_allLottNumb[i].First() % remainder).ToString();
                if (forecastValue.Contains(lottResult))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 定位胆 单排
        /// </summary>
        /// <param name="forecastValue"></param>
        private void RuShou(List<string> forecastValue)
        {
            // Without RuSi or RuWu in the name, int.MaxValue is used. The remainder of a positive
            // number is then the number itself, so for 9 the forecast is compared against "9".
            int remainder = int.MaxValue;
            if (_planItem.ChoiceItemName.ToString().Contains("RuSi"))
            {
                remainder = 4;
            }
            else if (_planItem.ChoiceItemName.ToString().Contains("RuWu"))
            {
                remainder = 5;
            }

            string lottResult = string.Empty;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // With RuSi, 9 % 4 gives "1". With RuWu, 9 % 5 gives "4".
                lottResult = (_allLottNumb[i].First() % remainder).ToString();
                if (forecastValue.Contains(lottResult))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 合值
        /// </summary>
        /// <param name="forecastValue"></param>
        private void HeZhi(List<string> forecastValue)
        {
            string result = string.Empty;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // The sum is padded to two digits, so 3+4 becomes "07" and 7+8 becomes "15".
                result = _allLottNumb[i].Sum().ToString().PadLeft(2, '0');
                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = null;
                }
            }
        }

        /// <summary>
        /// 合尾
        /// </summary>
        /// <param name="forecastValue"></param>
        private void HeWei(List<string> forecastValue)
        {
            string result = string.Empty;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Only the last digit of the sum is kept, so a sum of 15 gives "5" and a sum of 7
                // gives "7".
                result = _allLottNumb[i].Sum().ToString().Last().ToString();
                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = null;
                }
            }
        }
        #endregion
    }
}
