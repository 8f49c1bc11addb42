/*
 * Turns a search request's raw draw numbers into the string values that a formula search compares.
 * FormatLottData stores the request and the MaxCount from the default setup for its choice item.
 * It then picks one private converter by the item's group. Each converter replaces AllLottNumb,
 * the list of candidate values, and gives every LottAnalyData entry a new AnalyLottNumbTrans list
 * built from its AnalyLottNumb integers. The same request object is changed in place and returned,
 * and a group with no case leaves it untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using zenleNo.Classs;
using lanleTor;

namespace cyneRio.PlanFormula.C11X5
{
    class BirthAllLottery
    {
        private CFormulaSearchData _searchData;
        /// <summary>
        /// Upper bound read from the choice item's default setup. LouSou, RuShou, HeZhi and HeWei
        /// use it as the size or top value of their candidate lists.
        /// </summary>
        private int _maxCount;

        /// <summary>
        /// Both fields are overwritten on every call, so the converters always work on the request
        /// passed most recently.
        /// </summary>
        internal CFormulaSearchData FormatLottData(CFormulaSearchData searchData)
        {
            _searchData = searchData;
            _maxCount = PublicExtendedFun.ToPlanFormulaDefaultSetUp(_searchData.ChoiceItemName).MaxCount;

            switch (searchData.ChoiceItemGroup)
            {
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.DinWeiDan:
                    DinWeiDan();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.BuDinWeiDan:
                    BuDinWeiDan();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.ZongHe:
                    ZongHe();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.RenXian:
                    RenXian();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.DinZouZhiXian:
                    DinZouZhiXian();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.DanXianDaDi:
                    DanXianDaDi();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.ZouXianDaDi:
                    ZouXianDaDi();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.DaXiao:
                    DaXiao();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.DanShuang:
                    DanShuang();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.ZhiHe:
                    ZhiHe();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.LouSou:
                    LouSou();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.RuShou:
                    RuShou();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.HeZhi:
                    HeZhi();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.HeWei:
                    HeWei();
                    break;
                case zenleNo.C11X5.Enums.EChoiceItemList_Group.LongHu:
                    LongHu();
                    break;
            }

            // Returns the object that was passed in, not a copy.
            return _searchData;
        }

        private void DinWeiDan()
        {
            // Candidates are the two-digit strings 01 to 11. Analysed numbers are padded the same
            // way, so 3 becomes 03 and can match a candidate.
            _searchData.AllLottNumb = Enumerable.Range(1, 11).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (var v in _searchData.LottAnalyData)
            {
                // Only the first analysed number is kept. An entry with an empty AnalyLottNumb
                // makes First throw.
                v.AnalyLottNumbTrans = new List<string>() { v.AnalyLottNumb.First().ToString().PadLeft(2, '0') };
            }
        }
        private void BuDinWeiDan()
        {
            _searchData.AllLottNumb = Enumerable.Range(1, 11).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (var v in _searchData.LottAnalyData)
            {
                // Keeps every analysed number in its original order, each padded to two digits.
                v.AnalyLottNumbTrans = v.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }
        private void ZongHe()
        {
            string result = string.Empty;
            // If the choice item matches none of the three names, neither AllLottNumb nor any
            // entry is changed.
            if (_searchData.ChoiceItemName.Equals(zenleNo.C11X5.Enums.EChoiceItemList.ZongHe_HeDaXiao))
            {
                // A 100-entry list that alternates the two labels and starts with 小 at index 0.
                _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "小" : "大").ToList();

                foreach (var v in _searchData.LottAnalyData)
                {
                    // The total of the entry's numbers decides the label. For example, 3+5+7+9+4 =
                    // 28 gives 小 and a sum of 30 gives 大.
                    result = v.AnalyLottNumb.Sum() <= 29 ? "小" : "大";
                    v.AnalyLottNumbTrans = new List<string>() { result };
                }
            }
            else if (_searchData.ChoiceItemName.Equals(zenleNo.C11X5.Enums.EChoiceItemList.ZongHe_HeDanShuang))
            {
                _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "双" : "单").ToList();

                foreach (var v in _searchData.LottAnalyData)
                {
                    // An even sum gives 双 and an odd sum gives 单. For example, 27 gives 单.
                    result = v.AnalyLottNumb.Sum() % 2 == 0 ? "双" : "单";
                    v.AnalyLottNumbTrans = new List<string>() { result };
                }
            }
            else if (_searchData.ChoiceItemName.Equals(zenleNo.C11X5.Enums.EChoiceItemList.ZongHe_WeiDaXiao))
            {
                _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "小" : "大").ToList();

                foreach (var v in _searchData.LottAnalyData)
                {
                    // Takes the last decimal digit of the sum. For example, 37 yields 7, which is
                    // above 4, so 大; 24 yields 4, so 小.
                    result = int.Parse(v.AnalyLottNumb.Sum().ToString().Last().ToString()) <= 4 ? "小" : "大";
                    v.AnalyLottNumbTrans = new List<string>() { result };
                }
            }

        }
        private void RenXian()
        {
            _searchData.AllLottNumb = Enumerable.Range(1, 11).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (var v in _searchData.LottAnalyData)
            {
                // Same padding as BuDinWeiDan, with every number kept in draw order.
                v.AnalyLottNumbTrans = v.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }
        private void DinZouZhiXian()
        {
            _searchData.AllLottNumb = Enumerable.Range(1, 11).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (var v in _searchData.LottAnalyData)
            {
                // Same conversion as RenXian: every number is padded to two digits and the order
                // is unchanged.
                v.AnalyLottNumbTrans = v.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }
        private void DanXianDaDi()
        {
            ICpApi cp = new CpApi();
            // counter is the number of positions the choice item analyses. It sizes the base
            // number strings built for the current game type group.
            int counter = PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count;

            var madelist = PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, counter);

            // Each sequence returned by GetLotteryNumberList is joined into one string to form a
            // candidate. Here the second flag is false, where ZouXianDaDi passes true.
            _searchData.AllLottNumb = cp.GetLotteryNumberList(true, false, madelist).Select(a => string.Concat(a)).ToList();

            foreach (var v in _searchData.LottAnalyData)
            {
                // The entry's numbers stay as separate padded strings rather than being joined
                // like the candidates.
                v.AnalyLottNumbTrans = v.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }
        private void ZouXianDaDi()
        {
            ICpApi cp = new CpApi();
            int counter = PublicExtendedFun.ToAnalyPosition(_searchData.ChoiceItemName).Count;

            var madelist = PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, counter);

            _searchData.AllLottNumb = cp.GetLotteryNumberList(true, true, madelist).Select(a => string.Concat(a)).ToList();

            List<string> buff = new List<string>();
            foreach (var v in _searchData.LottAnalyData)
            {
                // Padding comes before sorting so the string sort matches numeric order. 02 sorts
                // before 10, while an unpadded 2 would sort after 10.
                buff = v.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
                buff.Sort();
                // The stored order no longer depends on draw order, only on which numbers were
                // drawn.
                v.AnalyLottNumbTrans = buff;
            }
        }
        private void DaXiao()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "小" : "大").ToList();

            string result = string.Empty;
            foreach (var v in _searchData.LottAnalyData)
            {
                // A first number of 5 or less is 小, and 6 and above is 大.
                result = v.AnalyLottNumb.First() <= 5 ? "小" : "大";
                v.AnalyLottNumbTrans = new List<string>() { result };
            }
        }
        private void DanShuang()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "双" : "单").ToList();

            string result = string.Empty;
            foreach (var v in _searchData.LottAnalyData)
            {
                // The parity of the first number alone picks the label.
                result = v.AnalyLottNumb.First() % 2 == 0 ? "双" : "单";
                v.AnalyLottNumbTrans = new List<string>() { result };
            }
        }
        private void ZhiHe()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "质" : "合").ToList();

            string result = string.Empty;
            ICpApi api = new CpApi();

            foreach (var v in _searchData.LottAnalyData)
            {
                // Only the first number is tested. Any number for which IsPrimeNumber returns
                // false is labelled 合.
                result = api.IsPrimeNumber(v.AnalyLottNumb.First()) ? "质" : "合";
                v.AnalyLottNumbTrans = new List<string>() { result };
            }
        }
        private void LouSou()
        {
            // Candidates are 0 up to _maxCount - 1 as unpadded strings, the same form as the
            // remainders computed below.
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            var denominator = 3;
            string result = string.Empty;
            foreach (var v in _searchData.LottAnalyData)
            {
                // Remainder of the first number by 3. For example, 11 gives 2 and 9 gives 0.
                result = (v.AnalyLottNumb.First() % denominator).ToString();
                v.AnalyLottNumbTrans = new List<string>() { result };
            }
        }
        private void RuShou()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            var item = _searchData.ChoiceItemName.ToString();
            // If neither name fragment matches, the divisor stays int.MaxValue, so a non-negative
            // number is its own remainder.
            int denominator = int.MaxValue;

            // The divisor comes from the enum name text: a name containing RuSi uses 4, and one
            // containing RuWu uses 5.
            if (item.Contains("RuSi"))
            {
                denominator = 4;
            }
            else if (item.Contains("RuWu"))
            {
                denominator = 5;
            }

            string result = string.Empty;
            foreach (var v in _searchData.LottAnalyData)
            {
                // For example, 7 with divisor 5 gives 2, and 7 with divisor 4 gives 3.
                result = (v.AnalyLottNumb.First() % denominator).ToString();
                v.AnalyLottNumbTrans = new List<string>() { result };
            }
        }
        private void HeZhi()
        {
            int first = 0;

            // first is the lowest candidate sum. 3, 6, 10 and 15 equal 1+2, 1+2+3, 1+2+3+4 and
            // 1+2+3+4+5. An item not listed here leaves it at 0.
            if (_searchData.ChoiceItemName.Equals(zenleNo.C11X5.Enums.EChoiceItemList.HeZhi_12) || _searchData.ChoiceItemName.Equals(zenleNo.C11X5.Enums.EChoiceItemList.HeZhi_45))
            {
                first = 3;
            }
            else if (_searchData.ChoiceItemName.Equals(zenleNo.C11X5.Enums.EChoiceItemList.HeZhi_123)
                || _searchData.ChoiceItemName.Equals(zenleNo.C11X5.Enums.EChoiceItemList.HeZhi_234)
                || _searchData.ChoiceItemName.Equals(zenleNo.C11X5.Enums.EChoiceItemList.HeZhi_345))
            {
                first = 6;
            }
            else if (_searchData.ChoiceItemName.Equals(zenleNo.C11X5.Enums.EChoiceItemList.HeZhi_1234)
                || _searchData.ChoiceItemName.Equals(zenleNo.C11X5.Enums.EChoiceItemList.HeZhi_2345))
            {
                first = 10;
            }
            else if (_searchData.ChoiceItemName.Equals(zenleNo.C11X5.Enums.EChoiceItemList.HeZhi_12345))
            {
                first = 15;
            }

            // Range yields first through first + _maxCount, and the filter cuts that to first
            // through _maxCount. For example, first 3 and _maxCount 21 give 03 to 21; if first
            // exceeds _maxCount the list is empty.
            _searchData.AllLottNumb = Enumerable.Range(first, _maxCount + 1).Where(a => a <= _maxCount).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (var v in _searchData.LottAnalyData)
            {
                // The sum is padded to two digits so it matches the candidates. For example, 7
                // becomes 07.
                v.AnalyLottNumbTrans = new List<string>() { v.AnalyLottNumb.Sum().ToString().PadLeft(2, '0') };
            }
        }
        private void HeWei()
        {
            // Candidates are 0 to _maxCount - 1, left unpadded like the single-digit results
            // below.
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            string result = string.Empty; ;
            foreach (var v in _searchData.LottAnalyData)
            {
                // Takes the last character of the sum's text. For example, 27 gives 7 and 30 gives
                // 0.
                result = string.Concat(v.AnalyLottNumb.Sum().ToString().Last());
                v.AnalyLottNumbTrans = new List<string>() { result };
            }
        }
        private void LongHu()
        {
            // A 100-entry list alternating 龙 and 虎, starting with 龙.
            _searchData.AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 == 0 ? "龙" : "虎").ToList();

            string result = string.Empty;
            foreach (var v in _searchData.LottAnalyData)
            {
                // Compares the first and last analysed numbers. A larger first number gives 龙;
                // otherwise the result is 虎, so equal values, including an entry with a single
                // number, give 虎.
                result = v.AnalyLottNumb.First() > v.AnalyLottNumb.Last() ? "龙" : "虎";
                v.AnalyLottNumbTrans = new List<string>() { result };
            }
        }
    }
}
