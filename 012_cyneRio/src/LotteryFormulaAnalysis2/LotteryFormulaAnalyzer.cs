/*
 * Converts the draws in a formula search into the value form that the selected play group
 * compares. AnalyzeFormula stores the search data and the group's MaxCount in fields, then
 * switches on ChoiceItemGroup to call one private transform. Each transform fills AllLottNumb with
 * a reference list of values. It then walks LottAnalyData and writes each draw's derived values
 * into AnalyLottNumbTrans, built from AnalyLottNumb as digits, sums, tail digits, remainders,
 * spans, labels or digit groups. Several transforms read ChoiceItemName to pick a threshold,
 * divisor or grouping, and leave the draws untouched when no name matches. The object passed in is
 * changed in place and returned.
 */
namespace LotteryFormulaAnalysis2
{
    #region using

    using zenleNo.SSC.Enums;
    using zenleNo.Classs;
    using zalvaVia;
    using lanleTor;
    using zenleNo.Enums;
    using System;
    using  System.Collections.Generic;
    using  System.Linq;

    #endregion using

    /// <summary>
    /// Holds per-call state in two fields, so each private transform depends on AnalyzeFormula
    /// having set both fields first; every call overwrites them.
    /// </summary>
    internal class LotteryFormulaAnalyzer
    {
		#region Fields

        /// <summary>
        /// The search data from the latest AnalyzeFormula call, kept as Object and cast back to
        /// CFormulaSearchData wherever it is read.
        /// </summary>
        private Object _searchData;
        /// <summary>
        /// MaxCount from the default setup of the current choice item; it sets the length of the
        /// 0..MaxCount-1 reference list in the transforms that use it. A negative value would make
        /// Enumerable.Range throw.
        /// </summary>
        private int _maxCount;
		#endregion Fields

        #region Methods

        /// <summary>
        /// Entry point that stores the input, reads MaxCount, and dispatches on the group. A group
        /// with no case leaves the data as it came, apart from the two fields being set. The
        /// returned object is the same instance that was passed in, now changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CFormulaSearchData AnalyzeFormula(
			CFormulaSearchData searchData)
		{
			_searchData = searchData;
            // This must run before the switch because about half of the transforms size
            // AllLottNumb from _maxCount.
            _maxCount = PublicExtendedFun.ToPlanFormulaDefaultSetUp(
                ((CFormulaSearchData)_searchData).ChoiceItemName).MaxCount;

			// The group value is cast to EChoiceItemList_Group, and exactly one transform runs per
			// call.
			switch ((EChoiceItemList_Group)((CFormulaSearchData)_searchData).ChoiceItemGroup)
			{
			case EChoiceItemList_Group.EGroup_四六碼:
				{
					AnalyzeFourSixCode();
				}
				break;
			case EChoiceItemList_Group.EGroup_定位膽:
                {
                    AnalyzePositionDigit();
                }
				break;
			case EChoiceItemList_Group.EGroup_定位複式:
                {
                    AnalyzePositionCompound();
                }
				break;
			case EChoiceItemList_Group.EGroup_定位雙飛:
                {
                    AnalyzePositionDoubleFly();
                }
				break;
			case EChoiceItemList_Group.EGroup_定位雙飛不定:
                {
                    AnalyzePositionDoubleFlyUnordered();
                }
				break;
			case EChoiceItemList_Group.EGroup_單遺漏_數字:
                {
                    AnalyzeSingleMissNumber();
                }
				break;
			case EChoiceItemList_Group.EGroup_單遺漏_大小:
                {
                    AnalyzeSingleMissBigSmall();
                }
				break;
			case EChoiceItemList_Group.EGroup_單遺漏_奇偶:
                {
                    AnalyzeSingleMissOddEven();
                }
				break;
			case EChoiceItemList_Group.EGroup_單遺漏_質合:
                {
                    AnalyzeSingleMissPrime();
                }
				break;
			case EChoiceItemList_Group.EGroup_雙遺漏_和尾質合:
                {
                    AnalyzeSumTailPrime();
                }
				break;
			case EChoiceItemList_Group.EGroup_雙遺漏_首尾數:
                {
                    AnalyzeHeadTailSum();
                }
				break;
			case EChoiceItemList_Group.EGroup_雙遺漏_號碼和:
                {
                    AnalyzeNumberSum();
                }
				break;
			case EChoiceItemList_Group.EGroup_雙遺漏_首號碼:
                {
                    AnalyzeFirstNumbers();
                }
				break;
			case EChoiceItemList_Group.EGroup_雙遺漏_末號碼:
                {
                    AnalyzeLastNumber();
                }
				break;
			case EChoiceItemList_Group.EGroup_雙遺漏_冷熱碼:
                {
                    AnalyzeHotColdNumbers();
                }
				break;
			case EChoiceItemList_Group.EGroup_雙遺漏_和尾數:
                {
                    AnalyzeSumTailNumbers();
                }
				break;
			case EChoiceItemList_Group.EGroup_雙遺漏_龍虎:
                {
                    AnalyzeDragonTiger();
                }
				break;
			case EChoiceItemList_Group.EGroup_雙遺漏_形態:
                {
                    AnalyzeDigitPattern();
                }
				break;
			case EChoiceItemList_Group.EGroup_雙遺漏_除3餘數:
                {
                    AnalyzeModuloThree();
                }
				break;
			case EChoiceItemList_Group.EGroup_雙遺漏_差個數:
                {
                    AnalyzeSpan();
                }
				break;
			case EChoiceItemList_Group.EGroup_雙遺漏_最大號碼:
                {
                    AnalyzeMaximumNumber();
                }
				break;
            case EChoiceItemList_Group.EGroup_雙遺漏_最小號碼:
                {
                    AnalyzeMinimumNumber();
                }
				break;
            case EChoiceItemList_Group.EGroup_雙遺漏_平均值:
                {
                    AnalyzeAverage();
                }
				break;
            case EChoiceItemList_Group.EGroup_三遺漏_首尾數遺漏:
                {
                    AnalyzeHeadTailMiss();
                }
				break;
            case EChoiceItemList_Group.EGroup_三遺漏_號碼和尾遺漏:
                {
                    AnalyzeSumTailMiss();
                }
				break;
            case EChoiceItemList_Group.EGroup_三遺漏_首尾差個數:
                {
                    AnalyzeHeadTailSpan();
                }
				break;
            case EChoiceItemList_Group.EGroup_三遺漏_首2數遺漏:
                {
                    AnalyzeFirstTwoMiss();
                }
				break;
            case EChoiceItemList_Group.EGroup_三遺漏_末2數遺漏:
                {
                    AnalyzeLastTwoMiss();
                }
				break;
            case EChoiceItemList_Group.EGroup_三遺漏_號尾2數遺漏:
                {
                    AnalyzeNumberTailTwoMiss();
                }
				break;
            }

			// Returns the same object that was stored at the start; whatever the chosen transform
			// wrote into AllLottNumb and each AnalyLottNumbTrans is visible through it.
			return (CFormulaSearchData)_searchData;
		}

