/*
 * Turns the forecast values of a plan item's latest formula data into a list of number rows,
 * stored on the item as its automatic group result. StartGroup loads the full 1–49 board twice,
 * once as int rows and once as zero-padded string rows in the same order, so the two lists can be
 * paired by index. For the LianMa and BuZhong groups it instead combines the forecast values into
 * groups whose size depends on the choice item. For every other choice, a filter selected by the
 * choice item marks a row by nulling its int entry when the row's label is in the forecast. The
 * label can be the number itself, a digit, a digit sum, a segment, a color, a size or a parity,
 * and StartGroup then collects the string rows at the marked indices. The filters read and write
 * the shared fields, so they work only after StartGroup has loaded them.
 */
using zenleNo.Classs;
using zenleNo.LHC.Enums;
using lanleTor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace cyneRio.PlanFormula.LHC
{
    class AutoGroupNumber
    {
        /// <summary>
        /// Plan item being processed. It is set at the start of StartGroup and read by the
        /// dispatcher to pick a filter.
        /// </summary>
        PlanItem _planItem = null;
        /// <summary>
        /// Index-aligned with _allStrLottNumb. A filter sets an entry to null to mark that row as
        /// matching the forecast, and StartGroup reads those nulls back.
        /// </summary>
        List<int[]> _allIntLottNumb = null;   //存活盘面号码
        /// <summary>
        /// Filters only read this list. Its values are two-digit strings such as "07", so First()
        /// on a row's first value gives the tens digit and Last() gives the units digit.
        /// </summary>
        List<string[]> _allStrLottNumb = null;//存活盘面号码
        /// <summary>
        /// 开始自动杀组合
        /// </summary>
        /// <param name="planItem"></param>
        internal void StartGroup(PlanItem planItem)
        {
            // Stored before anything else so the dispatcher and the filters see the current item.
            _planItem = planItem;
            // Count of positions parsed from ChoiceItemName, passed on unchanged as the result's
            // CodeLength.
            int minLength = PublicExtendedFun.ToAnalyPosition(_planItem.ChoiceItemName).Count;
            ICpApi _iCpApi = new CpApi();
            //获取全盘面号码
            _allIntLottNumb = _iCpApi.GetLotteryNumberList(true, false, new List<int[]>() { (from s in Enumerable.Range(1, 49) select s).ToArray() });
            // Zero padding makes these values compare equal to two-digit forecast strings like
            // "07". It also gives every value exactly two characters for the digit-based filters.
            _allStrLottNumb = _iCpApi.GetLotteryNumberList(true, false, new List<string[]>() { (from a in Enumerable.Range(1, 49) select a.ToString().PadLeft(2, '0')).ToArray() });

            List<string[]> ResultList = new List<string[]>();
            // In the combination branch, ResultList receives the combined forecast values, and the
            // board lists loaded above are not used.
            if (_planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.LianMa) || _planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.BuZhong))
            {
                // Stays -1 when the choice item matches none of the cases below, and is then
                // passed to GetCombination as is.
                int groupCount = -1;
                switch ((EChoiceItemList)_planItem.ChoiceItemName)
                {
                    //连码选项
                    case EChoiceItemList.LianMa_ReQianZhong:
                        groupCount = 2;
                        break;
                    case EChoiceItemList.LianMa_SanQianZhong:
                        groupCount = 3;
                        break;
                    case EChoiceItemList.LianMa_ReZhongTe:
                        groupCount = 2;
                        break;
                    case EChoiceItemList.LianMa_TeChuan:
                        groupCount = 2;
                        break;
                    //不中选项
                    case EChoiceItemList.BuZhong_WuBuZhong:
                        groupCount = 5;
                        break;
                    case EChoiceItemList.BuZhong_LiuBuZhong:
                        groupCount = 6;
                        break;
                    case EChoiceItemList.BuZhong_QiBuZhong:
                        groupCount = 7;
                        break;
                    case EChoiceItemList.BuZhong_BaBuZhong:
                        groupCount = 8;
                        break;
                    case EChoiceItemList.BuZhong_JouBuZhong:
                        groupCount = 9;
                        break;
                    case EChoiceItemList.BuZhong_ShiBuZhong:
                        groupCount = 10;
                        break;
                }

                // Only the ForecastValue of the last NowFormulaData entry is used. LINQ Last()
                // throws InvalidOperationException if NowFormulaData is empty.
                List<string[]> newGroup = _iCpApi.GetCombination(_planItem.NowFormulaData.Last().ForecastValue.ToArray(), groupCount);
                newGroup = _iCpApi.SingleToGroup(newGroup);
                for (int i = 0; i < newGroup.Count; i++)
                {
                    // Rows are copied one by one, so ResultList keeps the order returned by
                    // SingleToGroup.
                    ResultList.Add(newGroup[i]);
                }
            }
            else
            {
                List<string> forecastValue = _planItem.NowFormulaData.Last().ForecastValue;
                // Nulls the int entry of every board row whose label appears in forecastValue. The
                // string rows stay untouched for the collection loop below.
                GetPositonForecastValue(forecastValue);

                // Keeps only rows whose int entry was nulled, that is, the rows matched by the
                // filter; rows left non-null are skipped. A choice with no matching filter leaves
                // every entry non-null, so ResultList ends up empty.
                for (int i = 0; i < _allIntLottNumb.Count; i++)
                {
                    if (_allIntLottNumb[i] != null)
                        continue;
                    ResultList.Add(_allStrLottNumb[i]);
                }
            }

            // Both branches publish with IsLott true and isGroupNumb false; only ResultList and
            // CodeLength vary between runs.
            _planItem.AutoGroupResult = new PlanGroupResult() { IsLott = true, isGroupNumb = false, CodeLength = minLength, ResultList = ResultList };
        }

        /// <summary>
        /// 获取杀号
        /// </summary>
        /// <param name="forecastValue">预测值</param>
        private void GetPositonForecastValue(List<string> forecastValue)
        {
            // ChoiceItemName is cast to EChoiceItemList. A value with no case here leaves both
            // board lists unchanged.
            switch ((EChoiceItemList)_planItem.ChoiceItemName)
            {
                //特码选项
                case EChoiceItemList.TeMa_TeMa:
                    TeMa_TeMa(forecastValue);
                    break;
                case EChoiceItemList.TeMa_TuSou:
                    TeMa_TuSou(forecastValue);
                    break;
                case EChoiceItemList.TeMa_WeiSou:
                    TeMa_WeiSou(forecastValue);
                    break;
                case EChoiceItemList.TeMa_HeSou:
                    TeMa_HeSou(forecastValue);
                    break;
                case EChoiceItemList.TeMa_DuanSou:
                    TeMa_DuanSou(forecastValue);
                    break;
                case EChoiceItemList.TeMa_BuoSe:
                    TeMa_BuoSe(forecastValue);
                    break;
                case EChoiceItemList.TeMa_DaXiao:
                    TeMa_DaXiao(forecastValue);
                    break;
                case EChoiceItemList.TeMa_DanShuang:
                    TeMa_DanShuang(forecastValue);
                    break;
                case EChoiceItemList.TeMa_WeiDaXiao:
                    TeMa_WeiDaXiao(forecastValue);
                    break;
                case EChoiceItemList.TeMa_WeiDanShuang:
                    TeMa_WeiDanShuang(forecastValue);
                    break;
                case EChoiceItemList.TeMa_HeDaXiao:
                    TeMa_HeDaXiao(forecastValue);
                    break;
                case EChoiceItemList.TeMa_HeDanShuang:
                    TeMa_HeDanShuang(forecastValue);
                    break;
                //平码选项
                case EChoiceItemList.PinMa_PinMa:
                    PinMa_PinMa(forecastValue);
                    break;
                //连码选项
                case EChoiceItemList.LianMa_ReQianZhong:
                    LianMa_ReQianZhong(forecastValue);
                    break;
                case EChoiceItemList.LianMa_SanQianZhong:
                    LianMa_SanQianZhong(forecastValue);
                    break;
                case EChoiceItemList.LianMa_ReZhongTe:
                    LianMa_ReZhongTe(forecastValue);
                    break;
                case EChoiceItemList.LianMa_TeChuan:
                    LianMa_TeChuan(forecastValue);
                    break;
                //不中选项
                case EChoiceItemList.BuZhong_WuBuZhong:
                    BuZhong_WuBuZhong(forecastValue);
                    break;
                case EChoiceItemList.BuZhong_LiuBuZhong:
                    BuZhong_LiuBuZhong(forecastValue);
                    break;
                case EChoiceItemList.BuZhong_QiBuZhong:
                    BuZhong_QiBuZhong(forecastValue);
                    break;
                case EChoiceItemList.BuZhong_BaBuZhong:
                    BuZhong_BaBuZhong(forecastValue);
                    break;
                case EChoiceItemList.BuZhong_JouBuZhong:
                    BuZhong_JouBuZhong(forecastValue);
                    break;
                case EChoiceItemList.BuZhong_ShiBuZhong:
                    BuZhong_ShiBuZhong(forecastValue);
                    break;
                case EChoiceItemList.PinTeWei_1:
                    PinTeWei_1(forecastValue);
                    break;
                case EChoiceItemList.PinTeWei_2:
                    PinTeWei_2(forecastValue);
                    break;
                case EChoiceItemList.PinTeWei_3:
                    PinTeWei_3(forecastValue);
                    break;
                case EChoiceItemList.PinTeWei_4:
                    PinTeWei_4(forecastValue);
                    break;
            }
        }

        #region 特码

        /// <summary>
        /// This is an exact string match, so a forecast entry "7" does not match the row "07".
        /// Forecast values must be zero-padded two-digit strings.
        /// </summary>
        private void TeMa_TeMa(List<string> forecastValue)
        {
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                if (forecastValue.Contains(_allStrLottNumb[i].First()))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        /// <summary>
        /// The label is "头" plus the tens digit, so "07" maps to "头0" and "38" maps to "头3".
        /// </summary>
        private void TeMa_TuSou(List<string> forecastValue)
        {
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                if (forecastValue.Contains("头" + _allStrLottNumb[i].First().First().ToString()))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        /// <summary>
        /// The label is "尾" plus the units digit, so "07" maps to "尾7" and "40" maps to "尾0".
        /// </summary>
        private void TeMa_WeiSou(List<string> forecastValue)
        {
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                if (forecastValue.Contains("尾" + _allStrLottNumb[i].First().Last().ToString()))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        private void TeMa_HeSou(List<string> forecastValue)
        {
            string str = string.Empty;
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                ///添加前导“0”，补全合数为两位数
                str = "0" + _allStrLottNumb[i].First().ToString().Select(a => int.Parse(a.ToString())).Sum().ToString().PadLeft(2, '0');
                // The digit sum is padded to two digits and then prefixed with "0", giving a
                // three-character label. For example, "49" sums to 13 and becomes "013", and "07"
                // sums to 7 and becomes "007".
                if (forecastValue.Contains(str))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        private void TeMa_DuanSou(List<string> forecastValue)
        {
            int num = -1;
            string str = string.Empty;
            for (int i = 0; i < _allIntLottNumb.Count; i++)
            {
                // Computes the ceiling of n/7, splitting 1–49 into seven segments of seven. For
                // example, 7 gives 1+0 = 1 ("1段"), 8 gives 1+1 = 2 ("2段"), and 49 gives 7 ("7段").
                // Reading the int row needs a non-null entry, which holds because StartGroup
                // reloads the lists before the single filter runs.
                num = _allIntLottNumb[i].First() / 7 + (_allIntLottNumb[i].First() % 7 < 1 ? 0 : 1);
                str = num.ToString() + "段";
                if (forecastValue.Contains(str))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        private void TeMa_BuoSe(List<string> forecastValue)
        {
            // The three lists together hold each value from "01" to "49" exactly once: 17 red, 16
            // blue and 16 green. So every padded board value in that range gets one color label.
            List<string> R = new List<string>() { "01", "02", "07", "08", "12", "13",
                                                      "18", "19", "23", "24", "29", "30",
                                                      "34", "35", "40", "45", "46" };
            List<string> B = new List<string>() { "03", "04", "09", "10", "14", "15",
                                                      "20", "25", "26", "31", "36", "37",
                                                      "41", "42", "47", "48" };
            List<string> G = new List<string>() { "05", "06", "11", "16", "17", "21",
                                                      "22", "27", "28", "32", "33", "38",
                                                      "39", "43", "44", "49"  };
            string str = string.Empty;
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                if (R.Contains(_allStrLottNumb[i].First()))
                {
                    str = "红波";
                }
                else if (B.Contains(_allStrLottNumb[i].First()))
                {
                    str = "蓝波";
                }
                else if (G.Contains(_allStrLottNumb[i].First()))
                {
                    str = "绿波";
                }
                // str is not cleared between rows. As long as row values stay within 01–49, one of
                // the three branches above reassigns it for every row.
                if (forecastValue.Contains(str))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        private void TeMa_DaXiao(List<string> forecastValue)
        {
            string str = string.Empty;
            for (int i = 0; i < _allIntLottNumb.Count; i++)
            {
                // Values of 25 and above are "大", so 24 maps to "小" and 25 maps to "大".
                str = _allIntLottNumb[i].First() >= 25 ? "大" : "小";
                if (forecastValue.Contains(str))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        private void TeMa_DanShuang(List<string> forecastValue)
        {
            string str = string.Empty;
            for (int i = 0; i < _allIntLottNumb.Count; i++)
            {
                // Odd values map to "单" and even values to "双"; 1 gives "单" and 2 gives "双".
                str = _allIntLottNumb[i].First() % 2 != 0 ? "单" : "双";
                if (forecastValue.Contains(str))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        private void TeMa_WeiDaXiao(List<string> forecastValue)
        {
            string str = string.Empty;
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                // Uses the units digit with the labels "头大" and "头小": a digit from 5 to 9 gives
                // "头大" and 0 to 4 gives "头小". So "17" gives "头大" and "23" gives "头小".
                str = int.Parse(_allStrLottNumb[i].First().Last().ToString()) >= 5 ? "头大" : "头小";
                if (forecastValue.Contains(str))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        private void TeMa_WeiDanShuang(List<string> forecastValue)
        {
            string str = string.Empty;
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                // Uses the parity of the units digit with the labels "头单" and "头双": "17" gives
                // "头单" and "20" gives "头双".
                str = int.Parse(_allStrLottNumb[i].First().Last().ToString()) % 2 != 0 ? "头单" : "头双";
                if (forecastValue.Contains(str))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        private void TeMa_HeDaXiao(List<string> forecastValue)
        {
            string str = string.Empty;
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                // Sums both digits, and a sum of 7 or more is "合大". So "16" sums to 7 and gives
                // "合大", while "06" sums to 6 and gives "合小".
                str = (from a in _allStrLottNumb[i].First() select int.Parse(a.ToString())).Sum() >= 7 ? "合大" : "合小";
                if (forecastValue.Contains(str))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        private void TeMa_HeDanShuang(List<string> forecastValue)
        {
            string str = string.Empty;
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                // Uses the parity of the digit sum: "49" sums to 13 and gives "合单", while "28"
                // sums to 10 and gives "合双".
                str = (from a in _allStrLottNumb[i].First() select int.Parse(a.ToString())).Sum() % 2 != 0 ? "合单" : "合双";
                if (forecastValue.Contains(str))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }

        #endregion

        #region 平码

        /// <summary>
        /// Uses the same exact two-digit string match as TeMa_TeMa, marking each board value listed
        /// in the forecast.
        /// </summary>
        private void PinMa_PinMa(List<string> forecastValue)
        {
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                if (forecastValue.Contains(_allStrLottNumb[i].First()))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }

        #endregion

        #region 连码

        /// <summary>
        /// Also an exact two-digit match against the first value of each row, so forecast entries
        /// must be padded like "05".
        /// </summary>
        private void LianMa_ReQianZhong(List<string> forecastValue)
        {
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                if (forecastValue.Contains(_allStrLottNumb[i].First()))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        private void LianMa_SanQianZhong(List<string> forecastValue)
        { }
        private void LianMa_ReZhongTe(List<string> forecastValue)
        { }
        private void LianMa_TeChuan(List<string> forecastValue)
        { }

        #endregion

        #region 不中

        private void BuZhong_WuBuZhong(List<string> forecastValue)
        { }
        private void BuZhong_LiuBuZhong(List<string> forecastValue)
        { }
        private void BuZhong_QiBuZhong(List<string> forecastValue)
        { }
        private void BuZhong_BaBuZhong(List<string> forecastValue)
        { }
        private void BuZhong_JouBuZhong(List<string> forecastValue)
        { }
        private void BuZhong_ShiBuZhong(List<string> forecastValue)
        { }

        #endregion

        #region 平特尾数

        /// <summary>
        /// Uses the same tail-digit match as TeMa_WeiSou. On a 01–49 board, a forecast entry "尾3"
        /// marks 03, 13, 23, 33 and 43.
        /// </summary>
        private void PinTeWei_1(List<string> forecastValue)
        {
            string str = string.Empty;
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                str = "尾" + _allStrLottNumb[i].First().Last().ToString();
                if (forecastValue.Contains(str))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        /// <summary>
        /// Follows the same tail-digit rule as PinTeWei_1; only the choice item that selects it
        /// differs.
        /// </summary>
        private void PinTeWei_2(List<string> forecastValue)
        {
            string str = string.Empty;
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                str = "尾" + _allStrLottNumb[i].First().Last().ToString();
                if (forecastValue.Contains(str))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        /// <summary>
        /// Follows the same tail-digit rule as PinTeWei_1. For example, "尾0" marks 10, 20, 30 and
        /// 40, and no row maps to "尾0" with a tens digit of 0.
        /// </summary>
        private void PinTeWei_3(List<string> forecastValue)
        {
            string str = string.Empty;
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                str = "尾" + _allStrLottNumb[i].First().Last().ToString();
                if (forecastValue.Contains(str))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }
        /// <summary>
        /// Follows the same tail-digit rule as PinTeWei_1. Each row is labelled from its first
        /// value only, so the other values in a row never affect the match.
        /// </summary>
        private void PinTeWei_4(List<string> forecastValue)
        {
            string str = string.Empty;
            for (int i = 0; i < _allStrLottNumb.Count; i++)
            {
                str = "尾" + _allStrLottNumb[i].First().Last().ToString();
                if (forecastValue.Contains(str))
                {
                    _allIntLottNumb[i] = null;
                    continue;
                }
            }
        }

        #endregion
    }
}
