/*
 * Turns the raw numbers of each analysis record in a CFormulaSearchData into display strings for
 * one choice-item group, and fills AllLottNumb with the values that group can show. FormatLottData
 * stores the data and the group's MaxCount in two fields, then dispatches on ChoiceItemGroup to
 * one private method. That method reads the fields, overwrites AllLottNumb and replaces
 * AnalyLottNumbTrans on every LottAnalyData entry. The same object is changed and returned, and a
 * group with no case comes back unchanged. Because the state lives in fields, one instance should
 * format one search at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using lanleTor;
using static zalvaVia.App;
using zenleNo.PK10.Enums;

namespace cyneRio.PlanFormula.PK10
{
    /// <summary>
    /// 格式化遗漏值数据
    /// </summary>
    internal class BirthAllLottery
    {
        /// <summary>
        /// Search data being formatted; set by FormatLottData before any private method runs, and
        /// the private methods both read and change it.
        /// </summary>
        private CFormulaSearchData _searchData;
        /// <summary>
        /// Upper bound taken from the default setup for the current ChoiceItemName; it is the top
        /// sum in HeZhi and GuanYaZouHuo and the number of candidate values in LouSou, RuShou and
        /// HeWei.
        /// </summary>
        private int _maxCount;

        /// <summary>
        /// 格式化遗漏值数据
        /// </summary>
        /// <param name="searchData">配方详细数据优化</param>
        /// <returns>返回格式后的配方详细数据</returns>
        internal CFormulaSearchData FormatLottData(CFormulaSearchData searchData)
        {
            this._searchData = searchData;
            // Must be read before the switch, because several of the dispatched methods depend on
            // _maxCount.
            this._maxCount = PublicExtendedFun.ToPlanFormulaDefaultSetUp(_searchData.ChoiceItemName).MaxCount;
            // The integer group is cast to the enum; a value with no matching case skips every
            // method and the data is returned as given.
            switch ((EChoiceItemList_Group)searchData.ChoiceItemGroup)
            {
               //定位胆
                case EChoiceItemList_Group.DinWeiDan:
                    DinWeiDan();
                    break;
               //不定位胆
                case EChoiceItemList_Group.BuDinWeiDan2:
                case EChoiceItemList_Group.BuDinWeiDan3:
                case EChoiceItemList_Group.BuDinWeiDan4:
                case EChoiceItemList_Group.BuDinWeiDan5:
                case EChoiceItemList_Group.BuDinWeiDan6:
                case EChoiceItemList_Group.BuDinWeiDan7:
                case EChoiceItemList_Group.BuDinWeiDan8:
                    BuDinWeiDan();
                    break;
               //冠亚走势
                case EChoiceItemList_Group.GuanYaZouHuo:
                    GuanYaZouHuo();
                    break;
               //定走直选
                case EChoiceItemList_Group.DinZouZhiXian:
                    DinZouZhiXian();
                    break;
               //任选单
                case EChoiceItemList_Group.RenXianDan2:
                case EChoiceItemList_Group.RenXianDan3:
                case EChoiceItemList_Group.RenXianDan4:
                case EChoiceItemList_Group.RenXianDan5:
                    RenXianDan();
                    break;
                  //单现大底
                case EChoiceItemList_Group.DanXianDaDi:
                    DanXianDaDi();
                    break;
               //新太单双
                case EChoiceItemList_Group.XinTai:
                    XinTai();
                    break;
               //龙虎
                case EChoiceItemList_Group.LongHu:
                    LongHu();
                    break;
               //冠亚大小
                case EChoiceItemList_Group.DaXiao:
                    DaXiao();
                    break;
               //冠亚单双
                case EChoiceItemList_Group.DanShuang:
                    DanShuang();
                    break;
               //冠亚质合
                case EChoiceItemList_Group.ZhiHe:
                    ZhiHe();
                    break;
               //冠亚和尾数
                case EChoiceItemList_Group.HeWei:
                    HeWei();
                    break;
               //冠亚和值
                case EChoiceItemList_Group.HeZhi:
                    HeZhi();
                    break;
               //龙头如首
                case EChoiceItemList_Group.LouSou:
                    LouSou();
                    break;
               //龙头牛首
                case EChoiceItemList_Group.RuShou:
                    RuShou();
                    break;
            }

            // Returns the same instance that was passed in, now carrying the new AllLottNumb and
            // AnalyLottNumbTrans values.
            return _searchData;
        }

        /// <summary>
        /// 定位胆所需期号的正则表达式
        /// </summary>
        private void DinWeiDan()
        {
            // Candidates are the ten numbers 01 to 10, padded to two digits so they match the
            // padded record strings.
            _searchData.AllLottNumb =
                Enumerable.Range(1, 10).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            foreach (var lottAnalyData in _searchData.LottAnalyData)
            {
                // Only the first number of each record is kept; a draw of 7,3,... becomes the
                // single string "07". An empty AnalyLottNumb makes First throw.
                lottAnalyData.AnalyLottNumbTrans = new List<string>
                {
                    lottAnalyData.AnalyLottNumb.First().ToString().PadLeft(2, '0')
                };
            }
        }

        /// <summary>
        /// 不定位胆所需期号的正则表达式
        /// </summary>
        private void BuDinWeiDan()
        {
            _searchData.AllLottNumb =
                Enumerable.Range(1, 10).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (var lottAnalyData in _searchData.LottAnalyData)
            {
                // Every number of the record is kept in order and padded, so 3 and 10 become "03"
                // and "10".
                lottAnalyData.AnalyLottNumbTrans =
                    lottAnalyData.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 冠亚走势<br/>
        ///  冠亚和大：冠亚和值正则表达式<br/>
        ///  冠亚和单：冠亚和值正则表达式<br/>
        ///  冠亚和双：冠亚和值正则表达式<br/>
        ///  冠亚和质：冠亚和值正则表达式<br/>
        /// </summary>
        private void GuanYaZouHuo()
        {
            string lottRuleRegex;
            // The branch is chosen by a substring of the enum name, and the first test that
            // matches wins. A name matching none of them leaves AllLottNumb and the records
            // untouched.
            var choiceName = _searchData.ChoiceItemName.ToString();
            if (choiceName.Contains("HuoZhi"))
            {
                const int min = 3;
                // Range starts at 3 with _maxCount+1 items, and the Where trims the tail; with
                // _maxCount 19 this gives "03" up to "19".
                _searchData.AllLottNumb =
                    Enumerable.Range(min, _maxCount + 1).Where(a => a <= _maxCount).Select(a => a.ToString().PadLeft(2, '0')).ToList();

                foreach (var lottAnalyData in _searchData.LottAnalyData)
                {
                    // The record's numbers are summed and padded; 8 and 5 give "13".
                    lottAnalyData.AnalyLottNumbTrans = 
                        new List<string>
                        {
                           lottAnalyData.AnalyLottNumb.Sum().ToString().PadLeft(2, '0')
                        };
                }
            }
            else if (choiceName.Contains("DaXiao"))
            {
                _searchData.AllLottNumb =
                    new List<string>
                    {
                        "大",
                        "小"
                    };

                foreach (var lottAnalyData in _searchData.LottAnalyData)
                {
                    // A sum of 12 or more is 大 and 11 or less is 小; 4+7=11 gives 小.
                    lottRuleRegex = lottAnalyData.AnalyLottNumb.Sum() >= 12 ? "大" : "小";
                    lottAnalyData.AnalyLottNumbTrans = new List<string> { lottRuleRegex };
                }
            }
            else if (choiceName.Contains("DanShuang"))
            {
                _searchData.AllLottNumb =
                     new List<string>
                    {
                        "单",
                        "双"
                    };

                foreach (var lottAnalyData in _searchData.LottAnalyData)
                {
                    // Even sums map to 双 and odd sums to 单; 3+6=9 gives 单.
                    lottRuleRegex = lottAnalyData.AnalyLottNumb.Sum() % 2 == 0 ? "双" : "单";
                    lottAnalyData.AnalyLottNumbTrans = new List<string> { lottRuleRegex };
                }
            }
            else if (choiceName.Contains("ZhiHe"))
            {
                // A new CpApi is created on each call, only to test each sum with IsPrimeNumber.
                ICpApi cpApi = new CpApi();

                _searchData.AllLottNumb =
                    new List<string>
                    {
                        "质",
                        "合"
                    };

                foreach (var lottAnalyData in _searchData.LottAnalyData)
                {
                    // A sum for which IsPrimeNumber returns true becomes 质; any other sum becomes
                    // 合.
                    lottRuleRegex = cpApi.IsPrimeNumber(lottAnalyData.AnalyLottNumb.Sum()) ? "质" : "合";
                    lottAnalyData.AnalyLottNumbTrans = new List<string> { lottRuleRegex };
                }
            }
        }

        /// <summary>
        ///定走直选
        /// </summary>
        private void DinZouZhiXian()
        {
            // Uses the same candidates and padding as BuDinWeiDan: every number of the record is
            // kept, in order.
            _searchData.AllLottNumb =
                Enumerable.Range(1, 10).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (var lottAnalyData in _searchData.LottAnalyData)
            {
                lottAnalyData.AnalyLottNumbTrans =
                    lottAnalyData.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 任选单：任选二单<br/>
        ///         任选三单<br/>
        ///         任选四单<br/>
        ///         任选五单<br/>
        /// </summary>
        private void RenXianDan()
        {
            // Same shaping as DinZouZhiXian; the number of positions in each record is whatever
            // AnalyLottNumb holds.
            _searchData.AllLottNumb =
                Enumerable.Range(1, 10).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (var lottAnalyData in _searchData.LottAnalyData)
            {
                lottAnalyData.AnalyLottNumbTrans =
                    lottAnalyData.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 单现大底
        /// </summary>
        private void DanXianDaDi()
        {
            ICpApi cpApi = new CpApi();
            // The count of analysed positions sets the size of the base number set fetched for the
            // app's game type group.
            var groupCount = PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count;
            var listBase = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, groupCount);

            // Each number group returned by GetLotteryNumberList is joined into one string to form
            // a candidate.
            _searchData.AllLottNumb =
                cpApi.GetLotteryNumberList(true, false, listBase).Select(a => string.Concat(a)).ToList();

            foreach (var lottAnalyData in _searchData.LottAnalyData)
            {
                // Records keep every number padded to two digits, as in DinZouZhiXian.
                lottAnalyData.AnalyLottNumbTrans =
                    lottAnalyData.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 新太单双
        /// </summary>
        private void XinTai()
        {
            string lottRuleRegex;
            // DaXiao, DanShuang and ZiHe are tested in that order; a name matching none leaves the
            // data as it was.
            var choiceName = _searchData.ChoiceItemName.ToString();
            ICpApi cpApi = new CpApi();

            if (choiceName.Contains("DaXiao"))
            {
                var numb = "冠军";
                // The label is repeated once per analysed position, and GetValueGroup turns that
                // list into AllLottNumb.
                _searchData.AllLottNumb = cpApi.GetValueGroup(
                    Enumerable.Range(0, PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count).Select(a => numb).ToList());

                foreach (var lottAnalyData in _searchData.LottAnalyData)
                {
                    // One character per number, joined into one string; 7,2 gives 大小, since 6 and
                    // up is 大.
                    lottRuleRegex = string.Concat(
                        lottAnalyData.AnalyLottNumb.Select(a => a >= 6 ? "大" : "小"));
                    lottAnalyData.AnalyLottNumbTrans = new List<string>
                    {
                        lottRuleRegex
                    };
                }
            }
            else if (choiceName.Contains("DanShuang"))
            {
                var numb = "亚军";
                _searchData.AllLottNumb = cpApi.GetValueGroup(
                       Enumerable.Range(0, PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count).Select(a => numb).ToList());

                foreach (var lottAnalyData in _searchData.LottAnalyData)
                {
                    // One character per number by parity; 4,9 gives 双单.
                    lottRuleRegex = string.Concat(
                        lottAnalyData.AnalyLottNumb.Select(a => a % 2 == 0 ? "双" : "单"));
                    lottAnalyData.AnalyLottNumbTrans = new List<string>
                    {
                        lottRuleRegex
                    };
                }
            }
            else if (choiceName.Contains("ZiHe"))
            {
                var numb = "第三名";
                _searchData.AllLottNumb = cpApi.GetValueGroup(
                       Enumerable.Range(0, PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count).Select(a => numb).ToList());

                foreach (var lottAnalyData in _searchData.LottAnalyData)
                {
                    // Each number's text is looked up in the comma list to pick 质 or 合, and the
                    // characters are joined into one string.
                    lottRuleRegex = string.Concat(
                        lottAnalyData.AnalyLottNumb.Select(a => "2,3,5,7,11,13,17".Contains(a.ToString()) ?
                          "质" : "合"));
                    lottAnalyData.AnalyLottNumbTrans = new List<string>
                    {
                        lottRuleRegex
                    };
                }
            }
        }

        /// <summary>
        /// 冠亚和大小：冠亚和值大<br/>
        ///            冠亚和值小<br/>
        /// </summary>
        private void DaXiao()
        {
            string lottRuleRegex;

            // The candidate list has 100 entries alternating 大 and 小, starting with 大 at index 0.
            _searchData.AllLottNumb =
                Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "大" : "小").ToList();
            var choiceName = _searchData.ChoiceItemName.ToString();
            foreach (var lottAnalyData in _searchData.LottAnalyData)
            {
                // Only the first number is judged: 6 or more gives 大, otherwise 小.
                lottRuleRegex = lottAnalyData.AnalyLottNumb.First() >= 6 ? "大" : "小";
                lottAnalyData.AnalyLottNumbTrans = new List<string> { lottRuleRegex };
            }
        }

        /// <summary>
        ///  冠亚和单双：冠亚和值单<br/>
        ///          冠亚和值双<br/>
        /// </summary>
        private void DanShuang()
        {
            string lottRuleRegex;

            // The candidate list has 100 entries alternating 双 and 单, starting with 双.
            _searchData.AllLottNumb =
                Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "双" : "单").ToList();

            var choiceName = _searchData.ChoiceItemName.ToString();

            foreach (var lottAnalyData in _searchData.LottAnalyData)
            {
                // Only the first number is judged: even gives 双, odd gives 单.
                lottRuleRegex = lottAnalyData.AnalyLottNumb.First() % 2 == 0 ? "双" : "单";
                lottAnalyData.AnalyLottNumbTrans = new List<string> { lottRuleRegex };
            }
        }

        /// <summary>
        ///  冠亚和质合：冠亚和值合<br/>
        ///        冠亚和值质<br/>
        /// </summary>
        private void ZhiHe()
        {
            string lottRuleRegex;

            // The candidate list has 100 entries alternating 质 and 合, starting with 质.
            _searchData.AllLottNumb =
                Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "质" : "合").ToList();
            var primes = "2,3,5,7,11,13,17";

            var choiceName = _searchData.ChoiceItemName.ToString();

            foreach (var lottAnalyData in _searchData.LottAnalyData)
            {
                // The first number's text is searched for in primes to choose 质 or 合.
                lottRuleRegex = primes.Contains(lottAnalyData.AnalyLottNumb.First().ToString()) ?
                    "质" : "合";
                lottAnalyData.AnalyLottNumbTrans = new List<string> { lottRuleRegex };
            }
        }

        /// <summary>
        ///  龙头如首
        /// </summary>
        private void LouSou()
        {
            // Candidates run from "0" to _maxCount-1, without padding.
            _searchData.AllLottNumb =
                Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            const int min = 3;
            var lottRuleRegex = string.Empty;

            foreach (var lottAnalyData in _searchData.LottAnalyData)
            {
                // First number modulo 3; a first number of 8 gives "2".
                lottRuleRegex = (lottAnalyData.AnalyLottNumb.First() % min).ToString();
                lottAnalyData.AnalyLottNumbTrans = new List<string> { lottRuleRegex };
            }
        }

        /// <summary>
        ///龙头牛首
        ///龙头虎首
        ///虎头如首
        ///虎头牛首
        ///牛头如首
        ///牛头虎首
        /// </summary>
        private void RuShou()
        {
            _searchData.AllLottNumb =
                Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            var choiceName = _searchData.ChoiceItemName.ToString();
            // The divisor stays int.MaxValue when the name contains neither RuSi nor RuWu, so a
            // non-negative first number is then its own remainder.
            int min = int.MaxValue;

            // RuSi is checked before RuWu, so a name holding both uses 4.
            if (choiceName.Contains("RuSi"))
            {
                min = 4;
            }
            else if (choiceName.Contains("RuWu"))
            {
                min = 5;
            }
            var lottRuleRegex = string.Empty;

            foreach (var lottAnalyData in _searchData.LottAnalyData)
            {
                // With RuWu, a first number of 9 gives 9 % 5 = "4".
                lottRuleRegex = (lottAnalyData.AnalyLottNumb.First() % min).ToString();
                lottAnalyData.AnalyLottNumbTrans = new List<string> { lottRuleRegex };
            }
        }

        /// <summary>
        ///  冠亚和值
        /// </summary>
        private void HeZhi()
        {
            // The lowest sum is chosen from the item name; any item not listed keeps 0.
            int min = 0;


            if (_searchData.ChoiceItemName.Equals(EChoiceItemList.HeZhi_12)
                || _searchData.ChoiceItemName.Equals(EChoiceItemList.HeZhi_910))
            {
                // The minimums 3, 6, 10 and 15 equal 1+2, 1+2+3, 1+2+3+4 and 1+2+3+4+5.
                min = 3;

            }
            else if (_searchData.ChoiceItemName.Equals(EChoiceItemList.HeZhi_123)
                || _searchData.ChoiceItemName.Equals(EChoiceItemList.HeZhi_8910))
            {
                min = 6;
            }
            else if (_searchData.ChoiceItemName.Equals(EChoiceItemList.HeZhi_1234)
               || _searchData.ChoiceItemName.Equals(EChoiceItemList.HeZhi_78910))
            {
                min = 10;
            }
            else if (_searchData.ChoiceItemName.Equals(EChoiceItemList.HeZhi_12345)
               || _searchData.ChoiceItemName.Equals(EChoiceItemList.HeZhi_678910))
            {
                min = 15;
            }

            // With min 6 and _maxCount 27, Range(6, 28) yields 6 to 33, and the Where trims it to
            // "06" up to "27".
            _searchData.AllLottNumb =
                Enumerable.Range(min, _maxCount + 1).Where(a => a <= _maxCount).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (var lottAnalyData in _searchData.LottAnalyData)
            {
                // The record sum is padded so it matches the candidate strings.
                lottAnalyData.AnalyLottNumbTrans =
                    new List<string>
                    {
                        lottAnalyData.AnalyLottNumb.Sum().ToString().PadLeft(2, '0')
                    };
            }
        }

        /// <summary>
        ///冠亚和尾数
        /// </summary>
        private void HeWei()
        {

            // Candidates run from "0" to _maxCount-1, without padding.
            _searchData.AllLottNumb =
               Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();


            string lottRuleRegex = string.Empty;

            foreach (var lottAnalyData in _searchData.LottAnalyData)
            {
                // Keeps the last decimal digit of the sum; a sum of 17 gives "7".
                lottRuleRegex = lottAnalyData.AnalyLottNumb.Sum().ToString().Last().ToString();
                lottAnalyData.AnalyLottNumbTrans = new List<string> { lottRuleRegex };
            }
        }

        /// <summary>
        ///龙虎
        /// </summary>
        private void LongHu()
        {
            // The candidate list has 100 entries alternating 龙 and 虎, starting with 龙.
            _searchData.AllLottNumb =
                Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "龙" : "虎").ToList();
            var choiceName = _searchData.ChoiceItemName.ToString();
            string lottRuleRegex = string.Empty;

            foreach (var lottAnalyData in _searchData.LottAnalyData)
            {
                // 龙 when the first number is greater than the last; a tie or a smaller first
                // number gives 虎, so a one-number record compares with itself and gives 虎.
                lottRuleRegex = lottAnalyData.AnalyLottNumb.First() > lottAnalyData.AnalyLottNumb.Last() ? "龙" : "虎";
                lottAnalyData.AnalyLottNumbTrans = new List<string> { lottRuleRegex };
            }
        }
    }
}