        /// <summary>
        /// Uses only the first number of each draw, turned into a one-element string list such as
        /// [7,2,9] → ["7"]. The reference list is "0" through "9". An empty AnalyLottNumb makes
        /// First() throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AnalyzeFourSixCode()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();

            foreach (CLottAnalyData lottData in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                lottData.AnalyLottNumbTrans = new List<string>() { 
                    (lottData.AnalyLottNumb.First()).ToString() };
            }
        }

        /// <summary>
        /// Turns every number of the draw into its own string, so [3,0,8] becomes ["3","0","8"].
        /// The reference list is "0" through "9".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzePositionDigit()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();

            foreach (CLottAnalyData lottData in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                lottData.AnalyLottNumbTrans = 
                    lottData.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }

        /// <summary>
        /// Does the same per-number string conversion as AnalyzePositionDigit, for example [1,4] →
        /// ["1","4"], with the same "0"–"9" reference list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AnalyzePositionCompound()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();

            foreach (CLottAnalyData lottData in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                lottData.AnalyLottNumbTrans = 
                    lottData.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }

        /// <summary>
        /// Despite the group it serves, it produces the same per-number strings and "0"–"9"
        /// reference list as the positional transforms above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AnalyzeSingleMissBigSmall()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();

            foreach (CLottAnalyData lottData in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                lottData.AnalyLottNumbTrans = 
                    lottData.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }

        /// <summary>
        /// Keeps each number as a separate string, for example [5,9] → ["5","9"], with the "0"–"9"
        /// reference list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AnalyzePositionDoubleFly()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb = Enumerable.Range(0, 10).Select(a => a.ToString()).ToList();

            foreach (CLottAnalyData lottData in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                lottData.AnalyLottNumbTrans = 
                    lottData.AnalyLottNumb.Select(a => a.ToString()).ToList();
            }
        }

        /// <summary>
        /// Builds the reference list from the base number sets for the current game type group,
        /// sized by the count of analysed positions, and concatenates each entry into one string.
        /// Each draw becomes a single string in draw order, for example [5,9] → ["59"], with no
        /// sorting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AnalyzePositionDoubleFlyUnordered()
        {
            ICpApi cpApi = new CpApi();
            // The count of positions named by the choice item decides how many base number sets
            // GetBaseNumberString returns.
            Int32 positionCount = PublicExtendedFun.ToAnalyPosition(
                ((CFormulaSearchData)_searchData).ChoiceItemName).Count;
            List<String[]> baseNumbers
                = PublicExtendedFun.GetBaseNumberString(((AppCore)(App.AppCoreProject)).GameTypeGroup,
                        positionCount);

            ((CFormulaSearchData)_searchData).AllLottNumb
                = cpApi.GetLotteryNumberList(false, false,
                    baseNumbers).Select(a => String.Concat(a)).ToList();

            foreach (CLottAnalyData lottData in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                lottData.AnalyLottNumbTrans = 
                    new List<string>() { String.Concat(lottData.AnalyLottNumb) };
            }
        }

        /// <summary>
        /// Builds concatenated reference entries like AnalyzePositionDoubleFlyUnordered, but passes
        /// true as the second flag and then drops every entry whose characters are all the same.
        /// Each draw is then sorted ascending and joined, so its string has the same order as the
        /// reference entries it is compared with.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AnalyzeHotColdNumbers()
        {
            ICpApi cpApi = new CpApi();
            Int32 positionCount = PublicExtendedFun.ToAnalyPosition(
                ((CFormulaSearchData)_searchData).ChoiceItemName).Count;
            List<string[]> baseNumbers
                = PublicExtendedFun.GetBaseNumberString(((AppCore)(App.AppCoreProject)).GameTypeGroup,
                        positionCount);

            ((CFormulaSearchData)_searchData).AllLottNumb
                = cpApi.GetLotteryNumberList(false, true,
                    baseNumbers).Select(a => String.Concat(a)).ToList();

            ((CFormulaSearchData)_searchData).AllLottNumb.RemoveAll(a => a.Distinct().Count() <= 1);
                
            foreach (CLottAnalyData lottData 
                in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                // Sorts the draw's own AnalyLottNumb list in place. This changes the input data:
                // anything that reads AnalyLottNumb after this call sees it in ascending order,
                // for example [5,1,3] → [1,3,5] → "135".
                lottData.AnalyLottNumb.Sort();

                lottData.AnalyLottNumbTrans = 
                    new List<string>() { String.Concat(lottData.AnalyLottNumb) };
            }
        }

        /// <summary>
        /// Splits each draw into digit groups and joins each group into a string. The choice name
        /// selects how the groups are made, and a second name test selects the base mode passed to
        /// GetBaseNumberString. If no grouping name matches, the method returns before touching
        /// AllLottNumb or any draw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AnalyzeSumTailNumbers()
        {
            String choiceName = (((CFormulaSearchData)_searchData).ChoiceItemName).ToString();
            Int32 combineMode, baseMode;
            ICpApi cpApi;
            List<String[]> baseNumbers;

            // combineMode is only a branch selector. The values 2 and 3 are passed to
            // GenerateCombinations as a group size; 1245 and 12345 are just compared against
            // below.
            combineMode = 0;

            // The tests run in order, and the first resource string found inside the choice name
            // wins.
            if (choiceName.Contains(Resources.ResourceStrings.GetString(2850)))
            {
                combineMode = 2;
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(2866)))
            {
                combineMode = 3;
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(2884)))
            {
                combineMode = 1245;
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(2904)))
            {
                combineMode = 12345;
            }

            if (combineMode <= 0)
            {
                return;
            }

            // If neither name matches, baseMode stays 0 and 0 is passed to GetBaseNumberString.
            baseMode = 0;

            if (choiceName.Contains(Resources.ResourceStrings.GetString(2716)))
            {
                baseMode = 2;
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(2732)))
            {
                baseMode = 3;
            }

            cpApi = new CpApi();
            baseNumbers
                = PublicExtendedFun.GetBaseNumberString(((AppCore)(App.AppCoreProject)).GameTypeGroup,
                        baseMode);

            ((CFormulaSearchData)_searchData).AllLottNumb
                = cpApi.GetLotteryNumberList(false, false,
                    baseNumbers).Select(a => String.Concat(a)).ToList();

            // For group sizes 2 and 3, each int[] returned by GenerateCombinations is joined
            // without separators, so {3,7} → "37", keeping the element order it returns.
            if (combineMode == 2 || combineMode == 3)
            {
                foreach (CLottAnalyData lottData 
                    in ((CFormulaSearchData)_searchData).LottAnalyData)
                {
                    List<int[]> numberGroups
                        = IssueGeneration.PlanRenderHelpers.GenerateCombinations(lottData.AnalyLottNumb, combineMode);

                    lottData.AnalyLottNumbTrans = numberGroups.Select(
                        group => String.Concat(group)).ToList();
                }
            }
            else if (combineMode == 1245)
            {
                foreach (CLottAnalyData lottData 
                    in ((CFormulaSearchData)_searchData).LottAnalyData)
                {
                    List<int[]> numberGroups = new List<int[]>();

                    // Takes the first two numbers and the last two: [1,2,3,4,5] → "12","45". With
                    // fewer than two numbers, Take returns what exists and Skip with a negative
                    // count returns the whole list.
                    numberGroups.Add(lottData.AnalyLottNumb.Take(2).ToArray());

                    numberGroups.Add(lottData.AnalyLottNumb.Skip(
                        lottData.AnalyLottNumb.Count - 2).ToArray());

                    lottData.AnalyLottNumbTrans = numberGroups.Select(
                        group => String.Concat(group)).ToList();
                }
            }
            else if (combineMode == 12345)
            {
                foreach (CLottAnalyData lottData 
                    in ((CFormulaSearchData)_searchData).LottAnalyData)
                {
                    List<int[]> numberGroups = new List<int[]>();

                    // Builds three overlapping triples: first three, indices 1–3, and last three.
                    // [1,2,3,4,5] gives "123","234","345". GetRange(1,3) needs at least four
                    // numbers or it throws.
                    numberGroups.Add(lottData.AnalyLottNumb.Take(3).ToArray());

                    numberGroups.Add(lottData.AnalyLottNumb.GetRange(1, 3).ToArray());

                    numberGroups.Add(lottData.AnalyLottNumb.Skip(
                        lottData.AnalyLottNumb.Count - 3).ToArray());

                    lottData.AnalyLottNumbTrans = numberGroups.Select(
                        group => String.Concat(group)).ToList();
                }
            }
        }

        /// <summary>
        /// Uses the same grouping choices as AnalyzeSumTailNumbers. It differs in three ways: it
        /// passes true as the second flag, it removes reference entries whose characters are all
        /// identical, and it sorts every group ascending before joining it. The draw groups
        /// therefore match the order-independent reference entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeFirstNumbers()
        {
            String choiceName
                    = (((CFormulaSearchData)_searchData).ChoiceItemName).ToString();
            Int32 combineMode, baseMode;
            ICpApi cpApi;
            List<String[]> baseNumbers;

            combineMode = 0;

            if (choiceName.Contains(Resources.ResourceStrings.GetString(2850)))
            {
                combineMode = 2;
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(2866)))
            {
                combineMode = 3;
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(2884)))
            {
                combineMode = 1245;
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(2904)))
            {
                combineMode = 12345;
            }

            if (combineMode <= 0)
            {
                return;
            }

            baseMode = 0;

            if (choiceName.Contains(Resources.ResourceStrings.GetString(2716)))
            {
                baseMode = 2;
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(2732)))
            {
                baseMode = 3;
            }

            cpApi = new CpApi();
            baseNumbers
                = PublicExtendedFun.GetBaseNumberString(((AppCore)(App.AppCoreProject)).GameTypeGroup,
                        baseMode);
            ((CFormulaSearchData)_searchData).AllLottNumb 
                = cpApi.GetLotteryNumberList(false, true, 
                    baseNumbers).Select(a => String.Concat(a)).ToList();

            ((CFormulaSearchData)_searchData).AllLottNumb.RemoveAll(a => a.Distinct().Count() <= 1);

            if (combineMode == 2 || combineMode == 3)
            {
                foreach (CLottAnalyData lottData 
                    in ((CFormulaSearchData)_searchData).LottAnalyData)
                {
                    List<int[]> numberGroups
                        = IssueGeneration.PlanRenderHelpers.GenerateCombinations(lottData.AnalyLottNumb, combineMode);

                    // Each group is sorted before it is joined, so {7,3} and {3,7} both become
                    // "37".
                    lottData.AnalyLottNumbTrans = numberGroups.Select(
                        group => String.Concat(group.OrderBy(n => n))).ToList();
                }
            }
            else if (combineMode == 1245)
            {
                foreach (CLottAnalyData lottData 
                    in ((CFormulaSearchData)_searchData).LottAnalyData)
                {
                    List<int[]> numberGroups = new List<int[]>();

                    // First two and last two numbers, each pair sorted: [9,1,4,6,2] → "19","26".
                    numberGroups.Add(lottData.AnalyLottNumb.Take(2).ToArray());
                    numberGroups.Add(lottData.AnalyLottNumb.Skip(
                        lottData.AnalyLottNumb.Count - 2).ToArray());

                    lottData.AnalyLottNumbTrans = numberGroups.Select(
                        group => String.Concat(group.OrderBy(n => n))).ToList();
                }
            }
            else if (combineMode == 12345)
            {
                foreach (CLottAnalyData lottData 
                    in ((CFormulaSearchData)_searchData).LottAnalyData)
                {
                    List<int[]> numberGroups = new List<int[]>();

                    // The three overlapping triples are each sorted: [9,1,4,6,2] →
                    // "149","146","246".
                    numberGroups.Add(lottData.AnalyLottNumb.Take(3).ToArray());

                    numberGroups.Add(lottData.AnalyLottNumb.GetRange(1, 3).ToArray());

                    numberGroups.Add(lottData.AnalyLottNumb.Skip(
                        lottData.AnalyLottNumb.Count - 3).ToArray());

                    lottData.AnalyLottNumbTrans = numberGroups.Select(
                        group => String.Concat(group.OrderBy(n => n))).ToList();
                }
            }
        }

        /// <summary>
        /// Labels each draw by its first number only: below 5 gives "小", otherwise "大", for example
        /// [3,8] → ["小"]. The reference list has 100 entries alternating "大" at even indices and
        /// "小" at odd ones. An empty draw makes First() throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeMinimumNumber()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb = Enumerable.Range(0, 100)
                .Select(a => a % 2 != 0 ? "小" : "大").ToList();

            String analyType = string.Empty;

            foreach (CLottAnalyData lottData in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                if (lottData.AnalyLottNumb.First() < 5)
                {
                    analyType = "小";
                }
                else
                {
                    analyType = "大";
                }

                lottData.AnalyLottNumbTrans 
                    = new List<string>() { analyType };
            }
        }

        /// <summary>
        /// Labels each draw "大" when its sum reaches the threshold picked from the choice name,
        /// otherwise "小". The reference list is the same 100 alternating entries as in
        /// AnalyzeMinimumNumber.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeNumberSum()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, 100).Select(a => a % 2 != 0 ? "小" : "大").ToList();

            String choiceName = (((CFormulaSearchData)_searchData).ChoiceItemName).ToString();
            String analyType = string.Empty;
            Int32 threshold = -1;

            // Threshold candidates are 10, 14, 19 or 23, and the first resource string found in
            // the name wins.
            if (choiceName.Contains(Resources.ResourceStrings.GetString(2766)))
            {
                threshold = 10;
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(2780)))
            {
                threshold = 14;
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(2796)))
            {
                threshold = 19;
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(2810)))
            {
                threshold = 23;
            }

            // With no matching name the method returns after AllLottNumb has already been
            // replaced, but before any AnalyLottNumbTrans is written.
            if (threshold <= -1)
            {
                return;
            }

            foreach (CLottAnalyData lottData 
                in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                // The comparison is inclusive: with threshold 10, a sum of 10 gives "大" and a sum
                // of 9 gives "小".
                if (lottData.AnalyLottNumb.Sum() >= threshold)
                {
                    analyType = "大";
                }
                else
                {
                    analyType = "小";
                }

                lottData.AnalyLottNumbTrans 
                    = new List<string>() { analyType };
            }
        }

        /// <summary>
        /// Labels each draw by the tail digit of its sum: 5–9 gives "大", 0–4 gives "小". For
        /// example, sum 27 → "7" → "大", and sum 14 → "4" → "小".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AnalyzeSingleMissNumber()
        {
            String analyType = string.Empty;

            ((CFormulaSearchData)_searchData).AllLottNumb = Enumerable.Range(0, 100)
                .Select(a => a % 2 != 0 ? "小" : "大").ToList();

            foreach (CLottAnalyData lottData in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                Int32 numberSum = lottData.AnalyLottNumb.Sum();
                // Takes the last character of the decimal text, so it is the ones digit even for a
                // negative sum, such as -13 → "3".
                analyType = numberSum.ToString().Last().ToString();

                if (int.Parse(analyType) >= 5)
                {
                    analyType = "大";
                }
                else
                {
                    analyType = "小";
                }

                lottData.AnalyLottNumbTrans = new List<string>() { analyType };
            }
        }

        /// <summary>
        /// Labels each draw by the parity of its first number: even gives "雙", odd gives "單", for
        /// example [7,2] → ["單"]. The reference list alternates "雙" at even indices and "單" at odd
        /// ones over 100 entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AnalyzeSingleMissOddEven()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, 100).Select(a => a % 2 != 0 ? "單" : "雙").ToList();

            String analyType = string.Empty;

            foreach (CLottAnalyData lottData in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                if ((lottData.AnalyLottNumb.First()) % 2 == 0)
                {
                    analyType = "雙";
                }
                else
                {
                    analyType = "單";
                }

                lottData.AnalyLottNumbTrans 
                    = new List<string>() { analyType };
            }
        }

        /// <summary>
        /// Labels each draw by the parity of its sum of all numbers: [3,5,4] → 12 → "雙". It uses
        /// the same 100-entry alternating reference list as AnalyzeSingleMissOddEven.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AnalyzeHeadTailMiss()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, 100).Select(a => a % 2 != 0 ? "單" : "雙").ToList();

            String analyType = string.Empty;

            foreach (CLottAnalyData lottData 
                in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                if (lottData.AnalyLottNumb.Sum() % 2 == 0)
                {
                    analyType = "雙";
                }
                else
                {
                    analyType = "單";
                }

                lottData.AnalyLottNumbTrans 
                    = new List<string>() { analyType };
            }
        }

        /// <summary>
        /// Labels each draw by whether its first number's text occurs inside resource string 1794.
        /// A match gives resource string 1178, otherwise 1172. The reference list alternates 1178
        /// at even indices and 1172 at odd ones.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AnalyzeSingleMissPrime()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, 100).Select(a => a % 2 != 0 
                    ? Resources.ResourceStrings.GetString(1172) 
                    : Resources.ResourceStrings.GetString(1178)).ToList();

            String analyType = string.Empty;

            foreach (CLottAnalyData lottData 
                in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                // The test is a substring search on text, so a two-digit first number such as 12
                // matches only if "12" appears as consecutive characters in that string.
                if (Resources.ResourceStrings.GetString(1794).Contains(lottData.AnalyLottNumb.First().ToString()))
                {
                    analyType = Resources.ResourceStrings.GetString(1178);
                }
                else
                {
                    analyType = Resources.ResourceStrings.GetString(1172);
                }

                lottData.AnalyLottNumbTrans 
                    = new List<string>() { analyType };
            }
        }

        /// <summary>
        /// Same labelling as AnalyzeSingleMissPrime, but applied to the ones digit of the draw's
        /// sum. For example, sum 23 → "3" is looked up in resource string 1794.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AnalyzeSumTailPrime()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, 100).Select(a => a % 2 != 0 
                    ? Resources.ResourceStrings.GetString(1172) 
                    : Resources.ResourceStrings.GetString(1178)).ToList();

            String analyType = string.Empty;

            foreach (CLottAnalyData lottData 
                in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                Int32 numberSum = lottData.AnalyLottNumb.Sum();
                analyType = numberSum.ToString().Last().ToString();

                if (Resources.ResourceStrings.GetString(1794).Contains(analyType))
                {
                    analyType = Resources.ResourceStrings.GetString(1178);
                }
                else
                {
                    analyType = Resources.ResourceStrings.GetString(1172);
                }

                lottData.AnalyLottNumbTrans 
                    = new List<string>() { analyType };
            }
        }

        /// <summary>
        /// Reduces each draw to the ones digit of its sum, for example [4,9,8] → 21 → "1". The
        /// reference list is "0" through _maxCount-1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeLastNumber()
        {
            String analyType = string.Empty;
            Int32 numberSum;

            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            foreach (CLottAnalyData lottData 
                in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                numberSum
                    = lottData.AnalyLottNumb.Sum();
                analyType 
                    = numberSum.ToString().Last().ToString();

                lottData.AnalyLottNumbTrans 
                    = new List<string>() { analyType };
            }
        }

        /// <summary>
        /// Reduces each draw to its full sum, left-padded to two characters, for example [3,4] →
        /// "07" and [9,8] → "17". Reference entries use the same padding so equal values compare as
        /// equal strings. PadLeft never shortens, so a sum of 105 stays "105".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeHeadTailSum()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, _maxCount).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (CLottAnalyData lottData 
                in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                lottData.AnalyLottNumbTrans 
                    = new List<string>() { lottData.AnalyLottNumb.Sum().ToString()
                    .PadLeft(2, '0') };
            }
        }

        /// <summary>
        /// Compares the first two numbers: greater gives "1", smaller gives "-1", equal gives "0".
        /// The reference list alternates "1" and "-1" over 100 entries and holds no "0". Draws with
        /// fewer than two numbers throw on the index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeDragonTiger()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb = Enumerable.Range(0, 100)
                .Select(a => a % 2 != 0 ? "-1" : "1").ToList();

            foreach (CLottAnalyData lottData 
                in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                if (lottData.AnalyLottNumb[0] > lottData.AnalyLottNumb[1])
                {
                    lottData.AnalyLottNumbTrans 
                        = new List<string>() { "1" };
                }
                else if (lottData.AnalyLottNumb[0] 
                    < lottData.AnalyLottNumb[1])
                {
                    lottData.AnalyLottNumbTrans 
                        = new List<string>() { "-1" };
                }
                else
                {
                    lottData.AnalyLottNumbTrans 
                        = new List<string>() { "0" };
                }
            }
        }

        /// <summary>
        /// Turns each draw into a concatenated per-number label string, using the label scheme
        /// chosen from the choice name. The reference list comes from GetValueGroup, given one copy
        /// of a resource string per analysed position. If none of the three names matches, neither
        /// AllLottNumb nor any draw is changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeDigitPattern()
        {
            String analyType, choiceName;
            ICpApi cpApi;

            analyType = string.Empty;
            choiceName
                = (((CFormulaSearchData)_searchData).ChoiceItemName).ToString();

            cpApi = new CpApi();

            if (choiceName.Contains(Resources.ResourceStrings.GetString(2572)))
            {
                String valueName = Resources.ResourceStrings.GetString(2684);
                List<string> valueList = Enumerable.Range(0, 
                    PublicExtendedFun.ToAnalyPosition(((CFormulaSearchData)_searchData).ChoiceItemName).Count)
                    .Select(a => valueName).ToList();

                ((CFormulaSearchData)_searchData).AllLottNumb = cpApi.GetValueGroup(valueList);

                foreach (CLottAnalyData lottData 
                    in ((CFormulaSearchData)_searchData).LottAnalyData)
                {
                    // Each number maps to "小" when below 5 and to "大" otherwise, in draw order:
                    // [2,7,5] → "小大大".
                    analyType = String.Concat(lottData.AnalyLottNumb.Select(a => a < 5 ? "小" : "大"));

                    lottData.AnalyLottNumbTrans 
                        = new List<string>() { analyType };
                }
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(2588)))
            {
                String valueName = Resources.ResourceStrings.GetString(1936);
                List<string> valueList = Enumerable.Range(0, 
                    PublicExtendedFun.ToAnalyPosition(((CFormulaSearchData)_searchData).ChoiceItemName).Count)
                    .Select(a => valueName).ToList();

                ((CFormulaSearchData)_searchData).AllLottNumb = cpApi.GetValueGroup(valueList);

                foreach (CLottAnalyData lottData 
                    in ((CFormulaSearchData)_searchData).LottAnalyData)
                {
                    // Each number maps to "單" when odd and to "雙" when even: [2,7,5] → "雙單單".
                    analyType = String.Concat(lottData.AnalyLottNumb.Select(a => a % 2 != 0 ? "單" : "雙"));

                    lottData.AnalyLottNumbTrans 
                        = new List<string>() { analyType };
                }
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(1944)))
            {
                String valueName = Resources.ResourceStrings.GetString(1956);
                List<string> valueList = Enumerable.Range(0, 
                    PublicExtendedFun.ToAnalyPosition(((CFormulaSearchData)_searchData).ChoiceItemName).Count)
                    .Select(a => valueName).ToList();

                ((CFormulaSearchData)_searchData).AllLottNumb = cpApi.GetValueGroup(valueList);

                foreach (CLottAnalyData lottData 
                    in ((CFormulaSearchData)_searchData).LottAnalyData)
                {
                    // Each number maps to resource string 1178 when its text occurs in resource
                    // string 1794, otherwise to 1172, and the labels are concatenated in draw
                    // order.
                    analyType = String.Concat(lottData.AnalyLottNumb.Select(a =>
                        !Resources.ResourceStrings.GetString(1794).Contains(a.ToString())
                            ? Resources.ResourceStrings.GetString(1172)
                            : Resources.ResourceStrings.GetString(1178)));

                    lottData.AnalyLottNumbTrans 
                        = new List<string>() { analyType };
                }
            }
        }

        /// <summary>
        /// Reduces each draw to its span, the largest number minus the smallest: [3,8,1] → "7". The
        /// reference list is "0" through _maxCount-1, and an empty draw makes Max() throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AnalyzeSpan()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            Int32 span = -1;
            foreach (CLottAnalyData lottData 
                in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                span 
                    = lottData.AnalyLottNumb.Max() 
                        - lottData.AnalyLottNumb.Min();

                lottData.AnalyLottNumbTrans 
                    = new List<string>() { span.ToString() };
            }
        }

        /// <summary>
        /// Reduces each draw to its first number mod 3: [8,4] → "2". The reference list is "0"
        /// through _maxCount-1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeModuloThree()
        {
            Int32 divisor;
            String analyType;

            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            divisor = 3;
            analyType = string.Empty;

            foreach (CLottAnalyData lottData 
                in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                analyType = (lottData.AnalyLottNumb.First() 
                    % divisor).ToString();

                lottData.AnalyLottNumbTrans 
                    = new List<string>() { analyType };
            }
        }

        /// <summary>
        /// Reduces each draw to its first number mod a divisor taken from the choice name: "4中"
        /// gives 4, so 7 → "3", and "5中" gives 5. Other numbers in the draw are ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeMaximumNumber()
        {
            Int32 divisor;
            String analyType, choiceName;

            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            choiceName = (((CFormulaSearchData)_searchData).ChoiceItemName)
                .ToString();
            // When neither text is found the divisor stays int.MaxValue, so any first number
            // smaller than that in magnitude is returned unchanged, for example 7 → "7".
            divisor = int.MaxValue;

            if (choiceName.Contains("4中"))
            {
                divisor = 4;
            }
            else if (choiceName.Contains("5中"))
            {
                divisor = 5;
            }

            analyType = string.Empty;

            foreach (CLottAnalyData lottData 
                in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                analyType = (lottData.AnalyLottNumb.First() 
                    % divisor).ToString();

                lottData.AnalyLottNumbTrans 
                    = new List<string>() { analyType };
            }
        }

        /// <summary>
        /// Reduces each draw to the ones digit of its sum, taken mod a divisor chosen from the
        /// choice name. Resource string 2824 gives 3, "4中" gives 4, "5中" gives 5, checked in that
        /// order. For example, sum 27 → 7 → 7 % 3 = "1".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeSumTailMiss()
        {
            Int32 divisor;
            String choiceName, analyType;

            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            choiceName 
                = (((CFormulaSearchData)_searchData).ChoiceItemName).ToString();
            // With no matching name the divisor stays int.MaxValue, so the result is the ones
            // digit itself.
            divisor = int.MaxValue;

            if (choiceName.Contains(Resources.ResourceStrings.GetString(2824)))
            {
                divisor = 3;
            }
            else if (choiceName.Contains("4中"))
            {
                divisor = 4;
            }
            else if (choiceName.Contains("5中"))
            {
                divisor = 5;
            }

            analyType = string.Empty;

            foreach (CLottAnalyData lottData 
                in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                Int32 numberSum = lottData.AnalyLottNumb.Sum();
                String tailDigit = numberSum.ToString().Last()
                    .ToString();
                analyType = (int.Parse(tailDigit) % divisor).ToString();
                lottData.AnalyLottNumbTrans 
                    = new List<string>() { analyType };
            }
        }

        /// <summary>
        /// Reduces each draw to its mean rounded to a whole number, for example [1,2,4] → 2.33 →
        /// "2". The reference list is "0" through _maxCount-1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeAverage()
        {
            Double average;
            Int32 roundedAverage;

            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            foreach (CLottAnalyData lottData 
                in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                // Adding 0D makes the divisor a double, so the division is not integer division:
                // [2,3] gives 2.5, not 2.
                average 
                    = lottData.AnalyLottNumb.Sum() 
                        / (lottData.AnalyLottNumb.Count() + (0D));

                // AwayFromZero sends exact halves upward for positive means: 2.5 → 3, where the
                // default to-even rounding would give 2.
                roundedAverage 
                    = (Int32)Math.Round(average, 0
                        , MidpointRounding.AwayFromZero);
                lottData.AnalyLottNumbTrans 
                    = new List<string>() { roundedAverage.ToString() };
            }
        }

        /// <summary>
        /// Reduces each draw to one extreme value chosen by the choice name: "前2小" gives the
        /// largest number, resource string 2942 gives the smallest. For example, [4,9] → "9" or
        /// "4". With neither name, only AllLottNumb is replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeFirstTwoMiss()
        {
            String choiceName;

            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            choiceName 
                = (((CFormulaSearchData)_searchData).ChoiceItemName).ToString();

            if (choiceName.Contains("前2小"))
            {
                foreach (CLottAnalyData lottData 
                    in ((CFormulaSearchData)_searchData).LottAnalyData)
                {
                    lottData.AnalyLottNumbTrans 
                        = new List<string>() { (lottData.AnalyLottNumb.Max()).ToString()};
                }
            }
            else if (choiceName.Contains(Resources.ResourceStrings.GetString(2942)))
            {
                foreach (CLottAnalyData lottData 
                    in ((CFormulaSearchData)_searchData).LottAnalyData)
                {
                    lottData.AnalyLottNumbTrans 
                        = new List<string>() { (lottData.AnalyLottNumb.Min()).ToString() };
                }
            }
        }

        /// <summary>
        /// Reduces each draw to the ones digit of a position-weighted sum. The weight direction
        /// depends on whether the choice name contains "後2大小". Any other name takes the else
        /// branch, so this method always writes every draw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeLastTwoMiss()
        {
            ((CFormulaSearchData)_searchData).AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            String choiceName = (((CFormulaSearchData)_searchData).ChoiceItemName).ToString();
            Int32 weightedSum;
            String analyType = string.Empty;

            if (choiceName.Contains("後2大小"))
            {
                foreach (CLottAnalyData lottData in ((CFormulaSearchData)_searchData).LottAnalyData)
                {
                    weightedSum = 0;
                    for (Int32 index = 0; index < lottData.AnalyLottNumb.Count; index++)
                    {
                        // Weights rise with position, 1 for the first number up to n for the last:
                        // [3,5,2] → 3·1 + 5·2 + 2·3 = 19 → "9".
                        weightedSum += lottData.AnalyLottNumb[index] * (index + 1);
                    }
                    analyType = weightedSum.ToString().Last().ToString();
                    lottData.AnalyLottNumbTrans = new List<string>() { analyType };
                }
            }
            else
            {
                foreach (CLottAnalyData lottData in ((CFormulaSearchData)_searchData).LottAnalyData)
                {
                    weightedSum = 0;
                    Int32 numberCount = lottData.AnalyLottNumb.Count;
                    for (Int32 index = 0; index < numberCount; index++)
                    {
                        // Weights fall with position, n for the first number down to 1 for the
                        // last: [3,5,2] → 3·3 + 5·2 + 2·1 = 21 → "1".
                        weightedSum += lottData.AnalyLottNumb[index] * (numberCount + 1 - (index + 1));
                    }
                    analyType = weightedSum.ToString().Last().ToString();
                    lottData.AnalyLottNumbTrans = new List<string>() { analyType };
                }
            }
        }

        /// <summary>
        /// Adds the first pair and the second pair, so the middle number counts twice, and keeps
        /// the ones digit. For example, [3,5,2] → 8 + 7 = 15 → "5". Only the first three numbers
        /// are read; fewer than three throws on the index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeHeadTailSpan()
        {
            Int32 headSum, tailSum, totalSum;
            String analyType = string.Empty;

            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            foreach (CLottAnalyData lottData in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                headSum = lottData.AnalyLottNumb[0] 
                    + lottData.AnalyLottNumb[1];
                tailSum = lottData.AnalyLottNumb[1] 
                    + lottData.AnalyLottNumb[2];
                totalSum = headSum + tailSum;
                analyType = totalSum
                    .ToString().Last().ToString();
                lottData.AnalyLottNumbTrans 
                    = new List<string>() { analyType };
            }
        }

        /// <summary>
        /// Measures the downward distance from each number to the next, wrapping past zero by
        /// adding 10. It then writes the absolute difference of the two distances. For example,
        /// [3,5,2]: 3 &lt; 5 gives 13 − 5 = 8, and 5 ≥ 2 gives 3, so the result is |8 − 3| = "5".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalyzeNumberTailTwoMiss()
        {
            Int32 firstDistance, secondDistance;
            String analyType = string.Empty;

            ((CFormulaSearchData)_searchData).AllLottNumb 
                = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

            foreach (CLottAnalyData lottData in ((CFormulaSearchData)_searchData).LottAnalyData)
            {
                // For single digits this equals (a − b) mod 10, so equal digits give 0 and the
                // result stays within 0–9.
                if (lottData.AnalyLottNumb[0] < lottData.AnalyLottNumb[1])
                {
                    firstDistance = (lottData.AnalyLottNumb[0] + 10) - lottData.AnalyLottNumb[1];
                }
                else
                {
                    firstDistance = lottData.AnalyLottNumb[0] - lottData.AnalyLottNumb[1];
                }

                if (lottData.AnalyLottNumb[1] < lottData.AnalyLottNumb[2])
                {
                    secondDistance = (lottData.AnalyLottNumb[1] + 10) - lottData.AnalyLottNumb[2];
                }
                else
                {
                    secondDistance = lottData.AnalyLottNumb[1] - lottData.AnalyLottNumb[2];
                }

                // The two distances each lie in 0–9, so the absolute difference also lies in 0–9,
                // for example |0 − 9| = "9". The method needs at least three numbers.
                analyType = Math.Abs(firstDistance - secondDistance).ToString();
                lottData.AnalyLottNumbTrans = new List<string>() { analyType };
            }
        }
        #endregion Methods
    }
}
