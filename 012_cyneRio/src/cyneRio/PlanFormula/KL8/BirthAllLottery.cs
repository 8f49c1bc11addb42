/*
 * Turns each draw's numbers (AnalyLottNumb) into the string labels a KL8 plan forecasts on,
 * picking the rule from ChoiceItemGroup. Each rule fills AllLottNumb with the labels a forecast
 * may pick from, and fills every draw's AnalyLottNumbTrans with the labels that draw produced.
 * Later testing can then compare forecasts and draws as plain strings. FormatLottData changes and
 * returns the same CFormulaSearchData it receives, and it must run before those lists are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;

namespace cyneRio.PlanFormula.KL8
{

    /// <summary>
    /// 生成开奖分析数据
    /// </summary>
    internal class BirthAllLottery
    {
        /// <summary>
        /// These labels are the exact strings stored in AllLottNumb and AnalyLottNumbTrans.
        /// Matching is by string equality, so renaming one changes what counts as a hit.
        /// </summary>
        private const string TextBig = "[big]";
        private const string TextSmall = "[small]";
        private const string TextTie = "[tie]";
        private const string TextOdd = "[odd]";
        private const string TextEven = "[even]";
        private const string TextUp = "[up]";
        private const string TextMiddle = "[middle]";
        private const string TextDown = "[down]";
        private const string TextOddMore = "[oddmore]";
        private const string TextEvenMore = "[evenmore]";

        /// <summary>
        /// These are set by FormatLottData and read by the private rule methods, which depend on
        /// that call having set them first.
        /// </summary>
        private CFormulaSearchData _searchData;
        private int _maxCount;

        /// <summary>
        /// 获取所有彩期
        /// </summary>
        /// <param name="searchData"></param>
        /// <returns></returns>
        internal CFormulaSearchData FormatLottData(CFormulaSearchData searchData)
        {
            _searchData = searchData;
            // The remainder and tail-digit rules use _maxCount as the number of labels, and the
            // span rule uses it as the top label.
            _maxCount = PublicExtendedFun.ToPlanFormulaDefaultSetUp(_searchData.ChoiceItemName).MaxCount;

            // A group not listed here leaves AllLottNumb and every AnalyLottNumbTrans unchanged.
            switch ((zenleNo.KL8.Enums.EChoiceItemList_Group)searchData.ChoiceItemGroup)
            {
                case zenleNo.KL8.Enums.EChoiceItemList_Group.任选:
                    RenXianDan();
                    break;
                case zenleNo.KL8.Enums.EChoiceItemList_Group.和值大小:
                    HeZhiDaoXiao();
                    break;
                case zenleNo.KL8.Enums.EChoiceItemList_Group.和值单双:
                    HeZhiDanShuang();
                    break;
                case zenleNo.KL8.Enums.EChoiceItemList_Group.上下:
                    ShangXia();
                    break;
                case zenleNo.KL8.Enums.EChoiceItemList_Group.奇偶:
                    QiUo();
                    break;
                case zenleNo.KL8.Enums.EChoiceItemList_Group.和值余数:
                    HeZhiRuShou();
                    break;
                case zenleNo.KL8.Enums.EChoiceItemList_Group.拓展:
                    KuoZhan();
                    break;
            }
            return _searchData;
        }

        /// <summary>
        /// 任选
        /// </summary>
        private void RenXianDan()
        {
            // Labels run from "01" to "80", and each drawn number is padded the same way (7
            // becomes "07") so forecasts and draws compare as strings.
            _searchData.AllLottNumb = Enumerable.Range(1, 80).Select(n => n.ToString().PadLeft(2, '0')).ToList();

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(n => n.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 和值大小
        /// </summary>
        private void HeZhiDaoXiao()
        {
            int _sum = 0;
            string _value = string.Empty;
            _searchData.AllLottNumb = new List<string>() { TextBig, TextSmall };

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                _sum = item.AnalyLottNumb.Sum();

                // The sum is compared with 810: 812 gives big, 800 gives small, and exactly 810
                // gives tie. Tie is not among the labels in AllLottNumb.
                if (_sum > 810) _value = TextBig;
                else if (_sum < 810) _value = TextSmall;
                else _value = TextTie;

                item.AnalyLottNumbTrans = new List<string>() { _value };
            }
        }

        /// <summary>
        /// 和值单双
        /// </summary>
        private void HeZhiDanShuang()
        {
            string _value = string.Empty;
            _searchData.AllLottNumb = new List<string>() { TextOdd, TextEven };

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // An even sum gives the even label and an odd sum the odd label. This rule has no
                // tie case.
                _value = item.AnalyLottNumb.Sum() % 2 == 0 ? TextEven : TextOdd;
                item.AnalyLottNumbTrans = new List<string>() { _value };
            }
        }

        /// <summary>
        /// 上下
        /// </summary>
        private void ShangXia()
        {
            int _count = 0;
            string _value = string.Empty;
            _searchData.AllLottNumb = new List<string>() { TextUp, TextMiddle, TextDown };

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Counts drawn numbers at or below 40. More than 10 gives up, fewer gives down,
                // and exactly 10 gives middle; for example, 12 gives up.
                _count = item.AnalyLottNumb.Count(n => n <= 40);

                if (_count > 10) _value = TextUp;
                else if (_count < 10) _value = TextDown;
                else _value = TextMiddle;

                item.AnalyLottNumbTrans = new List<string>() { _value };
            }
        }

        /// <summary>
        /// 奇偶
        /// </summary>
        private void QiUo()
        {
            int _count = 0;
            string _value = string.Empty;
            _searchData.AllLottNumb = new List<string>() { TextOddMore, TextTie, TextEvenMore };

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Counts even numbers: 11 gives evenmore, 9 gives oddmore, and 10 gives tie.
                // Unlike the sum-size rule, tie is one of this rule's labels.
                _count = item.AnalyLottNumb.Count(n => n % 2 == 0);

                if (_count > 10) _value = TextEvenMore;
                else if (_count < 10) _value = TextOddMore;
                else _value = TextTie;

                item.AnalyLottNumbTrans = new List<string>() { _value };
            }
        }

        /// <summary>
        /// 和值余数
        /// </summary>
        private void HeZhiRuShou()
        {
            // Labels are "0" to _maxCount−1 with no padding. With _maxCount 5, a sum of 812 gives
            // "2".
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(n => n.ToString()).ToList();
            string _value = string.Empty;

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                _value = (item.AnalyLottNumb.Sum() % _maxCount).ToString();
                item.AnalyLottNumbTrans = new List<string>() { _value };
            }
        }

        /// <summary>
        /// 拓展
        /// </summary>
        private void KuoZhan()
        {
            int _span;
            string _value;

            // Only the span and sum-tail items are handled; any other name leaves the data
            // unchanged.
            switch ((zenleNo.KL8.Enums.EChoiceItemList)_searchData.ChoiceItemName)
            {
                case zenleNo.KL8.Enums.EChoiceItemList.拓展_跨度:
                    // Labels run from 19 up to _maxCount inclusive and are padded to two digits,
                    // so _maxCount 79 gives "19" through "79".
                    _searchData.AllLottNumb = Enumerable.Range(19, _maxCount - 19 + 1).Select(n => n.ToString().PadLeft(2, '0')).ToList();
                    _span = -1;

                    foreach (CLottAnalyData item in _searchData.LottAnalyData)
                    {
                        // The span is the largest drawn number minus the smallest, so 78 − 2 gives
                        // "76". Max and Min throw on an empty draw.
                        _span = item.AnalyLottNumb.Max() - item.AnalyLottNumb.Min();
                        item.AnalyLottNumbTrans = new List<string>() { _span.ToString().PadLeft(2, '0') };
                    }
                    break;
                case zenleNo.KL8.Enums.EChoiceItemList.拓展_和值尾数:
                    _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(n => n.ToString()).ToList();
                    _value = string.Empty;

                    foreach (CLottAnalyData item in _searchData.LottAnalyData)
                    {
                        // Takes the last decimal digit of the sum, so 812 gives "2", unpadded to
                        // match the labels built above.
                        _value = item.AnalyLottNumb.Sum().ToString().Last().ToString();
                        item.AnalyLottNumbTrans = new List<string>() { _value };
                    }
                    break;
            }
        }
    }
}
