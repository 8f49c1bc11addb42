/*
 * Rewrites a search's draw data into the vocabulary of the chosen bet type. FormatLottData records
 * the search and the type's default maximum, then runs one transform. That transform sets
 * AllLottNumb to the full set of candidate values and gives each draw an AnalyLottNumbTrans list
 * holding its outcome as strings from that same set. PlanTesting later matches forecasts against
 * these lists by string equality, so a transform's outcome strings must be spelled exactly like
 * its candidates. The search object is changed in place and the same object is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.XY28.Enums;
using System.Windows;


namespace cyneRio.PlanFormula.XY28
{
    class BirthAllLottery
    {
        /// <summary>
        /// Both fields are shared by the transforms and hold meaningful values only after
        /// FormatLottData has set them.
        /// </summary>
        CFormulaSearchData _searchData;
        int _maxCount;


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CFormulaSearchData FormatLottData(CFormulaSearchData searchData)
        {
            _searchData = searchData;
            _maxCount = _searchData.ChoiceItemName.ToPlanFormulaDefaultSetUp().MaxCount;
            // A bet type with no case here leaves AllLottNumb and every AnalyLottNumbTrans as they
            // were.
            switch (_searchData.ChoiceItemName)
            {
                case EChoiceItemList.JiChu_TuoMa:
                    JiChu_TuoMa();
                    break;
                case EChoiceItemList.JiChu_DaXiao:
                    JiChu_DaXiao();
                    break;
                case EChoiceItemList.JiChu_DuanShuang:
                    JiChu_DuanShuang();
                    break;
                case EChoiceItemList.JiChu_ZhiBian:
                    JiChu_ZhiBian();
                    break;
                case EChoiceItemList.JiChu_WeiSou:
                    JiChu_WeiSou();
                    break;
                case EChoiceItemList.KuoZhan_DanMa:
                    KuoZhan_DanMa();
                    break;
                case EChoiceItemList.KuoZhan_JiDa:
                    KuoZhan_JiDa();
                    break;
                case EChoiceItemList.KuoZhan_JiXiao:
                    KuoZhan_JiXiao();
                    break;
                case EChoiceItemList.KuoZhan_HuenHe:
                    KuoZhan_HuenHe();
                    break;
                case EChoiceItemList.YuShou_Ru3:
                    YuShou_Ru3();
                    break;
                case EChoiceItemList.YuShou_Ru4:
                    YuShou_Ru4();
                    break;
                case EChoiceItemList.YuShou_Ru5:
                    YuShou_Ru5();
                    break;
            }
            return _searchData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JiChu_TuoMa()
        {
            // Candidates run from 00 up to and including the maximum, padded to two digits. Each
            // draw's outcome is its number sum padded the same way, so 1+2+1 gives "04" and
            // compares equal to the candidate.
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount + 1).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                item.AnalyLottNumbTrans = new List<string>() { item.AnalyLottNumb.Sum().ToString().PadLeft(2, '0') };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JiChu_DaXiao()
        {
            _searchData.AllLottNumb = new List<string>() { "大", "小" };

            string typename = string.Empty;

            foreach (CLottAnalyData lotanaly in _searchData.LottAnalyData)
            {
                // Sums of 14 and up count as 大 and lower sums as 小, so 13 gives 小.
                typename = lotanaly.AnalyLottNumb.Sum() >= 14 ? "大" : "小";
                lotanaly.AnalyLottNumbTrans = new List<string>() { typename };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JiChu_DuanShuang()
        {
            _searchData.AllLottNumb = new List<string>() { "单", "双" };

            string typename = string.Empty;

            foreach (CLottAnalyData lotanaly in _searchData.LottAnalyData)
            {
                // Odd sums give 单 and even sums give 双.
                typename = lotanaly.AnalyLottNumb.Sum() % 2 != 0 ? "单" : "双";
                lotanaly.AnalyLottNumbTrans = new List<string>() { typename };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JiChu_ZhiBian()
        {
            _searchData.AllLottNumb = new List<string>() { "边", "质" };
            int tempx = -1;
            string typename = string.Empty;
            foreach (CLottAnalyData lotanaly in _searchData.LottAnalyData)
            {
                tempx = lotanaly.AnalyLottNumb.Sum();
                // Only sums from 10 to 17 inclusive give 边, so 9 or 18 give 质.
                typename = tempx >= 10 && tempx <= 17 ? "边" : "质";
                lotanaly.AnalyLottNumbTrans = new List<string>() { typename };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JiChu_WeiSou()
        {
            _searchData.AllLottNumb = new List<string>() { "大", "小" };

            string typename = string.Empty;

            foreach (CLottAnalyData lotanaly in _searchData.LottAnalyData)
            {
                // Uses the last decimal digit of the sum: 23 ends in 3 and gives 小, while 15 ends
                // in 5 and gives 大.
                typename = int.Parse(lotanaly.AnalyLottNumb.Sum().ToString().Last().ToString()) >= 5 ? "大" : "小";
                lotanaly.AnalyLottNumbTrans = new List<string>() { typename };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KuoZhan_DanMa()
        {
            // Candidates are the digits 0 to 9, and each draw keeps every one of its numbers as an
            // outcome. A forecast therefore hits when it shares any digit with the draw, and
            // repeated digits stay repeated.
            _searchData.AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KuoZhan_JiDa()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Only the largest number of the draw is the outcome, so 3,8,1 gives "8".
                item.AnalyLottNumbTrans = new List<string>() { item.AnalyLottNumb.Max().ToString() };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KuoZhan_JiXiao()
        {
            _searchData.AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Only the smallest number is the outcome, so 3,8,1 gives "1".
                item.AnalyLottNumbTrans = new List<string>() { item.AnalyLottNumb.Min().ToString() };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KuoZhan_HuenHe()
        {
            _searchData.AllLottNumb = new List<string>() { "大单", "大双", "小单", "小双" };

            string tempdasx = string.Empty;
            string tempdash = string.Empty;
            foreach (CLottAnalyData item in _searchData.LottAnalyData)
            {
                // Combines the 大/小 and 单/双 rules into one string, size first, to match the
                // candidate spellings; a sum of 15 gives 大单.
                tempdasx = item.AnalyLottNumb.Sum() >= 14 ? "大" : "小";
                tempdash = item.AnalyLottNumb.Sum() % 2 != 0 ? "单" : "双";
                item.AnalyLottNumbTrans = new List<string>() { tempdasx + tempdash };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void YuShou_Ru3()
        {
            SetYuShou(3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void YuShou_Ru4()
        {
            SetYuShou(4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void YuShou_Ru5()
        {
            SetYuShou(5);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetYuShou(int divisIndex)
        {
            _searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            string tempx = string.Empty;

            foreach (CLottAnalyData lotanaly in _searchData.LottAnalyData)
            {
                tempx = (lotanaly.AnalyLottNumb.Sum() % divisIndex).ToString();
                lotanaly.AnalyLottNumbTrans = new List<string>() { tempx };
            }
        }

    }
}
