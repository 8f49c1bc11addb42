/*
 * Turns a plan item's forecast values into the set of candidate lottery numbers they cover, either
 * as the numbers themselves or only as a count. Both entry points take the code length from the
 * item's choice name, allocate a 0/1 mark array with one slot per candidate, and call
 * GetPositonForecastValue. That method picks one rule method by ChoiceItemGroupName. Each rule
 * method walks every slot, derives a value from the candidate's zero-padded digits (first digit,
 * sum, span, pattern and so on) and sets the slot to 1 when that value is among the forecast
 * strings. StartGroup then copies the matching entries of the lottery number list into
 * AutoGroupResult, while StartGroupNumberCount stores the number of marks on each formula row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.SSC.Enums;
using lanleTor;
using static zalvaVia.App;
namespace cyneRio.PlanFormula.SSC
{
    /// <summary>
    /// 自動組碼 組碼
    /// </summary>
    internal class AutoGroupNumber
    {
        /// <summary>
        /// Plan item being processed. StartGroup or StartGroupNumberCount sets it before any rule
        /// method runs, and every rule method reads its ChoiceItemName.
        /// </summary>
        private PlanItem _planItem;
        /// <summary>
        /// Mark array shared by all rule methods: slot i is 1 when candidate i matches the forecast
        /// and 0 otherwise. For most groups i is the candidate number itself, with length 10, 100,
        /// 1000, 10000 or 100000 for code lengths 1 to 5. ZouXianDaDi and RenXianZouXian replace
        /// the array with one sized to the lottery number list, so there i is a list index.
        /// </summary>
        private int[] _allLottNumb;

        /// <summary>
        /// 開始組碼
        /// </summary>
        /// <param name="planItem"></param>
        internal void StartGroup(PlanItem planItem)
        {
            _planItem = planItem;
            // Code length is the number of analysed positions, e.g. 3 for a three-position choice.
            // It sets the mark array size below, so it must be 1 to 5.
            int codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;

            // If the name holds neither RenEr nor RenSan, the position count from above is kept
            // even for these two groups.
            if (_planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.RenXianDanShi) || _planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.RenXianZouXian))
            { //如果選取的是人選 直接更正碼長為2或3
                var s = _planItem.ChoiceItemName.ToString();
                if (s.Contains("RenEr"))
                {
                    codeLength = 2;
                }
                else if (s.Contains("RenSan"))
                {
                    codeLength = 3;
                }
            }

            // Allocates 10^codeLength slots, one per candidate counted from 0; code length 3 gives
            // 1000 slots for 000 to 999. A code length outside 1 to 5 throws
            // IndexOutOfRangeException here.
            _allLottNumb = new int[new[] {10, 100, 1000, 10000, 100000}[codeLength - 1]];
            //取得預測碼
            var forecastValue = _planItem.NowFormulaData.Last().ForecastValue;
            // Only the newest formula row's forecast is grouped, and Last() throws when
            // NowFormulaData is empty. This call fills _allLottNumb and, for the ZouXian groups,
            // replaces it with a resized array.
            GetPositonForecastValue(forecastValue);
            var resultList = new List<string[]>();
            ICpApi cpapi = new CpApi();
            // Base digit strings for the game type group and the possibly overridden code length.
            // ZouXianDaDi and RenXianZouXian build their own list from the same arguments, so
            // their resized mark array lines up with the list fetched below.
            List<string[]> baseNumberString = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, codeLength);


            // The ZouXian groups fetch the list with true as the second flag, the same call their
            // rule methods index, and report isGroupNumb as true. Every other group passes false
            // for both flags.
            if (_planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.ZouXianDaDi) || _planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.RenXianZouXian))
            {
                // Slot i selects list entry i, so the list must be at least as long as the mark
                // array and in the same order as the candidates the rule method checked.
                var list = cpapi.GetLotteryNumberList( false,true, baseNumberString) ;

                for (int i = 0; i < _allLottNumb.Length; i++)
                {
                    if (_allLottNumb[i] == 1)
                    {
                        resultList.Add(list[i]);
                    }
                }
               
               
                // CodeLength is stored after the RenEr/RenSan override, so it can differ from the
                // choice name's position count.
                _planItem.AutoGroupResult = new PlanGroupResult() {IsLott = false,isGroupNumb = true, CodeLength = codeLength, ResultList = resultList };
             
                return;
                
            }
            else
            {
              
                // For these groups, selection relies on list entry i standing for candidate i, the
                // zero-padded number the rule method tested at that slot.
                var list = cpapi.GetLotteryNumberList( false, false, baseNumberString);

                for (int i = 0; i < _allLottNumb.Length; i++)
                {
                    if (_allLottNumb[i] == 1)
                    {
                        resultList.Add(list[i]);
                    }
                }
                // Only the isGroupNumb flag differs from the ZouXian branch. An empty ResultList
                // results when no slot was marked.
                _planItem.AutoGroupResult = new PlanGroupResult() { IsLott = false,isGroupNumb = false, CodeLength = codeLength, ResultList = resultList };
                return;
            }
           
        }

        /// <summary>
        /// 取出組碼中數字合格數量
        /// </summary>
        /// <param name="planItem"></param>
        /// <param name="startIndex"></param>
        internal void StartGroupNumberCount(PlanItem planItem,int startIndex)
        {
            // Applies the same code length rule as StartGroup, but to every formula row from
            // startIndex onward instead of only the last one.
            _planItem = planItem;
            int codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;

            if (_planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.RenXianDanShi) || _planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.RenXianZouXian))
            { //如果選取的是人選 直接更正碼長為2或3
                var s = _planItem.ChoiceItemName.ToString();
                if (s.Contains("RenEr"))
                {
                    codeLength = 2;
                }
                else if (s.Contains("RenSan"))
                {
                    codeLength = 3;
                }
            }


            
            // Rows whose GroupNumberCount is already above zero are skipped, so a count is
            // computed once per row. A row whose forecast matched nothing keeps 0 and is computed
            // again on a later call.
            for (int i = startIndex; i < planItem.NowFormulaData.Count; i++)
            {
                if (planItem.NowFormulaData[i].GroupNumberCount<=0)
                {
                    if (_planItem.ChoiceItemGroupName.Equals(EChoiceItemList_Group.BuDinWeiDan)) //如果是不定位膽，不需要主動組碼，直接計算預測碼數量
                    {
                        // For example, a forecast of {1, 5, 8} stores 3, and no mark array is
                        // built.
                        planItem.NowFormulaData[i].GroupNumberCount = planItem.NowFormulaData[i].ForecastValue.Count;
                    }
                    else
                    {
                        // Each row gets a fresh array, because rule methods only ever set slots to
                        // 1 and never clear earlier marks.
                        _allLottNumb = new int[new[] { 10, 100, 1000, 10000, 100000 }[codeLength - 1]];
                        //取得預測碼
                        var forecastValue = planItem.NowFormulaData[i].ForecastValue;
                        GetPositonForecastValue(forecastValue);
                        // For the ZouXian groups this counts over the resized array.
                        planItem.NowFormulaData[i].GroupNumberCount = _allLottNumb.Count(a => a == 1);
                    }
                }
            }
          
        }
        /// <summary>
        /// 取得相對應的預測碼
        /// </summary>
        private void GetPositonForecastValue(List<string> forecastValue)
        {
            // A group with no case here leaves the mark array all zeros. StartGroup then yields an
            // empty ResultList, and StartGroupNumberCount stores 0.
            switch (_planItem.ChoiceItemGroupName)
            {
                case EChoiceItemList_Group.DinWeiDan:
                    //定位膽
                    DinWeiDan(forecastValue);
                    break;
                case EChoiceItemList_Group.BuDinWeiDan:
                    //不定位膽
                    BuDinWeiDan(forecastValue);
                    break;
                case EChoiceItemList_Group.RenXianDanMa:
                    //任選單碼
                    RenXianDanMa(forecastValue);
                    break;
                case EChoiceItemList_Group.DinZouZhiXian:
                    //定走直選
                    DinZouZhiXian(forecastValue);
                    break;
                case EChoiceItemList_Group.DinWeiZhiXian:
                    //定位直選
                    DinWeiZhiXian(forecastValue);
                    break;
                case EChoiceItemList_Group.DanXianDaDi:
                    //單選打地
                    DanXianDaDi(forecastValue);
                    break;
                case EChoiceItemList_Group.ZouXianDaDi:
                    //走選打地
                    ZouXianDaDi(forecastValue);
                    break;
                case EChoiceItemList_Group.RenXianDanShi:
                    //任選單式
                    RenXianDanShi(forecastValue);
                    break;
                case EChoiceItemList_Group.RenXianZouXian:
                    //任選走線
                    RenXianZouXian(forecastValue);
                    break;
                case EChoiceItemList_Group.DaXiaoDin:
                    //大小定
                    DaXiaoDin(forecastValue);
                    break;
                case EChoiceItemList_Group.DaXiaoHei:
                    //大小黑
                    DaXiaoHei(forecastValue);
                    break;
                case EChoiceItemList_Group.DaXiaoWei:
                    //大小尾
                    DaXiaoWei(forecastValue);
                    break;
                case EChoiceItemList_Group.DanShuangDin:
                    //單雙定
                    DanShuangDin(forecastValue);
                    break;
                case EChoiceItemList_Group.DanShuangHei:
                    //單雙黑
                    DanShuangHei(forecastValue);
                    break;
                case EChoiceItemList_Group.ZhiHeDin:
                    //質和定
                    ZhiHeDin(forecastValue);
                    break;
                case EChoiceItemList_Group.ZhiHeWei:
                    //質和尾
                    ZhiHeWei(forecastValue);
                    break;
                case EChoiceItemList_Group.HeWei:
                    //和尾
                    HeWei(forecastValue);
                    break;
                case EChoiceItemList_Group.HeZhi:
                    //和值
                    HeZhi(forecastValue);
                    break;
                case EChoiceItemList_Group.LongHu:
                    //龍虎
                    LongHu(forecastValue);
                    break;
              
                case EChoiceItemList_Group.XinTai:
                    //信泰
                    XinTai(forecastValue);
                    break;
               
                case EChoiceItemList_Group.KuaDou:
                    //跨度
                    KuaDou(forecastValue);
                    break;
                case EChoiceItemList_Group.LouSou:
                    //漏搜
                    LouSou(forecastValue);
                    break;
                case EChoiceItemList_Group.RuShou:
                    //乳首
                    RuShou(forecastValue);
                    break;
                case EChoiceItemList_Group.HeWeiRuShou:
                    //和尾乳首
                    HeWeiRuShou(forecastValue);
                    break;
                case EChoiceItemList_Group.ZhuenZhi:
                    //轉質
                    ZhuenZhi(forecastValue);
                    break;
                case EChoiceItemList_Group.JiZhi:
                    //集質
                    JiZhi(forecastValue);
                    break;
                case EChoiceItemList_Group.WeiJiHe:
                    //尾及合
                    WeiJiHe(forecastValue);
                    break;
                case EChoiceItemList_Group.HeBian:
                    //合變
                    HeBian(forecastValue);
                    break;
                case EChoiceItemList_Group.ChaBian:
                    //差變
                    ChaBian(forecastValue);
                    break;
            }
        }


        //1. 定位膽
        private void DinWeiDan(List<string> forecastValue)
        {
            // Each forecast string is parsed and used directly as a slot index, so values must be
            // plain integers below the array length. With code length 1, forecast {3, 7} marks
            // slots 3 and 7. A non-numeric string throws FormatException.
            var n = forecastValue.Select(int.Parse).ToArray();
            for (int i = 0; i < n.Count(); i++)
            {
                _allLottNumb[n[i]] = 1;
            }
        }

        //2. 不定位膽
        private void BuDinWeiDan(List<string> forecastValue)
        {
            // Forecast strings are parsed to integers and compared with single digits, so a value
            // of 10 or more never matches anything.
            var forecastNumb = forecastValue.Select(int.Parse).ToArray();
            // Uses the raw position count from the name, not the RenEr/RenSan override.
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            // A candidate is marked when at least one of its padded digits is a forecast digit.
            // With code length 3 and forecast {1}, 105 is marked and 234 is not.
            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                //檢查是否出現在所有項目中
                if (i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray().Count(a => forecastNumb.Contains(a)) >= 1)
                {
                    _allLottNumb[i] = 1;
                }
            }
        }

        //3. 任選單碼
        private void RenXianDanMa(List<string> forecastValue)
        {
            //取得碼長
            int check = int.MaxValue;
            // check is the minimum number of digits that must match. A name with none of RenEr,
            // RenSan or RenSi keeps int.MaxValue, which no count can reach, so nothing is marked.
            if (_planItem.ChoiceItemName.ToString().Contains("RenEr"))
            {
                check = 2;
            }
            else if (_planItem.ChoiceItemName.ToString().Contains("RenSan"))
            {
                check = 3;
            }
            else if (_planItem.ChoiceItemName.ToString().Contains("RenSi"))
            {
                check = 4;
            }
           
          
            
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                // Matching digits are counted with repeats. With check 2 and forecast {1, 2}, 112
                // has three matches and is marked, while 134 has one and is not.
                if (i.ToString().PadLeft(codeLength, '0').ToArray().Where(a => forecastValue.Contains(a.ToString())).Count() >= check)
                {    
                    //檢查是否出現在所有項目中
                    _allLottNumb[i] = 1;
                }
            }
        }

        //4. 定位直選
        private void DinWeiZhiXian(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;

            // forecastValue is read by position: entry o holds the allowed digits for digit o, so
            // it needs at least codeLength entries. With forecast {"135", "24"}, 12 is marked (1
            // is in "135", 2 is in "24") and 21 is not.
            for (int i = 0; i < _allLottNumb.Length; i++) //檢查是否出現在所有項目中
            {
                var n = i.ToString().PadLeft(codeLength, '0').ToArray();
                int count = 0;
                for (int o = 0; o < n.Length; o++)
                {
                    // Contains(char) checks whether the digit occurs anywhere in that position's
                    // string.
                    if (forecastValue[o].Contains(n[o]))
                        count++;
                }

                // Every position must match; a single miss leaves the slot at 0.
                if (count.Equals(codeLength))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }

        //5. 定走直選
        private void DinZouZhiXian(List<string> forecastValue)
        {
            var forecastValue2 = forecastValue;
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            for (int i = 0; i < _allLottNumb.Length; i++) //檢查是否出現在所有項目中
            {
                // Position is ignored here, and each digit only has to be one of the single-digit
                // forecast strings. With code length 2 and forecast {1, 2}, the candidates 11, 12,
                // 21 and 22 are marked.
                var j = i.ToString().PadLeft(codeLength, '0').ToArray().Where(a => forecastValue2.Contains(a.ToString())).Count();
                if (j.Equals(codeLength))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }

        //打地------------------------------------

        //6. 單選打地
        private void DanXianDaDi(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                //檢查是否出現在所有項目中
                var n = i.ToString().PadLeft(codeLength, '0');
                // This is an exact string match against the zero-padded candidate, so forecast
                // values need their leading zeros. With code length 2, "07" marks slot 7 while "7"
                // marks nothing.
                if (forecastValue.Contains(n))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }

        //7. 走選打地
        private void ZouXianDaDi(List<string> forecastValue)
        {
            ICpApi cpapi = new CpApi();

            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            List<string[]> baseNumberString = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, codeLength);
            var t = cpapi.GetLotteryNumberList( false,true, baseNumberString).Select(a => string.Concat(a)).ToList();
            // Replaces the mark array with one sized to the concatenated lottery number list, so
            // slot i now means list entry i. StartGroup's ZouXian branch reads the same list with
            // the same flags and base strings.
            _allLottNumb = new int[t.Count];

            for (int i = 0; i < t.Count; i++)
            {
                // A forecast value marks a slot only when it equals the concatenated entry
                // exactly.
                if (forecastValue.Contains(t[i]))
                {
                    _allLottNumb[i] = 1;
                }


            }
        }

        //單式------------------------------------------------------
        /// <summary>
        /// 任選單式
        /// </summary>
        /// <param name="forecastValue"></param>
        private void RenXianDanShi(List<string> forecastValue)
        {
            // The length comes only from RenEr or RenSan. Any other name leaves -1, and the method
            // marks nothing.
            var codeLength = -1;
            var s = _planItem.ChoiceItemName.ToString();
            if (s.Contains("RenEr"))
            {
                codeLength = 2;
            }
            else if (s.Contains("RenSan"))
            {
                codeLength = 3;
            }
            if (codeLength > -1)
            {
                for (int i = 0; i < _allLottNumb.Length; i++)
                {
                    //檢查是否出現在所有項目中
                    var n = i.ToString().PadLeft(codeLength, '0');
                    // Uses the same exact padded match as DanXianDaDi; with RenEr, "05" marks slot
                    // 5.
                    if (forecastValue.Contains(n))
                    {
                        _allLottNumb[i] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// 任選走選
        /// </summary>
        /// <param name="forecastValue"></param>
        private void RenXianZouXian(List<string> forecastValue)
        {
            var codeLength = -1;
            var s = _planItem.ChoiceItemName.ToString();
            if (s.Contains("RenEr"))
            {
                codeLength = 2;
            }
            else if (s.Contains("RenSan"))
            {
                codeLength = 3;
            }
            // Works like ZouXianDaDi but with the RenEr/RenSan length. If neither is named, the
            // array is not replaced and stays unmarked.
            if (codeLength > -1)
            {
                ICpApi cpapi = new CpApi();

                List<string[]> baseNumberString = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, codeLength);
                var t = cpapi.GetLotteryNumberList(false,true, baseNumberString).Select(a => string.Concat(a)).ToList();
                _allLottNumb = new int[t.Count];

                for (int i = 0; i < t.Count; i++)
                {
                    if (forecastValue.Contains(t[i]))
                    {
                        _allLottNumb[i] = 1;
                    }
                }
            }
        }

        //大小------------------------------------------------------
        /// <summary>
        /// 大小定位
        /// </summary>
        /// <param name="forecastValue"></param>
        private void DaXiaoDin(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            string result = string.Empty;
            // Only the leftmost padded digit counts: 5 to 9 gives "大" and 0 to 4 gives "小". With
            // code length 3, 512 is 大 and 098 is 小.
            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                //檢查是否出現在所有項目中

                result = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray().First() >= 5 ? "大" : "小";

                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }

        /// <summary>
        /// 大小合數
        /// </summary>
        /// <param name="forecastValue"></param>
        private void DaXiaoHei(List<string> forecastValue)
        {
            var s = _planItem.ChoiceItemName.ToString();
            var result = string.Empty;
            // checkNumb is the digit-sum threshold for 大, chosen by the ErXin to WuXin name. A
            // name with none of these leaves -1, and nothing is marked.
            var checkNumb = -1;
            if (s.Contains("ErXin"))
            {
                checkNumb = 10;
            }
            else if (s.Contains("SanXin"))
            {
                checkNumb = 14;
            }
            else if (s.Contains("SiXin"))
            {
                checkNumb = 19;
            }
            else if (s.Contains("WuXin"))
            {
                checkNumb = 23;
            }

            if (checkNumb > -1)
            {
                var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
                for (int i = 0; i < _allLottNumb.Length; i++)
                {
                    // With SanXin (threshold 14), 555 sums to 15 and is 大, while 123 sums to 6 and
                    // is 小.
                    result = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray().Sum() >= checkNumb ? "大" : "小";
                    if (forecastValue.Contains(result))
                    {
                        _allLottNumb[i] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// 大小尾
        /// </summary>
        /// <param name="forecastValue"></param>
        private void DaXiaoWei(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            string result = string.Empty;
            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                // Takes the last character of the digit sum, its units digit. For 78 the sum is
                // 15, giving 5, which the next step maps to 大.
                result = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray().Sum().ToString().Last().ToString();

                result = int.Parse(result) >= 5 ? "大" : "小";

                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }

        /// <summary>
        /// 單雙定
        /// </summary>
        /// <param name="forecastValue"></param>
        private void DanShuangDin(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            string result = string.Empty;
            // Uses the parity of the leftmost digit: even, including 0, gives "双" and odd gives
            // "单". So 304 is 单 and 098 is 双.
            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                //檢查是否出現在所有項目中
                result = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray().First() % 2 == 0 ? "双" : "单";

                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }

        /// <summary>
        /// 單雙合數
        /// </summary>
        /// <param name="forecastValue"></param>
        private void DanShuangHei(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            string result = string.Empty;
            // Uses the parity of the digit sum, so 123, with a sum of 6, is 双.
            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                //檢查是否出現在所有項目中
                result = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray().Sum() % 2 == 0 ? "双" : "单";
                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }
        //  質和------------------------------------------------------

        /// <summary>
        /// 質和定
        /// </summary>
        /// <param name="forecastValue"></param>
        private void ZhiHeDin(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
           
            string result = string.Empty;

            // The test against "1 2 3 5 7" is a substring check. It is valid here because the
            // tested text is always a single digit, so the spaces never match.
            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                //檢查是否出現在所有項目中
                var n = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray();
               // The leftmost digit 1, 2, 3, 5 or 7 gives "质". 0, 4, 6, 8 and 9 give "合".
               result = "1 2 3 5 7".Contains(n.First().ToString())?"质":"合";
                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }
        
        /// <summary>
        /// 質和尾
        /// </summary>
        /// <param name="forecastValue"></param>
        private void ZhiHeWei(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;

            string result = string.Empty;

            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                // The units digit of the digit sum is classed as in ZhiHeDin. For 46 the sum is 10
                // and its units digit 0 gives 合; for 25 the sum is 7 and gives 质.
                result = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray().Sum().ToString().Last().ToString();
              result = "1 2 3 5 7".Contains(result) ? "质" : "合";
                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }

        /// <summary>
        /// 和尾
        /// </summary>
        /// <param name="forecastValue"></param>
        private void HeWei(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;

            string result = string.Empty;

            for (int i = 0; i < _allLottNumb.Length; i++)
            {
              // The units digit of the sum is compared as text. For 389 the sum is 20, so only the
              // forecast "0" marks it.
              result = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray().Sum().ToString().Last().ToString();
              
                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }

        /// <summary>
        /// 和值
        /// </summary>
        /// <param name="forecastValue"></param>
        private void HeZhi(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;

            string result = string.Empty;

            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                // The sum is padded to two characters, so forecasts must be written like "03". For
                // 012 the sum is 3, which matches "03" but not "3". Sums of 10 or more stay
                // unchanged.
                result = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray().Sum().ToString().PadLeft(2, '0');
           
                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }

        //  龍虎------------------------------------------------------

        /// <summary>
        /// 龍虎或龍虎合
        /// </summary>
        /// <param name="forecastValue"></param>
        private void LongHu(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            var n = new int[] { };
            string result = string.Empty;

            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                //檢查是否出現在所有項目中
                n = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray();

                // Only the first two digits are compared, so code length must be at least 2 or
                // n[1] throws. 73 gives 龙, 37 gives 虎 and 44 gives 合.
                if (n[0] > n[1])
                {
                    result = "龙";
                }
                else if (n[0] < n[1])
                {
                    result = "虎";
                }
                else
                {
                    result = "合";
                }

                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }
        //  信泰或信泰合------------------------------------------------------
        /// <summary>
        /// 信泰
        /// </summary>
        /// <param name="forecastValue"></param>
        private void XinTai(List<string> forecastValue)
        {
            var result = string.Empty;
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;

            // The name selects one pattern. Each digit maps to one character, and the characters
            // are joined in position order, so a forecast entry must hold the whole pattern. A
            // name with none of the three keys marks nothing.
            if (_planItem.ChoiceItemName.ToString().Contains("DaXiao"))
            {
                for (int i = 0; i < _allLottNumb.Length; i++)
                {
                    // 58 becomes "大大" and 29 becomes "小大".
                    result = string.Concat(i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray().Select(a => a >= 5 ? "大" : "小"));
                    if (forecastValue.Contains(result))
                    {
                        _allLottNumb[i] = 1;
                    }
                }
            }
            else if (_planItem.ChoiceItemName.ToString().Contains("DanShuang"))
            {
                for (int i = 0; i < _allLottNumb.Length; i++)
                {
                    // 12 becomes "单双", and 0 counts as even, so 30 becomes "单双".
                    result = string.Concat(i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray().Select(a => a % 2 == 0 ? "双" : "单"));
                    if (forecastValue.Contains(result))
                    {
                        _allLottNumb[i] = 1;
                    }
                }
            }
            else if (_planItem.ChoiceItemName.ToString().Contains("ZiHe"))
            {
                for (int i = 0; i < _allLottNumb.Length; i++)
                {
                    // Uses the same one-digit class as ZhiHeDin, so 14 becomes "质合" and 70 becomes
                    // "质合".
                    result = string.Concat(i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray().Select(a => "1 2 3 5 7".Contains(a.ToString()) ? "质" : "合"));
                    if (forecastValue.Contains(result))
                    {
                        _allLottNumb[i] = 1;
                    }
                }
            }
        }

  
        /// <summary>
        /// 跨度
        /// </summary>
        /// <param name="forecastValue"></param>
        private void KuaDou(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                var n = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray();
                // Measures the span between the largest and smallest digit. 192 gives 9 - 1 = 8,
                // and 555 gives 0.
                var k = n.Max()  -  n.Min();
                if (forecastValue.Contains(k.ToString()))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }


        /// <summary>
        /// 漏搜
        /// </summary>
        /// <param name="forecastValue"></param>
        private void LouSou(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            var checkNumb = 3;
         
            var result = string.Empty;

            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                    // Takes the leftmost digit modulo 3, so only "0", "1" and "2" can match; 740
                    // gives "1".
                    result =( i.ToString().PadLeft(codeLength, '0')
                        .Select(a => int.Parse(a.ToString()))
                        .ToArray()
                        .First() % checkNumb).ToString();
               
                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }


        //除法------------------------------------------------------
        /// <summary>
        /// 乳首
        /// </summary>
        /// <param name="forecastValue"></param>
        private void RuShou(List<string> forecastValue)
        {

            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            // The divisor comes from RuSi (4) or RuWu (5). Otherwise it stays int.MaxValue, and
            // the remainder is then the leftmost digit itself.
            int checkNumb = int.MaxValue;
            if (_planItem.ChoiceItemName.ToString().Contains("RuSi"))
            {
                checkNumb = 4;
            }
            else if (_planItem.ChoiceItemName.ToString().Contains("RuWu"))
            {
                checkNumb = 5;
            }
            string result=string.Empty ;
            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                    // With RuSi, a leftmost digit of 9 gives 9 % 4 = 1.
                    result = (i.ToString().PadLeft(codeLength, '0')
                        .Select(a => int.Parse(a.ToString()))
                        .ToArray()
                        .First() % checkNumb).ToString();
                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }

        /// <summary>
        /// 和尾乳首
        /// </summary>
        /// <param name="forecastValue"></param>
        private void HeWeiRuShou(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            // RuSan is checked before RuSi and RuWu. Without any of them the divisor stays
            // int.MaxValue, and the result is the units digit unchanged.
            int checkNumb = int.MaxValue;
            if (_planItem.ChoiceItemName.ToString().Contains("RuSan"))
            {
                checkNumb = 3;
            }
            else if (_planItem.ChoiceItemName.ToString().Contains("RuSi"))
            {
                checkNumb = 4;
            }
            else if (_planItem.ChoiceItemName.ToString().Contains("RuWu"))
            {
                checkNumb = 5;
            }
            string result = string.Empty;

            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                    // Takes the units digit of the digit sum modulo the divisor. With RuSan, 58
                    // sums to 13; the units digit 3 gives 3 % 3, so "0".
                    result = (int.Parse( i.ToString().PadLeft(codeLength, '0')
                        .Select(a => int.Parse(a.ToString())).Sum().ToString().Last().ToString()) % checkNumb).ToString() ;
                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }

        }


        /// <summary>
        /// 轉質
        /// </summary>
        /// <param name="forecastValue"></param>
        private void ZhuenZhi(List<string> forecastValue)
        {
          
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count; var value =-1;
            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                var n = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray();

                // Computes the mean of the digits, rounded half away from zero. 124 gives 7 / 3 =
                // 2.33, so 2. 45 gives 4.5, so 5, where the default banker's rounding would give
                // 4.
                value =(int) Math.Round(((double)n.Sum() / (n.Length + 0)), 0, MidpointRounding.AwayFromZero);
              
                if (forecastValue.Contains(value.ToString()))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }

       

       /// <summary>
       /// 集質
       /// </summary>
       /// <param name="forecastValue"></param>
        private void JiZhi(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            string result = string.Empty;
            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                 // Uses the smallest digit, so 372 gives "2" and 055 gives "0".
                 result = (i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray().Min()).ToString();

                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }
        }

        /// <summary>
        /// 尾及合
        /// </summary>
        /// <param name="forecastValue"></param>
        private void WeiJiHe(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            var n = new int[] { };
            int k=0;
             
            var result = string.Empty;

            // With "Zhen" in the name, the weights run 1, 2, 3 ... from the left; otherwise they
            // run from codeLength down to 1. Only the units digit of the weighted sum is compared.
            if (_planItem.ChoiceItemName.ToString().Contains("Zhen"))
            {
                for (int i = 0; i < _allLottNumb.Length; i++)
                {
                    n = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray();

                    k = 0;
                    for (int j = 0; j < n.Length; j++)
                    {
                        // 123 gives 1*1 + 2*2 + 3*3 = 14, so "4".
                        k = k + n[j]*(j+1);
                    }
                    result = k.ToString().Last().ToString();
                    if (forecastValue.Contains(result))
                    {
                        _allLottNumb[i] = 1;
                    }

                }
            }
            else
            {
                for (int i = 0; i < _allLottNumb.Length; i++)
                {

                    n = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray();
                    k = 0;
                    for (int j = 0; j < n.Length; j++)
                    {
                        // The weight for position j is codeLength - j. So 123 gives 1*3 + 2*2 +
                        // 3*1 = 10, so "0".
                        k = k + n[j] *(n.Length + 1 -(j+1));
                    }
                    result = k.ToString().Last().ToString();
                    if (forecastValue.Contains(result))
                    {
                        _allLottNumb[i] = 1;
                    }
                }
            }

        

        }
        /// <summary>
        /// 合變
        /// </summary>
        /// <param name="forecastValue"></param>
        private void HeBian(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            var n = new int[] { };
            int ct = 0;
            int ua = 0;
            var result = string.Empty;

            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                // Only the first three digits are read, so code length must be at least 3 or
                // indexing throws.
                n = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray();
                ct = n[0] + n[1];
                ua = n[1] + n[2];
                // Adds the two adjacent pair sums and keeps the units digit. For 345 the pairs
                // give 3+4 = 7 and 4+5 = 9; the total 16 gives "6".
                result = (ct + ua).ToString().Last().ToString();

                    if (forecastValue.Contains(result))
                    {
                        _allLottNumb[i] = 1;
                    }
                
            }
        }

        /// <summary>
        /// 差變
        /// </summary>
        /// <param name="forecastValue"></param>
        private void ChaBian(List<string> forecastValue)
        {
            var codeLength = _planItem.ChoiceItemName.ToAnalyPosition().Count;
            var n =new int[]{};
            int ct =0;
            int ua=0;
            var result = string.Empty ;
            
            for (int i = 0; i < _allLottNumb.Length; i++)
            {
                
                // Like HeBian, this reads only the first three digits, so code length must be at
                // least 3.
                n = i.ToString().PadLeft(codeLength, '0').Select(a => int.Parse(a.ToString())).ToArray();
                // Each adjacent difference is taken modulo 10 by adding 10 when the left digit is
                // smaller, so the pair 1, 8 gives 1 + 10 - 8 = 3.
                ct = n[0] < n[1] ? n[0]+10-n[1]:n[0] - n[1];
                ua = n[1] < n[2] ? n[1]+10-n[2]:n[1] - n[2];
                // Uses the absolute gap between the two differences. 185 gives 3 and 3, so "0";
                // 305 gives 3 and 5, so "2".
                result =Math.Abs( ct - ua).ToString();

                if (forecastValue.Contains(result))
                {
                    _allLottNumb[i] = 1;
                }
            }

        }

    }
}
