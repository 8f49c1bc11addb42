/*
 * Builds a group-selection bet list by generating every candidate number for the current play,
 * removing those that match the latest forecast, and keeping the removed ones as the result.
 * StartGroup drives it: it fills _allLottNumb with integer combinations, then
 * GetPositonForecastValue runs one filter chosen by the plan's group type. Each filter turns a
 * combination into a string (its digits, sum, span, parity and so on) and sets the entry to null
 * when the last ForecastValue list holds that string. StartGroup then collects the string forms at
 * the nulled indexes into AutoGroupResult.
 */
using zenleNo.Classs;
using System;
using System.Collections.Generic;
using System.Linq;
using lanleTor;
using zenleNo.K3.Enums;
using static zalvaVia.App;

namespace cyneRio.PlanFormula.K3
{
    /// <summary>
    /// 自动组选投注号码
    /// </summary>
    internal class AutoGroupNumber
    {

        #region  字段

        /// <summary>
        /// 计划项
        /// </summary>
        private PlanItem _planItem;

        /// <summary>
        /// 组选注码结果
        /// </summary>
        private List<string> _groupResultNumb;

        /// <summary>
        /// 所有生成的号码集合
        /// </summary>
        private List<int[]> _allLottNumb;

        #endregion  字段

        #region    方法
        /// <summary>
        /// 开始生成号码
        /// </summary>
        internal void StartGroup(PlanItem planItem)
        {

            _groupResultNumb = new List<string>();
            _planItem = planItem;
            // The code length is the number of positions the chosen item analyses, and it sizes
            // both base sets below.
            int CodeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;    //号码长度
            ICpApi cpApi = new CpApi();
            List<int[]> baseNumberIntList = PublicExtendedFun.GetBaseNumberInt(AppCoreProject.GameTypeGroup,CodeLength);    //组选号码基础集合
            _allLottNumb = cpApi.GetLotteryNumberList(false, true, baseNumberIntList);
            GetPositonForecastValue();                             //预测位具体方法
            // The string set is built with the same group type and length as the integer set,
            // because the loop below pairs the two lists by index.
            List<string[]> baseNumberStrList = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, CodeLength);
            List<string[]> allLottNumb = cpApi.GetLotteryNumberList(false, true, baseNumberStrList);
            List<string[]> _moreLottNumb = new List<string[]>();    //存放多余的组合
            // Only slots nulled by the filter are kept, so the result is the set of combinations
            // that matched the forecast; if no filter ran, the list stays empty.
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                if (_allLottNumb[i] == null) _moreLottNumb.Add(allLottNumb[i]);
            }
            _planItem.AutoGroupResult = new PlanGroupResult
            {
                IsLott = false,
                isGroupNumb = true, //是否组选
                CodeLength = CodeLength,   //子玩法长度
                ResultList = _moreLottNumb //自动投注结果集合
            };

        }

        /// <summary> 获取每个预测位的投注值
        /// </summary>
        private void GetPositonForecastValue()
        {
            // Exactly one filter runs per call; an unlisted group type falls to default, nulls
            // nothing and so yields an empty result.
            EChoiceItemList_Group choiceItemGroupName = (EChoiceItemList_Group)_planItem.ChoiceItemGroupName;
            switch (choiceItemGroupName)
            {
                case EChoiceItemList_Group.RenXianDanMa:   //任选单码
                    this.RenXianDanMa();
                    break;
                case EChoiceItemList_Group.BuTongHao:  //不同号
                    this.BuTongHao();
                    break;
                case EChoiceItemList_Group.DinZouZhiXian:  //定走直线
                    this.DinZouZhiXian();
                    break;
                case EChoiceItemList_Group.DanXianDaDi:   //单线大递
                    this.DanXianDaDi();
                    break;
                case EChoiceItemList_Group.XinTai: //形态
                    this.XinTai();
                    break;
                case EChoiceItemList_Group.DaXiao: //大小
                    this.DaXiao();
                    break;
                case EChoiceItemList_Group.DanShuang: //单双
                    this.DanShuang();
                    break;
                case EChoiceItemList_Group.ZhiHe: //质合
                    this.ZhiHe();
                    break;
                case EChoiceItemList_Group.LouSou: //楼梭
                    this.LouSou();
                    break;
                case EChoiceItemList_Group.RuShou: //入手
                    this.RuShou();
                    break;
                case EChoiceItemList_Group.KuaDou: //跨度
                    this.KuaDou();
                    break;
                case EChoiceItemList_Group.HeZhi: //和值
                    this.HeZhi();
                    break;
                case EChoiceItemList_Group.HeWei: //和尾
                    this.HeWei();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 任选单码
        /// </summary>
        private void RenXianDanMa()
        {
            // With neither marker in the item name, num stays int.MaxValue, no count can reach it
            // and nothing is excluded.
            int num = int.MaxValue;
            if (_planItem.ChoiceItemName.ToString().Contains(Etk.QUSWZ ))
            {
                num = 1;
            }
            else if (_planItem.ChoiceItemName.ToString().Contains(EK3.S3Same))
            {
                num = 2;
            }
            List<string> values = _planItem.NowFormulaData.Last().ForecastValue;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {

                // Counts the digits that appear in the forecast; each repeated digit counts again.
                // For example, [1,2,3] against forecast {"2","3"} gives 2, which excludes it when
                // num is 1 or 2.
                if (_allLottNumb[i].Where(p => values.Contains(p.ToString())).Count() >= num) _allLottNumb[i] = null;

            }
        }
        /// <summary>
        /// 不同号
        /// </summary>
        private void BuTongHao()
        {
            string str = string.Empty;
            if (_planItem.ChoiceItemName.ToString().Contains(EK3.Ex4Color))
            {
                for (int i = 0; i < _allLottNumb.Count; i++)
                {
                    // Builds the three two-digit pairs from positions 0-1, 0-2 and 1-2, so each
                    // combination must have at least three digits; [1,2,5] gives "12", "15", "25",
                    // and any pair in the forecast excludes it.
                    List<string> strLis = new List<string>() { _allLottNumb[i][0] + "" + _allLottNumb[i][1], _allLottNumb[i][0] + "" + _allLottNumb[i][2], _allLottNumb[i][1] + "" + _allLottNumb[i][2] };
                    if (strLis.Where(p => IsInForecast(p)).Count() >= 1) _allLottNumb[i] = null;
                }
                return;
            }
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Otherwise the whole combination is compared as one string, e.g. [1,2,5] becomes
                // "125".
                str = string.Concat(_allLottNumb[i]);
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
            }
        }

        private bool IsInForecast(string value)
        {
            return _planItem.NowFormulaData.Last().ForecastValue.Contains(value);
        }
        /// <summary>
        /// 和值
        /// </summary>
        private void HeZhi()
        {
            string str = string.Empty;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // The sum is padded to two characters, so the forecast must use the same form:
                // [1,2,3] gives "06", not "6".
                str = _allLottNumb[i].Sum().ToString().PadLeft(2, '0');
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
            }
        }
        /// <summary>
        /// 和尾
        /// </summary>
        private void HeWei()
        {
            string str = string.Empty;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Keeps only the last digit of the sum, e.g. [4,5,5] sums to 14 and gives "4".
                str = _allLottNumb[i].Sum().ToString().Last().ToString();
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
            }
        }
        /// <summary>
        /// 大小
        /// </summary>
        private void DaXiao()
        {
            string str = string.Empty;
            if (_planItem.ChoiceItemName.ToString().Contains(EK3.Ex2Sum))
            {
                for (int i = 0; i < _allLottNumb.Count; i++)
                {
                    // With the sum marker, a sum of 11 or more is big; [3,4,5] sums to 12 and is
                    // big, while [1,2,3] sums to 6 and is small.
                    str = _allLottNumb[i].Sum() >= 11 ? EK3.Big : EK3.Small;
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
                }
                return;
            }
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Without the sum marker only the first digit decides, and 4 or above counts as
                // big.
                str = _allLottNumb[i].First() >= 4 ? EK3.Big : EK3.Small;
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
            }
        }
        /// <summary>
        /// 单双
        /// </summary>
        private void DanShuang()
        {
            string str = string.Empty;
            if (_planItem.ChoiceItemName.ToString().Contains(EK3.Ex2Sum))
            {
                for (int i = 0; i < _allLottNumb.Count; i++)
                {
                    // Parity of the sum when the sum marker is present, e.g. [1,2,4] sums to 7 and
                    // is odd.
                    str = _allLottNumb[i].Sum() % 2 == 0 ? EK3.Even : EK3.Odd;
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
                }
                return;
            }
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Otherwise the parity of the first digit alone is used.
                str = _allLottNumb[i].First() % 2 == 0 ? EK3.Even : EK3.Odd;
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
            }
        }
        /// <summary>
        /// 质合
        /// </summary>
        private void ZhiHe()
        {
            string str = string.Empty;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // The digit's text is searched in the literal "2,3,5,7", so a single digit 2, 3, 5
                // or 7 takes the Zhi label and any other digit takes He.
                str = "2,3,5,7".Contains(_allLottNumb[i].First().ToString()) ? EK3.Zhi : EK3.He;
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
            }
        }
        /// <summary>
        /// 形态
        /// </summary>
        private void XinTai()
        {
            string str = string.Empty;
            if (_planItem.ChoiceItemName.ToString().Contains(EK3.Xn3))
            {
                int sum = 0;
                for (int i = 0; i < _allLottNumb.Count; i++)
                {
                    // The number of distinct digits picks the shape: one gives Leopard, two gives
                    // SecLeopard, and more give SixLink. For example, [2,2,5] has two distinct
                    // digits.
                    sum = _allLottNumb[i].Distinct().Count();
                    if (sum == 1)
                    {
                        str = EK3.Leopard;
                    }
                    else if (sum == 2)
                    {
                        str = EK3.SecLeopard;
                    }
                    else
                    { str = EK3.SixLink; }
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
                }
                return;
            }
            // StUp is tested before St, so a name containing both takes this parity branch.
            if (_planItem.ChoiceItemName.ToString().Contains(EK3.StUp))
            {
                for (int i = 0; i < _allLottNumb.Count; i++)
                {
                    // Joins one parity label per digit in position order, so the forecast must
                    // list the labels in that same order.
                    str = string.Concat(_allLottNumb[i].Select(p => p % 2 == 0 ? EK3.Even : EK3.Odd));
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
                }
                return;
            }
            if (_planItem.ChoiceItemName.ToString().Contains(EK3.St))
            {
                for (int i = 0; i < _allLottNumb.Count; i++)
                {
                    // Same per-digit join, using the Zhi/He labels from the ZhiHe rule.
                    str = string.Concat(_allLottNumb[i].Select(p => "2,3,5,7".Contains(p.ToString()) ? EK3.Zhi : EK3.He));
                    if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
                }
                return;
            }
        }
        /// <summary>
        /// 楼梭
        /// </summary>
        private void LouSou()
        {
            int divisor = 3;
            string str = string.Empty;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Residue of the first digit modulo 3, e.g. 5 gives "2".
                str = (_allLottNumb[i].First() % divisor).ToString();
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
            }
        }
        /// <summary>
        /// 定走直线
        /// </summary>
        private void DinZouZhiXian()
        {
            List<string> values = _planItem.NowFormulaData.Last().ForecastValue;
            int count = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            int matchCount;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Every digit found in the forecast counts, repeats included; [1,1,4] against
                // {"1","4"} scores 3 and is excluded when the code length is 3.
                matchCount = _allLottNumb[i].Count(p => values.Contains(p.ToString()));
                if (matchCount.Equals(count)) _allLottNumb[i] = null;

            }
        }
        /// <summary>
        /// 单线大递
        /// </summary>
        private void DanXianDaDi()
        {
            string str;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                str = string.Concat(_allLottNumb[i]);
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
            }
        }
        /// <summary>
        /// 跨度
        /// </summary>
        private void KuaDou()
        {
            int count = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            int sum;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // Span is the largest digit minus the smallest, e.g. [1,3,6] gives "5"; it is
                // compared without padding.
                sum = _allLottNumb[i].Max() - _allLottNumb[i].Min();
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(sum.ToString())) _allLottNumb[i] = null;
            }
        }
        /// <summary>
        /// 入手
        /// </summary>
        private void RuShou()
        {
            int count = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            int divisor= int.MaxValue;
            // The four marker is tested first, so a name that contains both markers uses divisor
            // 4.
            if (_planItem.ChoiceItemName.ToString().Contains(EK3.four))
            {
                divisor = 4;
            }
            else if (_planItem.ChoiceItemName.ToString().Contains(EK3.three))
            {
                divisor = 5;
            }
            string str = string.Empty;
            for (int i = 0; i < _allLottNumb.Count; i++)
            {
                // If neither marker is present, the divisor stays int.MaxValue, so the residue is
                // the first digit itself (6 gives "6").
                str = (_allLottNumb[i].First() % divisor).ToString();
                if (_planItem.NowFormulaData.Last().ForecastValue.Contains(str)) _allLottNumb[i] = null;
            }
        }
        #endregion
    }
}
