/*
 * Builds the candidate values and the per-draw transformed values for a formula search.
 * BuildFormulaSearch stores the request in searchData and reads MaxCount into maxCount. It then
 * dispatches on ChoiceItemGroup to one Analyze method. Most of those methods replace AllLottNumb
 * with the list of possible values and set AnalyLottNumbTrans on every CLottAnalyData to that
 * draw's value in the same text form. Both fields are overwritten on every BuildFormulaSearch
 * call, and the Analyze methods read them, so they must only run through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zalvaVia;
using zenleNo;
using zenleNo.K3.Enums;
using zenleNo.Classs;
using zenleNo.K3;
using lanleTor;
using Resources;

namespace LotteryAnalysis3
{
    internal partial class LottoFormulaAnalyzer
    {
        /// <summary>
        /// Holds the CFormulaSearchData of the current call as object, so every Analyze method
        /// casts it back before use.
        /// </summary>
        private object searchData;
        /// <summary>
        /// Taken from the default setup of the chosen item; it sets the upper bound of the
        /// candidate ranges in AnalyzeSum, AnalyzeMaxGap, AnalyzePrime, AnalyzeEndDigit and
        /// AnalyzeOddEven.
        /// </summary>
        private int maxCount;

        /// <summary>
        /// Each construction runs InitializeRuntime, and only then InitializeInstance on the new
        /// object; searchData and maxCount stay unset until BuildFormulaSearch runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LottoFormulaAnalyzer()
        {
            InitializeRuntime();
            InitializeInstance(this);
        }

        /// <summary>
        /// Runs once for the type, before first use, and delegates to StaticInitializer.Initialize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static LottoFormulaAnalyzer()
        {
            InitializeStatics();
        }

        #region 프로그램에서 복사해온 것
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CFormulaSearchData BuildFormulaSearch(CFormulaSearchData pData)
        {

            // Must be assigned before the dispatch, because the Analyze methods read the request
            // only through this field.
            searchData = pData;

            // The setup comes from ChoiceItemName rather than the group, so two items in the same
            // group can have different MaxCount values.
            var planFormulaDefaultSetUp = PublicExtendedFun.ToPlanFormulaDefaultSetUp(pData.ChoiceItemName);
            maxCount = planFormulaDefaultSetUp.MaxCount;

            // A group value with no case below skips every Analyze method, so the request comes
            // back with AllLottNumb and AnalyLottNumbTrans unchanged.
            EChoiceItemList_Group group = (EChoiceItemList_Group)pData.ChoiceItemGroup;
            // AlwaysTrue returns true, so the switch always runs.
            if (AlwaysTrue())
            {
                switch (group)
                {
                    case EChoiceItemList_Group.연속수:
                        AnalyzeConsecutive();
                        break;
                    case EChoiceItemList_Group.당첨회차거리:
                        AnalyzeWinningRoundDistance();
                        break;
                    case EChoiceItemList_Group.합:
                        AnalyzeSum();
                        break;
                    case EChoiceItemList_Group.최대간격:
                        AnalyzeMaxGap();
                        break;
                    case EChoiceItemList_Group.간격총합:
                        AnalyzeGapTotal();
                        break;
                    case EChoiceItemList_Group.간격끝수:
                        AnalyzeGapEndDigit();
                        break;
                    case EChoiceItemList_Group.번호간격:
                        AnalyzeNumberGap();
                        break;
                    case EChoiceItemList_Group.홀짝총합:
                        AnalyzeOddEvenTotal();
                        break;
                    case EChoiceItemList_Group.홀짝:
                        AnalyzeOddEven();
                        break;
                    case EChoiceItemList_Group.끝수:
                        AnalyzeEndDigit();
                        break;
                    case EChoiceItemList_Group.끝수합:
                        AnalyzeEndDigitSum();
                        break;
                    case EChoiceItemList_Group.소수:
                        AnalyzePrime();
                        break;
                    case EChoiceItemList_Group.동서남북:
                        AnalyzeDirection();
                        break;
                }
            }

            // Returns the same instance that came in, after changing it in place, so the caller's
            // pData already carries the results.
            return (CFormulaSearchData)searchData;
        }
        #endregion
        #region <문서번호 : 08-001>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeConsecutive()
        {
            // Keeps a typed alias of searchData; both point to one object, so the write through
            // the field below is seen by the loop.
            CFormulaSearchData pData = (CFormulaSearchData)searchData;
            #region 연속 수
			if (AlwaysTrue())
			{
                ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(1, 6).Select(a => a.ToString()).ToList();
			}
            // Each number becomes its own entry, e.g. {2,3,4} gives "2","3","4", matching the
            // "1".."6" candidate texts.
            foreach(CLottAnalyData analyData in pData.LottAnalyData)
            {
                analyData.AnalyLottNumbTrans = analyData.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
            #endregion
        }
        #endregion
        #region <문서번호 : 08-002>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeWinningRoundDistance()
        {
            #region 동행복권 당첨회차간의 거리(2회차인지)
            // CpApi builds the candidate combinations from the base number strings for the current
            // game type group, taking two positions.
            CpApi cpapi = new CpApi();

            // Each candidate array is joined without a separator. RemoveAll then drops any joined
            // string with fewer than two distinct characters, e.g. "11" is removed and "12" is
            // kept.
            List<string[]> listCompareNumb = PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, 2);
            ((CFormulaSearchData)searchData).AllLottNumb = cpapi.GetLotteryNumberList(false, true, listCompareNumb).Select(a => string.Concat(a)).ToList();

            ((CFormulaSearchData)searchData).AllLottNumb.RemoveAll(a => a.Distinct().Count() < 2);

            // The item name's text decides between the pairwise form and the whole-draw form
            // below.
            string numbData = ((CFormulaSearchData)searchData).ChoiceItemName.ToString();
            // The pairwise branch reads indices 0, 1 and 2, so each draw needs at least three
            // numbers or an ArgumentOutOfRangeException is thrown.
            if (numbData.Contains(ResourceStrings.GetString(1748)))
            {
                foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
                {
                    // Yields the three ordered pairs, e.g. {3,5,6} gives "35","36","56".
                    analyData.AnalyLottNumbTrans = new List<string>() { string.Concat(analyData.AnalyLottNumb[0], analyData.AnalyLottNumb[1]), string.Concat(analyData.AnalyLottNumb[0], analyData.AnalyLottNumb[2]), string.Concat(analyData.AnalyLottNumb[1], analyData.AnalyLottNumb[2]) };
                }
            }
            else
            {
                foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
                {
                    // Joins the whole draw into one string, e.g. {3,5,6} gives "356".
                    analyData.AnalyLottNumbTrans = new List<string>() { string.Concat(analyData.AnalyLottNumb) };
                }
            }

            #endregion
        }
        #endregion
        #region <문서번호 : 08-003>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeSum()
        {
            #region 합
            // Enumerable.Range(3, maxCount - 2) yields 3 through maxCount, e.g. maxCount 27 gives
            // "03".."27". A maxCount of 2 yields an empty list, and below 2 Range throws.
            if (AlwaysTrue())
			{
                ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(3, maxCount - 2).Select(a => a.ToString().PadLeft(2, '0')).ToList();
			}                

            foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
            {
                // The sum is padded to two digits so it matches the candidates, e.g. {1,2,4} sums
                // to 7 and becomes "07". Sums of three or more digits stay unpadded.
                analyData.AnalyLottNumbTrans = new List<string>() { (analyData.AnalyLottNumb.Sum().ToString()).PadLeft(2, '0') };
            }
            #endregion
        }
        #endregion
        #region <문서번호 : 08-004>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeGapTotal()
        {
            #region 간격총합
            if (AlwaysTrue())
			{
                ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(1, 6).Select(a => a.ToString()).ToList();
			}
            // Same text conversion as AnalyzeConsecutive: one entry per number, checked against
            // "1".."6".
            foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
            {
                analyData.AnalyLottNumbTrans = analyData.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
            #endregion
        }
        #endregion
        #region <문서번호 : 08-005>
        /// <summary>
        /// Candidates are 100 entries alternating by index: even indexes get string 1154 and odd
        /// indexes get 1148.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeGapEndDigit()
        {
            #region 간격끝수
            ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 != 0 ? ResourceStrings.GetString(1148) : ResourceStrings.GetString(1154)).ToList();

            string numbData = ((CFormulaSearchData)searchData).ChoiceItemName.ToString();

            // The sum branch uses the total of the draw. The other branch looks only at the first
            // number.
            if (numbData.Contains(ResourceStrings.GetString(1766)))
            {
			    foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
			    {
                    string[] strNumbArr = new string[1];
                    // Sum().ToString() followed by int.Parse returns the same integer. An empty
                    // draw sums to 0 and gets string 1148.
                    strNumbArr[0] = analyData.AnalyLottNumb.Sum().ToString();
                    string sumData = string.Concat(strNumbArr);

                    // The split is at 11: a sum of 11 or more gives 1154, e.g. 12 gives 1154 and
                    // 10 gives 1148.
                    string compareData = int.Parse(sumData) >= 11 ? ResourceStrings.GetString(1154) : ResourceStrings.GetString(1148);

                    analyData.AnalyLottNumbTrans = new List<string>() { compareData };
			    }
            }
            else
            {
                foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
                {
                    // A first number of 4 or more gives 1154 and 3 or less gives 1148. First
                    // throws InvalidOperationException on an empty draw.
                    string compareData = analyData.AnalyLottNumb.First() >= 4 ? ResourceStrings.GetString(1154) : ResourceStrings.GetString(1148);

                    analyData.AnalyLottNumbTrans = new List<string>() { compareData };
                }
            }
            #endregion
        }
        #endregion
        #region <문서번호 : 08-006>
        /// <summary>
        /// Same shape as AnalyzeGapEndDigit, but the labels follow parity: even indexes get string
        /// 1166 and odd indexes get 1160.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeOddEvenTotal()
        {
            #region 홀짝총합
            ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 != 0 ? ResourceStrings.GetString(1160) : ResourceStrings.GetString(1166)).ToList();

            string numbData = ((CFormulaSearchData)searchData).ChoiceItemName.ToString();

            if (numbData.Contains(ResourceStrings.GetString(1766)))
            {
                foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
                {
                    string[] strNumbArr = new string[1];
                    strNumbArr[0] = analyData.AnalyLottNumb.Sum().ToString();
                    string sumData = string.Concat(strNumbArr);

                    // An even sum gives 1166 and an odd sum gives 1160, e.g. 7 gives 1160. An
                    // empty draw sums to 0, which is even.
                    string compareData = int.Parse(sumData) % 2 == 0 ? ResourceStrings.GetString(1166) : ResourceStrings.GetString(1160);

                    analyData.AnalyLottNumbTrans = new List<string>() { compareData };
                }
            }
            else
            {
                foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
                {
                    // The parity of the first number only, e.g. {4,9} gives 1166.
                    string compareData = analyData.AnalyLottNumb.First() % 2 == 0 ? ResourceStrings.GetString(1166) : ResourceStrings.GetString(1160);

                    analyData.AnalyLottNumbTrans = new List<string>() { compareData };
                }
            }
            #endregion
        }
        #endregion
        #region <문서번호 : 08-007>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeMaxGap()
        {
            #region 최대간격
			// Candidates are "0" through maxCount-1 without padding.
			if (AlwaysTrue())
			{
                ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, maxCount).Select(a => a.ToString()).ToList();
            }

			foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
			{
				string minnumber = string.Empty;
				// The value kept is the last character of the sum's text, e.g. a sum of 123 gives
				// "3" and 8 gives "8".
				int sumOfNumber = analyData.AnalyLottNumb.Sum();

				string[] strArr = new string[1];
				strArr[0] = sumOfNumber.ToString().Last().ToString();
                minnumber = string.Concat(strArr);

                analyData.AnalyLottNumbTrans = new List<string>() { minnumber };
			}
            #endregion
        }
        #endregion
        #region <문서번호 : 08-009>
        /// <summary>
        /// Candidates depend on how many positions the chosen item analyzes. Each draw is joined
        /// whole for comparison.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeEndDigitSum()
        {
            #region 끝수합
            CpApi cpapi = new CpApi();
			// CountOf casts the position result to List<int>, so any other type throws
			// InvalidCastException. Its Count becomes the number of positions passed on.
			int posiGongjeown = CountOf(PublicExtendedFun.ToAnalyPosition(((CFormulaSearchData)searchData).ChoiceItemName));

			List<string[]> listCompareRandomNumb = PublicExtendedFun.GetBaseNumberString(zalvaVia.App.AppCoreProject.GameTypeGroup, posiGongjeown);
            ((CFormulaSearchData)searchData).AllLottNumb = cpapi.GetLotteryNumberList(false, true, listCompareRandomNumb).Select(a => string.Concat(a)).ToList();

			foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
			{
				// Joins the draw's numbers without a separator, e.g. {1,4} gives "14".
				analyData.AnalyLottNumbTrans = new List<string>() { string.Concat(analyData.AnalyLottNumb) };
			}
            #endregion
        }
        #endregion
        #region <문서번호 : 08-010>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzePrime()
        {
            #region 소수(최대값-최솟값)
			// Candidates run "0" through maxCount-1, so a spread of maxCount or more has no
			// matching candidate.
			if (AlwaysTrue())
			{
                ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, maxCount).Select(a => a.ToString()).ToList();
            }

            foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
			{
				int minnumber = -1;
				if (AlwaysTrue())
				{
					// The spread between largest and smallest number, e.g. {2,7,9} gives 7. Max
					// and Min throw on an empty draw, so -1 is never stored.
					minnumber = analyData.AnalyLottNumb.Max() - analyData.AnalyLottNumb.Min();
				}

				analyData.AnalyLottNumbTrans = new List<string>() { minnumber.ToString() };
			}
            #endregion
        }
        #endregion
        #region <문서번호 : 08-011>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeDirection()
        {
            #region 동서남북
            // The item name selects one of three branches. If none of them matches, neither
            // AllLottNumb nor any AnalyLottNumbTrans is changed.
            string numbData = ((CFormulaSearchData)searchData).ChoiceItemName.ToString();
            CpApi cpapi = new CpApi();

            if (numbData.Contains(ResourceStrings.GetString(1808)))
            {
                ((CFormulaSearchData)searchData).AllLottNumb = new List<string>() { ResourceStrings.GetString(1858), ResourceStrings.GetString(1866) };

                // The result is chosen by how many distinct numbers the draw has: {4,4,4} gives 1,
                // {4,4,6} gives 2 and {1,2,3} gives 3.
                foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
                {
                    int countDistinctNumb = analyData.AnalyLottNumb.Distinct().Count();
                    string transData;
                    if (countDistinctNumb == 1)
                    {
                        // A draw with a single distinct value gets string 1850, which is not one
                        // of the two candidate strings set above.
                        transData = ResourceStrings.GetString(1850);
                    }
                    else if (countDistinctNumb == 2)
                    {
                        transData = ResourceStrings.GetString(1858);
                    }
                    else
                    {
                        transData = ResourceStrings.GetString(1866);
                    }
                    analyData.AnalyLottNumbTrans = new List<string>() { transData };
                }
            }
            else if (numbData.Contains(ResourceStrings.GetString(1874)))
            {
                string numb = ResourceStrings.GetString(1936);
                // Builds one copy of string 1936 per analyzed position and lets
                // CpApi.GetValueGroup expand them into the candidate list.
                List<string> listValue = Enumerable.Range(0, CountOf(PublicExtendedFun.ToAnalyPosition(((CFormulaSearchData)searchData).ChoiceItemName))).Select(a => numb).ToList();
                ((CFormulaSearchData)searchData).AllLottNumb = cpapi.GetValueGroup(listValue);

                foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
                {
                    // One parity label per number, joined in draw order, e.g. {3,4,5} gives 1160,
                    // 1166 and 1160 concatenated.
                    string transData = string.Concat(analyData.AnalyLottNumb.Select(a => a % 2 != 0 ? ResourceStrings.GetString(1160) : ResourceStrings.GetString(1166)));
                    analyData.AnalyLottNumbTrans = new List<string>() { transData };
                }
            }
            else if (numbData.Contains(ResourceStrings.GetString(1944)))
            {
                string numb = ResourceStrings.GetString(1956);
                // Same construction as the previous branch, using string 1956 per position.
                List<string> listValue = Enumerable.Range(0, CountOf(PublicExtendedFun.ToAnalyPosition(((CFormulaSearchData)searchData).ChoiceItemName))).Select(a => numb).ToList();
                ((CFormulaSearchData)searchData).AllLottNumb = cpapi.GetValueGroup(listValue);

                foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
                {
                    // Each number's text is checked as a substring of string 1794, so a two-digit
                    // number matches only if its digits appear together in that string.
                    string transData = string.Concat(analyData.AnalyLottNumb.Select(a => ResourceStrings.GetString(1794).Contains(a.ToString()) ? ResourceStrings.GetString(1178) : ResourceStrings.GetString(1172)));
                    analyData.AnalyLottNumbTrans = new List<string>() { transData };
                }
            }
            #endregion
        }
        #endregion
        #region <문서번호 : 08-013>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeEndDigit()
        {
            #region 끝수(나머지끝수)
            // Candidates run "0" through maxCount-1, although the remainder below can only be 0, 1
            // or 2.
            if (AlwaysTrue())
            {
                ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, maxCount).Select(a => a.ToString()).ToList();
            }

            foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
			{
                // Uses only the first number's remainder by 3, e.g. 8 gives "2". An empty draw
                // makes First throw.
                analyData.AnalyLottNumbTrans = new List<string> { (analyData.AnalyLottNumb.First() % 3).ToString() };
            }
            #endregion
        }
        #endregion
        #region <문서번호 : 08-014>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeOddEven()
        {
            #region 홀짝
            if (AlwaysTrue())
            {
                ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, maxCount).Select(a => a.ToString()).ToList();
            }

            string numbData = ((CFormulaSearchData)searchData).ChoiceItemName.ToString();

            // If neither item text matches, the divisor stays int.MaxValue, so any non-negative
            // first number below it is kept as-is.
            int divisor = int.MaxValue;
            // String 1184 is checked first, so a name containing both texts uses 4.
            if (numbData.Contains(ResourceStrings.GetString(1184)))
            {
                divisor = 4;
            }
            else if (numbData.Contains(ResourceStrings.GetString(1196)))
            {
                divisor = 5;
            }

            foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
            {
                // e.g. a first number of 9 gives "1" with divisor 4 and "4" with divisor 5.
                analyData.AnalyLottNumbTrans = new List<string>() { (analyData.AnalyLottNumb.First() % divisor).ToString() };
            }

            #endregion
        }
        #endregion
        #region <문서번호 : 08-015>
        /// <summary>
        /// Candidates are 100 entries alternating by index: even indexes get string 1178 and odd
        /// indexes get 1172.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeNumberGap()
        {
            #region 번호간격
            ((CFormulaSearchData)searchData).AllLottNumb = Enumerable.Range(0, 100).Select(a => a % 2 != 0 ? ResourceStrings.GetString(1172) : ResourceStrings.GetString(1178)).ToList();

			foreach (CLottAnalyData analyData in ((CFormulaSearchData)searchData).LottAnalyData)
			{
                // The first number's text is looked up as a substring of string 1794. A hit gives
                // 1178 and a miss gives 1172.
                string compareData = ResourceStrings.GetString(1794).Contains(analyData.AnalyLottNumb.First().ToString()) ? ResourceStrings.GetString(1178) : ResourceStrings.GetString(1172);
                analyData.AnalyLottNumbTrans = new List<string>() { compareData };
			}
            #endregion
        }
        #endregion
        #region 스캔 라이브러리에서 추가해준 것
        /// <summary>
        /// Casts its argument to CFormulaSearchData, so any other object throws
        /// InvalidCastException.
        /// </summary>
        internal static Enum GetChoiceItemName(object a) => (Enum)((CFormulaSearchData)a).ChoiceItemName;
        internal static SFormulaTypeDefaultSetUp GetPlanFormulaDefaults(Enum a) => PublicExtendedFun.ToPlanFormulaDefaultSetUp(a);
        internal static Enum GetChoiceItemGroup(object a) => (Enum)((CFormulaSearchData)a).ChoiceItemGroup;
        internal static bool AlwaysTrue() => true;
        internal static bool AlwaysFalse() => false;
        internal static object GetAppCoreProject() => App.AppCoreProject;
        internal static zenleNo.Enums.EGameTypeGroup GetGameTypeGroup(object a) => ((AppCore)a).GameTypeGroup;
        /// <summary>
        /// Both arguments are cast to string, so passing another type throws.
        /// </summary>
        internal static bool StringContains(object a, object b) => ((string)a).Contains((string)b);
        internal static object ConcatObjects(object a, object b) => string.Concat(a, b);
        internal static object PadLeftText(object a, int b, char c) => ((string)a).PadLeft(b, c);
        internal static object ObjectToText(object a) => string.Concat(a);
        /// <summary>
        /// Works only on a List&lt;int&gt;. The Analyze methods above call it on the
        /// ToAnalyPosition result.
        /// </summary>
        internal static int CountOf(object a) => ((List<int>)a).Count;
        internal static object JoinStringArray(object a) => string.Concat((string[])a);
        /// <summary>
        /// Int32.Parse throws FormatException on non-numeric text and OverflowException outside the
        /// int range.
        /// </summary>
        internal static int ParseInt(object a) => Int32.Parse((string)a);
        internal static void InitializeRuntime() => Bootstrap.StartupInitializer.Load();
        internal static void InitializeStatics() => Bootstrap2.StaticInitializer.Initialize();
        #endregion
    }
}
