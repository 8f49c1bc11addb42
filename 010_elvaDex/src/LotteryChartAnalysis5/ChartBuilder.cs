/*
 * Builds bar-chart data that counts how recent draws fall into buckets. BuildAnalysis reads the
 * selected position, counts and sort mode from zalvaVia.App.IndexSumProject, slices the draws from
 * the shared LotteryData list and projects them onto the selected positions. It then picks one
 * Build* helper by the choice item's group. Each helper tallies the draws into counters and emits
 * one SChartResultData per bucket, with the bucket label as XLabel and the count as YValue and
 * YLabel. The helpers keep no state between calls; they read only their argument and the
 * IndexSumProject settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace LotteryChartAnalysis5
{
    /// <summary>
    /// Has no fields. Every input comes from the app-wide IndexSumProject and AppCoreProject
    /// objects, so results change whenever those settings change.
    /// </summary>
    internal class ChartBuilder
    {
    [MethodImpl(MethodImplOptions.NoInlining)]
 internal zalvaVia.ClassTypes.SChartAnalyResult BuildAnalysis()
        {
            zenleNo.Structs.ListViewChoiceItem choiceItem = zalvaVia.App.IndexSumProject.AnalyPositionItem;
            List<int> positions = zenleNo.PK10.PublicExtendedFun.ToAnalyPosition(choiceItem.Name);
            // The cast assumes AppCoreProject is a zalvaVia.AppCore; any other type throws
            // InvalidCastException here.
            List<zenleNo.Classs.CLottDataItem> allData = ((zalvaVia.AppCore)zalvaVia.App.AppCoreProject).LotteryData;
            // Skips the newest DelayDataCount draws and starts SumDataCount draws before them. For
            // example, with 500 draws, SumDataCount 100 and DelayDataCount 20, startIndex is 380,
            // so GetRange takes draws 380 to 479 and leaves out the last 20.
            int startIndex = allData.Count - (zalvaVia.App.IndexSumProject.SumDataCount + zalvaVia.App.IndexSumProject.DelayDataCount);
            // Every Build* helper reads LottNumb from the items this projection returns, not from
            // the raw draws.
            List<zenleNo.Classs.CLottDataItem> lotteryItems = LotteryUtilities.LotteryExtensions.ProjectNumbersAndTrimIssue(allData.GetRange(startIndex, zalvaVia.App.IndexSumProject.SumDataCount), positions, 7);
            // First and Last throw InvalidOperationException on an empty list, so SumDataCount
            // must be at least 1.
            string startIssue = lotteryItems.First().LottIssue;
            string lastIssue = lotteryItems.Last().LottIssue;
            List<zalvaVia.ClassTypes.SChartResultData> resultData = new List<zalvaVia.ClassTypes.SChartResultData>();

            choiceItem = zalvaVia.App.IndexSumProject.AnalyPositionItem;
            zenleNo.Structs.ListViewChoiceItemGroup groupItem = choiceItem.GroupItem;
            // GroupName is cast straight to the enum, so its numeric value must match an
            // EChoiceItemList_Group member.
            zenleNo.PK10.Enums.EChoiceItemList_Group group = (zenleNo.PK10.Enums.EChoiceItemList_Group)groupItem.GroupName;

            // A group with no case here leaves resultData as the empty list created above, and the
            // chart gets no points.
            switch (group)
            {
                case zenleNo.PK10.Enums.EChoiceItemList_Group.SPosition:
                    resultData = BuildFirstNumberAnalysis(lotteryItems);
                    break;

                case zenleNo.PK10.Enums.EChoiceItemList_Group.SBigSmall:
                    resultData = BuildBigSmallAnalysis(lotteryItems);
                    break;

                case zenleNo.PK10.Enums.EChoiceItemList_Group.SSingleDouble:
                    resultData = BuildOddEvenAnalysis(lotteryItems);
                    break;

                case zenleNo.PK10.Enums.EChoiceItemList_Group.SPrimeComposite:
                    resultData = BuildPrimeAnalysis(lotteryItems);
                    break;

                case zenleNo.PK10.Enums.EChoiceItemList_Group.SDragonTiger:
                    resultData = BuildFirstSecondCompareAnalysis(lotteryItems);
                    break;

                case zenleNo.PK10.Enums.EChoiceItemList_Group.SSum:
                    resultData = BuildSumAnalysis(lotteryItems);
                    break;

                case zenleNo.PK10.Enums.EChoiceItemList_Group.SGrouping:
                    resultData = BuildPatternAnalysis(lotteryItems);
                    break;

                case zenleNo.PK10.Enums.EChoiceItemList_Group.SRemainderThree:
                    resultData = BuildModThreeAnalysis(lotteryItems);
                    break;

                case zenleNo.PK10.Enums.EChoiceItemList_Group.SRemainder:
                    resultData = BuildModuloAnalysis(lotteryItems);
                    break;

                case zenleNo.PK10.Enums.EChoiceItemList_Group.SSumValue:
                    resultData = BuildSumValueAnalysis(lotteryItems);
                    break;

                case zenleNo.PK10.Enums.EChoiceItemList_Group.SSumTail:
                    resultData = BuildSumTailAnalysis(lotteryItems);
                    break;
            }

            zenleNo.Enums.EDataSost dataSort = zalvaVia.App.IndexSumProject.DataSort;
            // With LoseSort, buckets are ordered by ascending count. OrderBy is stable, so tied
            // counts keep their bucket order. Any other sort mode keeps the helper's bucket order.
            if (dataSort == zenleNo.Enums.EDataSost.LoseSort)
            {
                resultData = resultData.OrderBy(data => data.YValue).ToList();
            }

            zalvaVia.ClassTypes.SChartAnalyResult result = new zalvaVia.ClassTypes.SChartAnalyResult();
            choiceItem = zalvaVia.App.IndexSumProject.AnalyPositionItem;
            result.Title = (string)zenleNo.PK10.PublicExtendedFun.ToDescription(choiceItem.Name);
            result.StartIssue = startIssue;
            result.LastIssue = lastIssue;
            result.ResultData = resultData;
            // A null Error marks a successful build.
            result.Error = null;
            return result;
        }

 /// <summary>
 /// Picks one of four sub-modes by testing the position name against resource strings, in order.
 /// The first match wins, and a name that matches none returns an empty list.
 /// </summary>
 private List<zalvaVia.ClassTypes.SChartResultData> BuildSumAnalysis(List<zenleNo.Classs.CLottDataItem> lotteryItems) { 
 List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>(); string name = zalvaVia.App.IndexSumProject.AnalyPositionItem.Name.ToString(); 

        // The two zero counters serve the two-bucket sub-modes. The first sub-mode replaces them
        // with a longer list.
        List<int> lsArr = Enumerable.Range(0, 2).Select(index => 0).ToList(); if (name.Contains(Patterns.TextResources.e9BdBjhMTt(870))) {
            var entity = zenleNo.PK10.PublicExtendedFun.ToPlanFormulaDefaultSetUp(zalvaVia.App.IndexSumProject.AnalyPositionItem.Name); int maxCount = entity.MaxCount;
            // Gives every possible sum its own counter from 0 to MaxCount. Each sum must stay
            // within MaxCount, or the index below throws ArgumentOutOfRangeException.
            lsArr = Enumerable.Range(0, maxCount + 1).Select(index => 0).ToList();

            // Uses the sum as its own bucket index. For example, sums 3, 3 and 5 leave lsArr[3] =
            // 2 and lsArr[5] = 1, and every other bucket stays 0.
            for (int i = 0; i < lotteryItems.Count; i++)
            { int num = lotteryItems[i].LottNumb.Sum(); List<int> companyRowIndex = lsArr; int index = num; int num2 = companyRowIndex[index]; companyRowIndex[index] = num2 + 1; }

            // XLabel is the sum value itself, and zero-count sums still produce a point.
            for (int i = 0; i < lsArr.Count; i++) { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = i.ToString(), YValue = lsArr[i], YLabel = lsArr[i].ToString() }); }
        }
        else if (name.Contains(Patterns.TextResources.e9BdBjhMTt(886)))
        {
            foreach (zenleNo.Classs.CLottDataItem lott in lotteryItems)
            {
                // Splits at 12: a sum of 11 goes to bucket 0 and a sum of 12 to bucket 1.
                int num = lott.LottNumb.Sum() < 12 ? 0 : 1;
                List<int> companyRowIndex = lsArr;
                int index = num; int num2 = companyRowIndex[index]; companyRowIndex[index] = num2 + 1;
            }
            // Resource strings 226 and 232 are the same labels BuildBigSmallAnalysis and
            // BuildPatternAnalysis use for the upper and lower halves.
            for (int i = 0; i < lsArr.Count; i++) { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = i > 0 ? Patterns.TextResources.e9BdBjhMTt(226) : Patterns.TextResources.e9BdBjhMTt(232), YValue = lsArr[i], YLabel = lsArr[i].ToString() }); }
        }
        else if (name.Contains(Patterns.TextResources.e9BdBjhMTt(902)))
        {
            foreach (zenleNo.Classs.CLottDataItem lott in lotteryItems)
            {
                // Even sums go to bucket 0 and odd sums to bucket 1. For example, sum 14 goes to 0
                // and sum 15 to 1.
                int num = lott.LottNumb.Sum() % 2 == 0 ? 0 : 1;
                List<int> companyRowIndex = lsArr;
                int index = num; int num2 = companyRowIndex[index]; companyRowIndex[index] = num2 + 1;
            }
            for (int i = 0; i < lsArr.Count; i++) { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = i > 0 ? Patterns.TextResources.e9BdBjhMTt(238) : Patterns.TextResources.e9BdBjhMTt(244), YValue = lsArr[i], YLabel = lsArr[i].ToString() }); }
        }
        else if (name.Contains(Patterns.TextResources.e9BdBjhMTt(924)))

         { lanleTor.ICpApi cpApi = new lanleTor.CpApi(); foreach (zenleNo.Classs.CLottDataItem lott in lotteryItems)
            {
                // Bucket 1 counts the sums for which cpApi.IsPrimeNumber returns true; all others
                // go to bucket 0.
                int num = cpApi.IsPrimeNumber(lott.LottNumb.Sum()) ? 1 : 0;
                List<int> companyRowIndex = lsArr;
                int index = num; int num2 = companyRowIndex[index]; companyRowIndex[index] = num2 + 1;
            }
            // Labels 250 and 256 are shared with BuildPrimeAnalysis and the third sub-mode of
            // BuildPatternAnalysis.
            for (int i = 0; i < lsArr.Count; i++) { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = i > 0 ? Patterns.TextResources.e9BdBjhMTt(250) : Patterns.TextResources.e9BdBjhMTt(256), YValue = lsArr[i], YLabel = lsArr[i].ToString() }); }
        }

        return result; }
 private List<zalvaVia.ClassTypes.SChartResultData> BuildFirstNumberAnalysis(List<zenleNo.Classs.CLottDataItem> lotteryItems) { 
 // Maps number n to counter n - 1, so LottNumb[0] must be between 1 and 10. XLabel adds 1 back; a
 // first number of 7 increments lsArr[6], whose point is labelled "7".
 List<int> lsArr = Enumerable.Range(0, 10).Select(index => 0).ToList(); for (int i = 0; i < lotteryItems.Count; i++) { int num = lotteryItems[i].LottNumb[0] - 1; List<int> companyRowIndex = lsArr; int index = num; int num2 = companyRowIndex[index]; companyRowIndex[index] = num2 + 1; } List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>(); for (int i = 0; i < lsArr.Count; i++) { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = (i + 1).ToString(), YValue = lsArr[i], YLabel = lsArr[i].ToString() }); } return result; }
 private List<zalvaVia.ClassTypes.SChartResultData> BuildPatternAnalysis(List<zenleNo.Classs.CLottDataItem> lotteryItems) {
 
        string type = zalvaVia.App.IndexSumProject.AnalyPositionItem.Name.ToString();
        // singleType stays an empty string when the name matches none of the three resource
        // strings.
        lanleTor.CpApi cpApi = new lanleTor.CpApi(); string singleType = ""; if (type.Contains(Patterns.TextResources.e9BdBjhMTt(886)))
        { singleType = Patterns.TextResources.e9BdBjhMTt(1104); }
        else if (type.Contains(Patterns.TextResources.e9BdBjhMTt(902)))
        { singleType = Patterns.TextResources.e9BdBjhMTt(1076); }
        else if (type.Contains(Patterns.TextResources.e9BdBjhMTt(1084)))
        { singleType = Patterns.TextResources.e9BdBjhMTt(1096); }
        // Passes GetValueGroup one singleType entry per analysed position and starts a zero
        // counter for each key it returns. Dictionary.Add throws ArgumentException if
        // GetValueGroup returns a duplicate key.
        List<string> getRowNumList = Enumerable.Range(0, zenleNo.PK10.PublicExtendedFun.ToAnalyPosition(zalvaVia.App.IndexSumProject.AnalyPositionItem.Name).Count).Select(index => singleType).ToList(); List<string> list = ((lanleTor.ICpApi)cpApi).GetValueGroup(getRowNumList); Dictionary<string, int> sumValue = new Dictionary<string, int>(); list.ForEach(group => sumValue.Add(group, 0)); if (type.Contains(Patterns.TextResources.e9BdBjhMTt(886))) {
            foreach (zenleNo.Classs.CLottDataItem lott in lotteryItems)
            { string gs010linq_number = string.Concat(lott.LottNumb.Select(number => number >= 6 ? Patterns.TextResources.e9BdBjhMTt(226) : Patterns.TextResources.e9BdBjhMTt(232))); if (sumValue.Keys.Contains(gs010linq_number)) { sumValue[gs010linq_number] = sumValue[gs010linq_number] + 1; } }
        }
        else if (type.Contains(Patterns.TextResources.e9BdBjhMTt(902)))
        {
        foreach (zenleNo.Classs.CLottDataItem lott in lotteryItems)
            { string gs010linq_number = string.Concat(lott.LottNumb.Select(number => number % 2 == 0 ? Patterns.TextResources.e9BdBjhMTt(244) : Patterns.TextResources.e9BdBjhMTt(238))); if (sumValue.Keys.Contains(gs010linq_number)) { sumValue[gs010linq_number] = sumValue[gs010linq_number] + 1; } }
        }
        else if (type.Contains(Patterns.TextResources.e9BdBjhMTt(1084)))
        {
        foreach (zenleNo.Classs.CLottDataItem lott in lotteryItems)
            { string gs010linq_number = string.Concat(lott.LottNumb.Select(number => Patterns.TextResources.e9BdBjhMTt(938).Contains(number.ToString()) ? Patterns.TextResources.e9BdBjhMTt(250) : Patterns.TextResources.e9BdBjhMTt(256))); if (sumValue.Keys.Contains(gs010linq_number)) { sumValue[gs010linq_number] = sumValue[gs010linq_number] + 1; } }
        }

        // Emits one point per key from GetValueGroup, including keys no draw matched, in the
        // dictionary's enumeration order.
        List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>(); foreach (var data in sumValue) { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = data.Key, YValue = data.Value, YLabel = data.Value.ToString() }); }
        return result; }
 private List<zalvaVia.ClassTypes.SChartResultData> BuildBigSmallAnalysis(List<zenleNo.Classs.CLottDataItem> lotteryItems) {
 
            // Looks only at the first projected number: below 6 goes to bucket 0, 6 or more to
            // bucket 1.
            List<int> lsArr= Enumerable.Range(0, 2).Select(index => 0).ToList(); foreach (var lot in lotteryItems)
            { int num = lot.LottNumb.First() < 6 ? 0 : 1; List<int> companyRowIndex = lsArr; int index = num; int num2 = companyRowIndex[index]; companyRowIndex[index] = num2 + 1; }

            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>();
            for (int i = 0; i < lsArr.Count; i++) { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = i > 0 ? Patterns.TextResources.e9BdBjhMTt(226) : Patterns.TextResources.e9BdBjhMTt(232), YValue = lsArr[i], YLabel = lsArr[i].ToString() }); }
            return result;  }
 private List<zalvaVia.ClassTypes.SChartResultData> BuildOddEvenAnalysis(List<zenleNo.Classs.CLottDataItem> lotteryItems) {
 
           // The first number decides the bucket: even goes to 0 and odd to 1, labelled 244 and
           // 238 as in the odd/even sum sub-mode.
           List<int> lsArr= Enumerable.Range(0, 2).Select(index => 0).ToList(); foreach (var lot in lotteryItems)
            { int num = lot.LottNumb.First() % 2 == 0 ? 0 : 1; List<int> companyRowIndex = lsArr; int index = num; int num2 = companyRowIndex[index]; companyRowIndex[index] = num2 + 1; }

            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>();
            for (int i = 0; i < lsArr.Count; i++) { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = i > 0 ? Patterns.TextResources.e9BdBjhMTt(238) : Patterns.TextResources.e9BdBjhMTt(244), YValue = lsArr[i], YLabel = lsArr[i].ToString() }); }
            return result;  }
 private List<zalvaVia.ClassTypes.SChartResultData> BuildPrimeAnalysis(List<zenleNo.Classs.CLottDataItem> lotteryItems) {
 
          // Bucket 1 counts first numbers whose decimal text occurs in resource string 1112; all
          // others go to bucket 0.
          List<int> lsArr= Enumerable.Range(0, 2).Select(index => 0).ToList(); foreach (var lot in lotteryItems) { int num = Patterns.TextResources.e9BdBjhMTt(1112).Contains(lot.LottNumb.First().ToString()) ? 1 : 0; List<int> companyRowIndex = lsArr; int index = num; int num2 = companyRowIndex[index]; companyRowIndex[index] = num2 + 1; }

            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>();
            for (int i = 0; i < lsArr.Count; i++) { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = i > 0 ? Patterns.TextResources.e9BdBjhMTt(250) : Patterns.TextResources.e9BdBjhMTt(256), YValue = lsArr[i], YLabel = lsArr[i].ToString() }); }
            return result;  }
 private List<zalvaVia.ClassTypes.SChartResultData> BuildModThreeAnalysis(List<zenleNo.Classs.CLottDataItem> lotteryItems) {
 
          // Three counters, one for each remainder of the first number divided by 3. For example,
          // 7 gives remainder 1 and 9 gives 0.
          List<int> lsArr= Enumerable.Range(0, 3).Select(index => 0).ToList(); int divisor = 3; int remainder = 0; for (int i = 0; i < lotteryItems.Count; i++)
            { remainder = lotteryItems[i].LottNumb.First() % divisor; List<int> companyRowIndex = lsArr; int index = remainder; int num = companyRowIndex[index]; companyRowIndex[index] = num + 1; }

            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>();
            // XLabel is the remainder, 0 to 2.
            for (int i = 0; i < lsArr.Count; i++) { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = i.ToString(), YValue = lsArr[i], YLabel = lsArr[i].ToString() }); }
            return result;  }
 private List<zalvaVia.ClassTypes.SChartResultData> BuildModuloAnalysis(List<zenleNo.Classs.CLottDataItem> lotteryItems) {

            // The divisor starts at 5, becomes 4 when the name contains resource string 262, and
            // stays 5 for string 274 or no match.
            int divisor = 5; string name = zalvaVia.App.IndexSumProject.AnalyPositionItem.Name.ToString(); if (name.Contains(Patterns.TextResources.e9BdBjhMTt(262))) { divisor = 4; }
            else if (name.Contains(Patterns.TextResources.e9BdBjhMTt(274))) { divisor = 5; }
            // One counter per remainder from 0 to divisor - 1. With divisor 4, a first number of
            // 10 has remainder 2 and increments lsArr[2].
            List<int> lsArr= Enumerable.Range(0, divisor).Select(index => 0).ToList(); int remainder = 0; for (int i = 0; i < lotteryItems.Count; i++)
            { remainder = lotteryItems[i].LottNumb.First() % divisor; List<int> companyRowIndex = lsArr; int index = remainder; int num = companyRowIndex[index]; companyRowIndex[index] = num + 1; }

            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>();
            for (int i = 0; i < lsArr.Count; i++) { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = i.ToString(), YValue = lsArr[i], YLabel = lsArr[i].ToString() }); }
            return result;  }
 private List<zalvaVia.ClassTypes.SChartResultData> BuildSumValueAnalysis(List<zenleNo.Classs.CLottDataItem> lotteryItems)
        {
            // The array starts zeroed with MaxCount + 1 slots, so every sum from 0 to MaxCount
            // gets a point. A sum above MaxCount throws IndexOutOfRangeException.
            int[] arrInt = new int[zenleNo.PK10.PublicExtendedFun.ToPlanFormulaDefaultSetUp(zalvaVia.App.IndexSumProject.AnalyPositionItem.Name).MaxCount+1]; for (int i = 0; i < lotteryItems.Count; i++)
            { int sum = lotteryItems[i].LottNumb.Sum(); arrInt[sum]++; }

            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>(); for (int i = 0; i < arrInt.Length; i++) { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = i.ToString(), YValue = arrInt[i], YLabel = arrInt[i].ToString() }); }
            return result;
        }
 private List<zalvaVia.ClassTypes.SChartResultData> BuildSumTailAnalysis(List<zenleNo.Classs.CLottDataItem> lotteryItems) {
 
        // Ten counters, one for each possible last decimal digit of the sum.
        List<int> lsArr= Enumerable.Range(0, 10).Select(index => 0).ToList(); int unit = 0; for (int i = 0; i < lotteryItems.Count; i++)                {
            // Takes the last character of the sum's decimal text. For example, a sum of 27 gives
            // "27", then '7', then 7, which is the same as 27 % 10 for non-negative sums.
            int num = lotteryItems[i].LottNumb.Sum(); unit = int.Parse(num.ToString().Last().ToString()); 
                List<int> companyRowIndex = lsArr; int index = unit; int num2 = companyRowIndex[index]; companyRowIndex[index] = num2 + 1;
            }
            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>(); for (int i = 0; i < lsArr.Count; i++) { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = i.ToString(), YValue = lsArr[i], YLabel = lsArr[i].ToString() }); }
            return result;  }
 private List<zalvaVia.ClassTypes.SChartResultData> BuildFirstSecondCompareAnalysis(List<zenleNo.Classs.CLottDataItem> lotteryItems) {
 
          // Needs at least two projected numbers per draw, because positions 0 and 1 are compared.
          List<int> lsArr= Enumerable.Range(0, 2).Select(index => 0).ToList(); int unit = 0; int compareIndex = 0; for (int i = 0; i < lotteryItems.Count; i++)                {
                int num = lotteryItems[i].LottNumb[0];unit = lotteryItems[i].LottNumb[1];  
                // Only a strictly greater first number counts in bucket 1. A tie such as 5 and 5
                // goes to bucket 0 along with smaller first numbers.
                if (num> unit) {compareIndex = 1; }                    else {compareIndex = 0; }                List<int> companyRowIndex = lsArr; int index = compareIndex; int num2 = companyRowIndex[index]; companyRowIndex[index] = num2 + 1;
            }
            List<zalvaVia.ClassTypes.SChartResultData> result = new List<zalvaVia.ClassTypes.SChartResultData>(); 
            // baseData[0], resource 292, labels bucket 0 (first not greater). baseData[1],
            // resource 286, labels bucket 1 (first greater).
            string[] baseData = new string[] { Patterns.TextResources.e9BdBjhMTt(292), Patterns.TextResources.e9BdBjhMTt(286) }; for (int i = 0; i < lsArr.Count; i++)            { result.Add(new zalvaVia.ClassTypes.SChartResultData() { XLabel = baseData[i], YValue = lsArr[i], YLabel = lsArr[i].ToString() }); }
            return result;  }
 }
 }
