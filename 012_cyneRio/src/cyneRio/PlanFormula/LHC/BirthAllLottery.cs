/*
 * Builds the base data that formula calculations work on. FormatLottData reads ChoiceItemName from
 * a CFormulaSearchData and hands off to one private method per EChoiceItemList value. Each method
 * replaces AllLottNumb with the full list of candidate labels for that choice item. It then turns
 * every CLottAnalyData entry's drawn numbers (AnalyLottNumb) into labels of the same form in
 * AnalyLottNumbTrans, so the two lists can be compared string for string. The search data and the
 * legal count are kept in fields that the private methods read, so those methods depend on
 * FormatLottData having set both first; the object passed in is changed in place and returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.LHC.Enums;
using zenleNo.Enums;

namespace cyneRio.PlanFormula.LHC
{
    /// <summary>
    ///  生成用于公式计算的最基础注码
    /// </summary>
    internal class BirthAllLottery
    {
        #region 字段属性

        /// <summary>
        /// The search data being converted; it is replaced on each FormatLottData call and then
        /// mutated by whichever conversion method runs.
        /// </summary>
        private CFormulaSearchData _searchData;
        /// <summary>
        /// Size of the candidate range that several methods build AllLottNumb from. For example, if
        /// it is 10, TeMa_TeMa yields "01" to "10" while the tail methods yield "尾0" to "尾9".
        /// </summary>
        private int _maxCount; //当前选号项合法总注数
        #endregion

        #region 分割计划方法实现

        /// <summary>
        /// 生成基本选号数据
        /// </summary>
        /// <param name="searchData"></param>
        /// <returns></returns>
        internal CFormulaSearchData FormatLottData(CFormulaSearchData searchData)
        {
            _searchData = searchData;
            // Both fields must be set before the switch, since every method below reads
            // _searchData and most of them read _maxCount.
            _maxCount = searchData.ChoiceItemName.ToPlanFormulaDefaultSetUp().MaxCount;

            // ChoiceItemName is cast to EChoiceItemList. A value with no matching case leaves
            // AllLottNumb and every AnalyLottNumbTrans as they were, and the object is still
            // returned.
            switch ((EChoiceItemList)_searchData.ChoiceItemName)
            {
                case EChoiceItemList.TeMa_TeMa:
                    TeMa_TeMa();
                    break;
                case EChoiceItemList.TeMa_TuSou:
                    TeMa_TuSou();
                    break;
                case EChoiceItemList.TeMa_WeiSou:
                    TeMa_WeiSou();
                    break;
                case EChoiceItemList.TeMa_HeSou:
                    TeMa_HeSou();
                    break;
                case EChoiceItemList.TeMa_DuanSou:
                    TeMa_DuanSou();
                    break;
                case EChoiceItemList.TeMa_BuoSe:
                    TeMa_BuoSe();
                    break;
                case EChoiceItemList.TeMa_DaXiao:
                    TeMa_DaXiao();
                    break;
                case EChoiceItemList.TeMa_DanShuang:
                    TeMa_DanShuang();
                    break;
                case EChoiceItemList.TeMa_WeiDaXiao:
                    TeMa_WeiDaXiao();
                    break;
                case EChoiceItemList.TeMa_WeiDanShuang:
                    TeMa_WeiDanShuang();
                    break;
                case EChoiceItemList.TeMa_HeDaXiao:
                    TeMa_HeDaXiao();
                    break;
                case EChoiceItemList.TeMa_HeDanShuang:
                    TeMa_HeDanShuang();
                    break;
                case EChoiceItemList.PinMa_PinMa:
                    PinMa_PinMa();
                    break;
                case EChoiceItemList.LianMa_ReQianZhong:
                    LianMa_ReQianZhong();
                    break;
                case EChoiceItemList.LianMa_SanQianZhong:
                    LianMa_SanQianZhong();
                    break;
                case EChoiceItemList.LianMa_ReZhongTe:
                    LianMa_ReZhongTe();
                    break;
                case EChoiceItemList.LianMa_TeChuan:
                    LianMa_TeChuan();
                    break;
                case EChoiceItemList.BuZhong_WuBuZhong:
                    BuZhong_WuBuZhong();
                    break;
                case EChoiceItemList.BuZhong_LiuBuZhong:
                    BuZhong_LiuBuZhong();
                    break;
                case EChoiceItemList.BuZhong_QiBuZhong:
                    BuZhong_QiBuZhong();
                    break;
                case EChoiceItemList.BuZhong_BaBuZhong:
                    BuZhong_BaBuZhong();
                    break;
                case EChoiceItemList.BuZhong_JouBuZhong:
                    BuZhong_JouBuZhong();
                    break;
                case EChoiceItemList.BuZhong_ShiBuZhong:
                    BuZhong_ShiBuZhong();
                    break;
                case EChoiceItemList.PinTeWei_1:
                    PinTeWei_1();
                    break;
                case EChoiceItemList.PinTeWei_2:
                    PinTeWei_2();
                    break;
                case EChoiceItemList.PinTeWei_3:
                    PinTeWei_3();
                    break;
                case EChoiceItemList.PinTeWei_4:
                    PinTeWei_4();
                    break;
            }
            // Returns the same instance that was passed in, now changed in place.
            return _searchData;
        }

        #region 特码实现
        /// <summary>
        /// 特码_特码
        /// </summary>
        private void TeMa_TeMa()
        {
            // Candidates run from 1 to _maxCount padded to two digits, e.g. 1 becomes "01". This
            // matches the padded form of each drawn number below.
            _searchData.AllLottNumb = Enumerable.Range(1, _maxCount).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            // Only the first drawn number of each entry is used; an entry with an empty
            // AnalyLottNumb makes First() throw.
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                item.AnalyLottNumbTrans = new List<string> 
                {
                   item.AnalyLottNumb.First().ToString().PadLeft(2, '0') 
                };
            }
        }

        /// <summary>
        /// 特码_头数
        /// </summary>
        private void TeMa_TuSou()
        {
            // Heads start at 0, not 1, because the leading digit of a padded number can be 0.
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a =>  "头"+ a.ToString()).ToList();

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // The number is padded to two digits before its first character is taken, so 7
                // becomes "07" and yields "头0", while 35 yields "头3".
                item.AnalyLottNumbTrans = new List<string>
                {
                   "头" + (item.AnalyLottNumb.First().ToString().PadLeft(2, '0')).First().ToString()
                };
            }
        }

        /// <summary>
        /// 特码_尾数
        /// </summary>
        private void TeMa_WeiSou()
        {
            // Tails run from 0 to _maxCount - 1 because a last digit can be 0.
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => "尾" + a.ToString()).ToList();

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Takes the last character of the padded number: 35 gives "尾5" and 40 gives "尾0".
                item.AnalyLottNumbTrans = new List<string>
                {
                   "尾" + (item.AnalyLottNumb.First().ToString().PadLeft(2, '0')).Last().ToString()
                };
            }
        }

        /// <summary>
        /// 特码_合尾
        /// </summary>
        private void TeMa_HeSou()
        {
            // Labels are "合" plus a two-digit value starting at "合01", matching the padded sums
            // built below.
            _searchData.AllLottNumb = Enumerable.Range(1, _maxCount).Select(  a => "合" + a.ToString().PadLeft(2, '0')).ToList();
            string strRetAnalyTemp = string.Empty;

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Digits are summed from the unpadded string, and only the sum is padded. For
                // example, 35 gives 3+5=8 and "合08", 49 gives 13 and "合13", and 7 gives "合07".
                strRetAnalyTemp = "合" + item.AnalyLottNumb.First().ToString().Select(a => int.Parse(a.ToString())).Sum().ToString().PadLeft(2, '0');
                item.AnalyLottNumbTrans = new List<string> { strRetAnalyTemp };
            }
        }

        /// <summary>
        /// 特码_段数
        /// </summary>
        private void TeMa_DuanSou()
        {
            // Labels run from "1段" up to the count read from setup.
            _searchData.AllLottNumb = Enumerable.Range(1, _maxCount).Select(a => a.ToString() + "段").ToList();
            int section = -1;
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Integer division plus one when there is a remainder is a ceiling of n/7 for
                // positive n. For example, 7 gives 1+0=1, 8 gives 1+1=2, and 49 gives 7. A number
                // of 0 would give "0段", which is not among the labels.
                section = item.AnalyLottNumb.First() / 7 + (item.AnalyLottNumb.First() % 7 >= 1 ? 1 : 0);
                item.AnalyLottNumbTrans = new List<string> { section.ToString() + "段" };
            }
        }

        /// <summary>
        /// 特码_波色
        /// </summary>
        private void TeMa_BuoSe()
        {
            // Three fixed labels; _maxCount is not used here.
            _searchData.AllLottNumb = new List<string>() { "红波", "绿波", "蓝波" };

            // The membership lists hold two-digit strings, and the lists are checked in the order
            // of the if chain below.
            List<string> list_红 = new List<string>()
                { 
                        "01","02","07","08","12",
                        "13","18","19","23","24",
                        "29","30","34","35","40",
                        "45","46"
                };

            List<string> list_蓝 = new List<string>()
                {
                        "03","04","09","10","14",
                        "15","20","25","26","31",
                        "36","37","41","42","47",
                        "48"
                };

            List<string> list_绿 = new List<string>()
                {
                        "05","06","11","16","17",
                        "21","22","27","28","32",
                        "33","38","39","43","44",
                        "49"
                };

            string strTemp = string.Empty;
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Padding is required because the lists hold "01" rather than "1".
                strTemp = item.AnalyLottNumb.First().ToString().PadLeft(2, '0');
                // A number found in none of the three lists leaves that entry's AnalyLottNumbTrans
                // untouched, so it keeps whatever it held before.
                if (list_红.Contains(strTemp))
                {
                    item.AnalyLottNumbTrans = new List<string>() { "红波" };
                }
                else if (list_蓝.Contains(strTemp))
                {
                    item.AnalyLottNumbTrans = new List<string>() { "蓝波" };
                }
                else if (list_绿.Contains(strTemp))
                {
                    item.AnalyLottNumbTrans = new List<string>() { "绿波" };
                }
            }
        }

        /// <summary>
        /// 特码_大小
        /// </summary>
        private void TeMa_DaXiao()
        {
            // Two fixed labels; _maxCount is not used.
            _searchData.AllLottNumb = new List<string>() { "大", "小" };
            string strTemp = string.Empty;
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // The threshold is inclusive: 25 gives "大" and 24 gives "小".
                strTemp = (item.AnalyLottNumb.First() >= 25)?"大":"小";
                item.AnalyLottNumbTrans = new List<string>() { strTemp };
            }
        }

        /// <summary>
        /// 特码_单双
        /// </summary>
        private void TeMa_DanShuang()
        {
            _searchData.AllLottNumb = new List<string>() { "单", "双" };
            string strTemp = string.Empty;
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Any number with a nonzero remainder mod 2 counts as "单": 13 gives "单" and 14
                // gives "双".
                strTemp = (item.AnalyLottNumb.First() %2 !=0) ? "单" : "双";
                item.AnalyLottNumbTrans = new List<string>() { strTemp };
            }
        }

        /// <summary>
        /// 特码_尾大小
        /// </summary>
        private void TeMa_WeiDaXiao()
        {
            // Two fixed labels, independent of _maxCount.
            _searchData.AllLottNumb = new List<string>() { "尾大", "尾小" };
            string strTemp = string.Empty;
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // The last digit of the padded number is parsed back to an int and compared with 5
                // inclusively. For example, 35 gives "尾大", while 34 and 40 give "尾小".
                strTemp = int.Parse((item.AnalyLottNumb.First().ToString().PadLeft(2, '0')).Last().ToString()) >= 5 ? "尾大" : "尾小";
                item.AnalyLottNumbTrans = new List<string>() { strTemp };
            }
        }

        /// <summary>
        /// 特码_尾单双
        /// </summary>
        private void TeMa_WeiDanShuang()
        {
            _searchData.AllLottNumb = new List<string>() { "尾单", "尾双" };
            string strTemp = string.Empty;
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Uses the parity of the last digit only: 23 gives "尾单" and 16 gives "尾双".
                strTemp = int.Parse((item.AnalyLottNumb.First().ToString().PadLeft(2, '0')).Last().ToString()) % 2 !=0 ? "尾单" : "尾双";
                item.AnalyLottNumbTrans = new List<string>() { strTemp };
            }
        }

        /// <summary>
        /// 特码_合大小
        /// </summary>
        private void TeMa_HeDaXiao()
        {
            _searchData.AllLottNumb = new List<string>() { "合大", "合小" };
            string strTemp = string.Empty;
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // The digit sum is formed as in TeMa_HeSou and compared with 7 inclusively. For
                // example, 16 sums to 7 and gives "合大", while 33 sums to 6 and gives "合小".
                strTemp = item.AnalyLottNumb.First().ToString().Select(a => int.Parse(a.ToString())).Sum() >= 7 ? "合大" : "合小";
                item.AnalyLottNumbTrans = new List<string>() { strTemp };
            }
        }

        /// <summary>
        /// 特码_合单双
        /// </summary>
        private void TeMa_HeDanShuang()
        {
            _searchData.AllLottNumb = new List<string>() { "合单", "合双" };
            string strTemp = string.Empty;
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Uses the parity of the digit sum: 29 sums to 11 and gives "合单", while 13 sums to
                // 4 and gives "合双".
                strTemp = item.AnalyLottNumb.First().ToString().Select(a => int.Parse(a.ToString())).Sum() % 2 != 0 ? "合单" : "合双";
                item.AnalyLottNumbTrans = new List<string>() { strTemp };
            }
        }
        #endregion

        #region 正码、连码计划实现

        /// <summary>
        /// 平码_平码
        /// </summary>
        private void PinMa_PinMa()
        {
            // Same padded candidate range as TeMa_TeMa.
            _searchData.AllLottNumb = Enumerable.Range(1, _maxCount).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Only the first six drawn numbers are kept, so any later number in AnalyLottNumb
                // is dropped; an entry with fewer than six keeps all of them. Unlike the
                // single-number methods, an empty entry gives an empty list instead of throwing.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Take(6).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 连码_任意中二
        /// </summary>
        private void LianMa_ReQianZhong()
        {
            // Same conversion as PinMa_PinMa: padded candidates from 01 to _maxCount, and the
            // first six drawn numbers of each entry.
            _searchData.AllLottNumb = Enumerable.Range(1, _maxCount).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Take(6).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 连码_任意中三
        /// </summary>
        private void LianMa_SanQianZhong()
        {
            // Same body as LianMa_ReQianZhong; only the choice item that selects it differs.
            _searchData.AllLottNumb = Enumerable.Range(1, _maxCount).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Take(6).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 连码_任意中特
        /// </summary>
        private void LianMa_ReZhongTe()
        {
            // Unlike the two methods above, this one applies no Take(6), so every stored number is
            // converted.
            _searchData.AllLottNumb = Enumerable.Range(1, _maxCount).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                //实际数据库中已存最后一位开奖号码
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 连码_特串
        /// </summary>
        private void LianMa_TeChuan()
        {
            _searchData.AllLottNumb = Enumerable.Range(1, _maxCount).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // As in LianMa_ReZhongTe, every drawn number is kept and padded to two digits.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }
        #endregion

        #region 不中计划实现
        /// <summary>
        /// 不中_五不中
        /// </summary>
        private void BuZhong_WuBuZhong()
        {
            //固定49号码
            _searchData.AllLottNumb = Enumerable.Range(1, 49).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Every drawn number is padded and kept; _maxCount plays no part anywhere in this
                // group.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 不中_不中
        /// </summary>
        private void BuZhong_LiuBuZhong()
        {
            //固定49号码
            _searchData.AllLottNumb = Enumerable.Range(1, 49).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            // Same body as BuZhong_WuBuZhong; only the choice item that selects it differs.
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 不中_不中
        /// </summary>
        private void BuZhong_QiBuZhong()
        {
            //固定49号码
            _searchData.AllLottNumb = Enumerable.Range(1, 49).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            // Same conversion as the other methods in this group.
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 不中_不中
        /// </summary>
        private void BuZhong_BaBuZhong()
        {
            //固定49号码
            _searchData.AllLottNumb = Enumerable.Range(1, 49).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            // Same conversion as the other methods in this group.
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 不中_不中
        /// </summary>
        private void BuZhong_JouBuZhong()
        {
            //固定49号码
            _searchData.AllLottNumb = Enumerable.Range(1, 49).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            // Same conversion as the other methods in this group.
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// 不中_不中
        /// </summary>
        private void BuZhong_ShiBuZhong()
        {
            //固定49号码
            _searchData.AllLottNumb = Enumerable.Range(1, 49).Select(a => a.ToString().PadLeft(2, '0')).ToList();
            // Same conversion as the other methods in this group.
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }
        #endregion

        #region 品特尾共用方法实现
        /// <summary>
        /// 品特_品一
        /// </summary>
        private void PinTeWei_1()
        {
            // Tail labels run from "尾0" to "尾" plus _maxCount - 1, as in TeMa_WeiSou.
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => "尾" + a.ToString()).ToList();
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Unlike TeMa_WeiSou, every drawn number is converted to its tail label and
                // duplicates are kept. For example, 12 and 22 both yield "尾2", so the list can
                // hold fewer distinct values than entries.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => "尾" + a.ToString().PadLeft(2, '0').Last().ToString()).ToList();
            }
        }

        /// <summary>
        /// 品特_品二
        /// </summary>
        private void PinTeWei_2()
        {
            // Same candidate labels as PinTeWei_1.
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => "尾" + a.ToString()).ToList();
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Same per-number tail conversion as PinTeWei_1, duplicates included.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => "尾" + a.ToString().PadLeft(2, '0').Last().ToString()).ToList();
            }
        }

        /// <summary>
        /// 品特_品三
        /// </summary>
        private void PinTeWei_3()
        {
            // Same candidate labels as PinTeWei_1.
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => "尾" + a.ToString()).ToList();
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Same per-number tail conversion as PinTeWei_1.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => "尾" + a.ToString().PadLeft(2, '0').Last().ToString()).ToList();
            }
        }

        /// <summary>
        /// 品特_品四
        /// </summary>
        private void PinTeWei_4()
        {
            // Same candidate labels as PinTeWei_1.
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => "尾" + a.ToString()).ToList();
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Same per-number tail conversion as PinTeWei_1; only the choice item that selects
                // it differs.
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => "尾" + a.ToString().PadLeft(2, '0').Last().ToString()).ToList();
            }
        }

        #endregion
        #endregion
    }
}
