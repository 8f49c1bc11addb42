/*
 * Converts each draw in a formula search's analysis data into the string form used by the chosen
 * analysis group, and fills in the list of every possible value for that group. FormatLottData
 * stores the search data and a max count in fields. It then switches on the choice group and calls
 * one private method. That method overwrites AllLottNumb and sets AnalyLottNumbTrans on every
 * LottAnalyData entry. The private methods read those fields, so they only work after
 * FormatLottData has set them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using lanleTor;
using zenleNo.Classs;
using zenleNo.K3.Enums;
using static zalvaVia.App;

namespace cyneRio.PlanFormula.K3
{
    /// <summary>
    /// 三球出各个号形态(可做为公式的父类)
    /// </summary>
    class BirthAllLottery
    {
        /// <summary>
        /// Holds the object being changed in place; every private method reads and writes it.
        /// </summary>
        private zenleNo.Classs.CFormulaSearchData _searchData;
        /// <summary>
        /// Upper bound used to size the candidate list in HeZhi, HeWei, LouSou, RuShou and KuaDou.
        /// </summary>
        private int _maxCount;

        /// <summary>
        /// 出各个号形态
        /// </summary>
        /// <param name="searchData"></param>
        /// <returns></returns>
        internal zenleNo.Classs.CFormulaSearchData FormatLottData(zenleNo.Classs.CFormulaSearchData searchData)
        {
            _searchData = searchData;
            // Read before the switch because the group methods build their candidate ranges from
            // it.
            _maxCount = _searchData.ChoiceItemName.ToPlanFormulaDefaultSetUp().MaxCount;
            // A group with no case here leaves the search data unchanged, apart from the two
            // fields.
            switch (searchData.ChoiceItemGroup)
            {
                case EChoiceItemList_Group.HeZhi: HeZhi(); break;
                case EChoiceItemList_Group.HeWei: HeWei(); break;
                case EChoiceItemList_Group.DinZouZhiXian: DinZouZhiXian(); break;
                case EChoiceItemList_Group.DanXianDaDi: DanXianDaDi(); break;
                case EChoiceItemList_Group.XinTai: XinTai(); break;
                case EChoiceItemList_Group.DaXiao: DaXiao(); break;
                case EChoiceItemList_Group.DanShuang: DanShuang(); break;
                case EChoiceItemList_Group.ZhiHe: ZhiHe(); break;
                case EChoiceItemList_Group.LouSou: LouSou(); break;
                case EChoiceItemList_Group.RuShou: RuShou(); break;
                case EChoiceItemList_Group.KuaDou: KuaDou(); break;
                case EChoiceItemList_Group.RenXianDanMa: RenXianDanMa(); break;
                case EChoiceItemList_Group.BuTongHao: BuTongHao(); break;
            }
            // Returns the same instance that was passed in, so the caller's object has already
            // been modified.
            return _searchData;
        }

        /// <summary>
        /// 人选单码
        /// </summary>
        private void RenXianDanMa()
        {
            // The candidates are the six face values "1" to "6".
            _searchData.AllLottNumb = Enumerable.Range(1, 6).Select(a => a.ToString()).ToList();

            foreach (var item in _searchData.LottAnalyData)
            {
                // Each number of the draw becomes its own candidate string, e.g. [1,3,5] gives
                // "1","3","5".
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }

        /// <summary>
        /// 不同号
        /// </summary>
        private void BuTongHao()
        {
            ICpApi cpApi = new CpApi();
            // Base number strings of length 2 for the current game type group; these feed the
            // candidate list below.
            List<string[]> baseLot =PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, 2);
            // Each returned number array is joined without a separator into one candidate string.
            _searchData.AllLottNumb = cpApi.GetLotteryNumberList(false, true, baseLot).Select(a => string.Concat(a)).ToList();
            // Counts distinct characters in each string and drops those with fewer than two, e.g.
            // "11" is removed and "12" is kept.
            _searchData.AllLottNumb.RemoveAll(a => a.Distinct().Count() < 2);

            // For QianSan names, a three-number draw yields its three pairs in position order,
            // e.g. [2,4,5] gives "24","25","45"; this needs at least three numbers per draw.
            if (_searchData.ChoiceItemName.ToString().Contains("QianSan"))
            {
                foreach (var item in _searchData.LottAnalyData)
                {
                    item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb[0] + "" + item.AnalyLottNumb[1], 
                                                                 item.AnalyLottNumb[0] + "" + item.AnalyLottNumb[2],
                                                                 item.AnalyLottNumb[1] + "" + item.AnalyLottNumb[2] };
                }
            }
            else
            {
                foreach (var item in _searchData.LottAnalyData)
                {
                    // Otherwise the whole draw is joined into one string, e.g. [2,4] gives "24".
                    item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.ToJoinString("") };
                }
            }     
        }

        /// <summary>
        /// 和值形态
        /// </summary>
        private void HeZhi()
        {
            // Range(3, _maxCount-2) runs from 3 to _maxCount, e.g. 16 gives "03" to "16". A
            // _maxCount below 2 makes the count negative, and Range then throws.
            _searchData.AllLottNumb = Enumerable.Range(3, _maxCount-2).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (var item in _searchData.LottAnalyData)
            {
                // The sum is padded the same way as the candidates so that they compare equal,
                // e.g. [1,2,4] gives 7 and then "07".
                item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.Sum().ToString().PadLeft(2, '0') };
            }
        }

        /// <summary>
        /// 和尾形态
        /// </summary>
        private void HeWei()
        {
            // The candidates are 0 to _maxCount-1 as plain strings.
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();
            string planNumb = string.Empty;
            foreach (var item in _searchData.LottAnalyData)
            {
                // Takes the last decimal digit of the sum, e.g. [5,6,6] gives 17 and then "7".
                planNumb = item.AnalyLottNumb.Sum().ToString().Last().ToString();
                item.AnalyLottNumbTrans = new List<string> { planNumb };
            }
        }

        /// <summary>
        /// 定走直选
        /// </summary>
        private void DinZouZhiXian()
        {
            _searchData.AllLottNumb = Enumerable.Range(1, 6).Select(a => a.ToString()).ToList();

            foreach (var item in _searchData.LottAnalyData)
            {
                // Same mapping as RenXianDanMa: one string per drawn number.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }

        /// <summary>
        /// 单选大底
        /// </summary>
        private void DanXianDaDi()
        {
            ICpApi cpApi = new CpApi();
            // The length of each base number equals how many positions the choice item analyses.
            int baseLength = PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count;//基本号码长度
            List<string[]> baseLot = PublicExtendedFun.GetBaseNumberString(AppCoreProject.GameTypeGroup, baseLength);
            _searchData.AllLottNumb = cpApi.GetLotteryNumberList(false, true, baseLot).Select(a => string.Concat(a)).ToList();

            foreach (var item in _searchData.LottAnalyData)
            {
                // The draw is joined with no separator to match the concatenated candidates, e.g.
                // [1,1,3] gives "113".
                item.AnalyLottNumbTrans = new List<string> { item.AnalyLottNumb.ToJoinString("") };
            }
        }

        /// <summary>
        /// 大小
        /// </summary>
        private void DaXiao()
        {
            // Builds 100 entries alternating "大","小", with index 0 being "大", so only these two
            // values occur.
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "大" : "小").ToList();
            string choiceName = _searchData.ChoiceItemName.ToString();
            string planNumb = string.Empty;
            // For HeZhi names the sum decides, with 11 or more being 大: [3,4,4] gives 11, which is
            // 大, and [2,4,4] gives 10, which is 小.
            if (choiceName.Contains("HeZhi"))
            {
                foreach (var item in _searchData.LottAnalyData)
                {
                    planNumb = item.AnalyLottNumb.Sum() +"";
                    planNumb = int.Parse(planNumb) >= 11 ? "大" : "小";
                    item.AnalyLottNumbTrans = new List<string> { planNumb };
                }
            }
            else
            {
                foreach (var item in _searchData.LottAnalyData)
                {
                    // Otherwise only the first number counts, and 4 or more is 大.
                    planNumb = item.AnalyLottNumb.First() >= 4 ? "大" : "小";
                    item.AnalyLottNumbTrans = new List<string> { planNumb };
                }
            }
        }

        /// <summary>
        /// 单双
        /// </summary>
        private void DanShuang()
        {
            // 100 alternating entries, where even indexes give "双" and odd ones give "单".
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "双" : "单").ToList();
            string choiceName = _searchData.ChoiceItemName.ToString();
            string planNumb = string.Empty;
            if (choiceName.Contains("HeZhi"))
            {
                foreach (var item in _searchData.LottAnalyData)
                {
                    planNumb = item.AnalyLottNumb.Sum() + "";
                    // Parity of the sum, e.g. [1,2,4] gives 7, which is 单.
                    planNumb = int.Parse(planNumb) % 2==0 ? "双" : "单";
                    item.AnalyLottNumbTrans = new List<string> { planNumb };
                }
            }
            else
            {
                foreach (var item in _searchData.LottAnalyData)
                {
                    // Otherwise the parity of the first number alone decides.
                    planNumb = item.AnalyLottNumb.First() % 2 == 0 ? "双": "单";
                    item.AnalyLottNumbTrans = new List<string> { planNumb };
                }
            }
        }

        /// <summary>
        /// 质合
        /// </summary>
        private void ZhiHe()
        {
            // 100 alternating entries of "质" and "合".
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "质" : "合").ToList();
            string choiceName = _searchData.ChoiceItemName.ToString();
            string planNumb = string.Empty;
            foreach (var item in _searchData.LottAnalyData)
            {
                // The first number's text is searched in "2357", so a one-digit 2, 3, 5 or 7 gives
                // 质 and any other digit, including 1, gives 合.
                planNumb = "2357".Contains(item.AnalyLottNumb.First() + "") ? "质" : "合";
                item.AnalyLottNumbTrans = new List<string> { planNumb };
            }
        }

        /// <summary>
        /// 形态(豹子、对子、类豹、对子类、组六、组三)
        /// </summary>
        private void XinTai()
        {
            string planNumb;
            string choiceName = _searchData.ChoiceItemName.ToString();
            ICpApi cpApi = new CpApi();
            int groupState = 0;

            // The branches are chosen by substrings of the choice name; a name that matches none
            // leaves AllLottNumb and every AnalyLottNumbTrans unchanged.
            if (choiceName.Contains("ZouSanZouLui"))
            {
                _searchData.AllLottNumb = new List<string> { "对子", "无" };
                foreach (var item in _searchData.LottAnalyData)
                {
                    // The distinct count classifies the draw: 1 gives 豹子, 2 gives 对子 and anything
                    // else gives 无, e.g. [3,3,5] gives 对子.
                    groupState = item.AnalyLottNumb.Distinct().Count(); 
                    if (groupState == 1)
                    {
                        planNumb = "豹子";
                    }
                    else if (groupState == 2)
                    {
                        planNumb = "对子";
                    }
                    else
                    {
                        planNumb = "无";
                    }
                    item.AnalyLottNumbTrans = new List<string> { planNumb };
                }
            }
            else if(choiceName.Contains("DanShuang"))
            {
                // Builds one "类" per analysed position and passes the list to GetValueGroup, whose
                // result becomes the candidate list.
                List<string> leiLot=Enumerable.Range(0, PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count).Select(a => "类").ToList();
                _searchData.AllLottNumb = cpApi.GetValueGroup(leiLot);

                foreach (var item in _searchData.LottAnalyData)
                {
                    // Maps each number to 双 or 单 by parity and joins them in order, e.g. [1,2,4]
                    // gives "单双双".
                    planNumb = item.AnalyLottNumb.Select(a => a % 2 == 0 ? "双" : "单").ToJoinString("");
                    item.AnalyLottNumbTrans = new List<string> { planNumb };
                }
            }
            else if (choiceName.Contains("ZiHe"))
            {
                // Like the DanShuang branch, but the list holds one "组" per analysed position.
                List<string> leiLot = Enumerable.Range(0, PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count).Select(a => "组").ToList();
                _searchData.AllLottNumb = cpApi.GetValueGroup(leiLot);

                foreach (var item in _searchData.LottAnalyData)
                {
                    // Maps each number to 质 or 合 using the same "2357" test and joins them, e.g.
                    // [2,4,5] gives "质合质".
                    planNumb = item.AnalyLottNumb.Select(a => "2357".Contains(a+"") ? "质" : "合").ToJoinString("");
                    item.AnalyLottNumbTrans = new List<string> { planNumb };
                }
            }
        }

        /// <summary>
        /// 楼苏
        /// </summary>
        private void LouSou()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();
            int iInterval=3;
            string planNumb = string.Empty;
            foreach (var item in _searchData.LottAnalyData)
            {
                // The first number modulo 3 gives 0, 1 or 2 for non-negative input, e.g. 5 gives
                // "2".
                planNumb = (item.AnalyLottNumb.First() % iInterval).ToString();
                item.AnalyLottNumbTrans = new List<string> { planNumb };
            }
        }

        /// <summary>
        /// 弱首
        /// </summary>
        private void RuShou()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();
            string choiceName = _searchData.ChoiceItemName.ToString();
            // Stays at int.MaxValue when neither name matches; for any non-negative number below
            // that, the modulo returns the number itself.
            int iInterval = int.MaxValue;
            // RuSi is tested first, so a name that contains both substrings uses 4.
            if (choiceName.Contains("RuSi"))
            {
                iInterval = 4;
            }
            else if (choiceName.Contains("RuWu"))
            {
                iInterval = 5;
            }

            string planNumb = string.Empty;
            foreach (var item in _searchData.LottAnalyData)
            {
                // The first number modulo the chosen interval, e.g. 6 gives "2" with 4 and "1"
                // with 5.
                planNumb = (item.AnalyLottNumb.First() % iInterval).ToString();
                item.AnalyLottNumbTrans = new List<string> { planNumb };
            }
        }

        /// <summary>
        /// 跨度
        /// </summary>
        private void KuaDou()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();
            int planNumb=-1;
            foreach (var item in _searchData.LottAnalyData)
            {
                // The span is the largest number minus the smallest, e.g. [1,4,6] gives 5; an
                // empty draw makes Max throw.
                planNumb = item.AnalyLottNumb.Max() - item.AnalyLottNumb.Min();
                item.AnalyLottNumbTrans = new List<string> { planNumb.ToString() };
            }
        }
    }
}
