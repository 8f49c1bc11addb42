/*
 * Turns each drawn result in a CFormulaSearchData into the category labels used by one kind of
 * formula search. BuildSearchData reads the choice item's default MaxCount into a field. It then
 * dispatches on ChoiceItemGroup to one Func_ method. Each Func_ method fills two things:
 * AllLottNumb, the complete list of possible labels for that category, and AnalyLottNumbTrans on
 * every CLottAnalyData record, the label or labels that record's numbers fall into. The same
 * object that came in is changed in place and returned.
 */
namespace LottoAnalysis
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using zalvaVia.PublicData;
    using zenleNo.Classs;
    using zenleNo.KL10.Enums;
    using lanleTor;
    using Resources;

    /// <summary>
    /// Holds no state besides MaxCount, which only lasts from one BuildSearchData call to the next.
    /// </summary>
    internal class LottoFormulaAnalyzer
    {
        /// <summary>
        /// Upper bound taken from the choice item's default setup on each BuildSearchData call. The
        /// remainder, sum and last-digit methods use it to size AllLottNumb, so it must be set
        /// before they run.
        /// </summary>
        private int MaxCount;

        /// <summary>
        /// MaxCount is assigned before the switch because several Func_ methods build their label
        /// lists from it. A group with no matching case leaves AllLottNumb and the records
        /// untouched, but MaxCount is still updated.
        /// </summary>
        internal CFormulaSearchData BuildSearchData(CFormulaSearchData pFormulaSearchData)
        {
            this.MaxCount = PublicExtendedFun.ToPlanFormulaDefaultSetUp(pFormulaSearchData.ChoiceItemName).MaxCount;

            switch ((EChoiceItemList_Group)pFormulaSearchData.ChoiceItemGroup)
            {
                case EChoiceItemList_Group.FirstNumber:
                    this.Func_SearchFirstNumber(pFormulaSearchData);
                    break;
                case EChoiceItemList_Group.AllNumbers:
                    this.Func_SearchAllNumbers(pFormulaSearchData);
                    break;
                case EChoiceItemList_Group.NumberPattern:
                    this.Func_SearchNumberPattern(pFormulaSearchData);
                    break;
                case EChoiceItemList_Group.LowMidHigh:
                    this.Func_SearchLowMidHigh(pFormulaSearchData);
                    break;
                case EChoiceItemList_Group.NumberTrend:
                    this.Func_SearchNumberTrend(pFormulaSearchData);
                    break;
                case EChoiceItemList_Group.SmallBig:
                    this.Func_SearchSmallBig(pFormulaSearchData);
                    break;
                case EChoiceItemList_Group.EvenOdd:
                    this.Func_SearchEvenOdd(pFormulaSearchData);
                    break;
                case EChoiceItemList_Group.PrimeNumber:
                    this.Func_SearchPrimeNumber(pFormulaSearchData);
                    break;
                case EChoiceItemList_Group.RemainderOfThree:
                    // RemainderOfThree is handled by Func_MakeCommonOmit, which takes the first
                    // number modulo 3.
                    this.Func_MakeCommonOmit(pFormulaSearchData);
                    break;
                case EChoiceItemList_Group.Remainder:
                    this.Func_SearchRemainder(pFormulaSearchData);
                    break;
                case EChoiceItemList_Group.NumberSum:
                    // NumberSum is handled by Func_SearchFewAlign, which labels each record with
                    // the sum of its numbers.
                    this.Func_SearchFewAlign(pFormulaSearchData);
                    break;
                case EChoiceItemList_Group.SumLastDigit:
                    this.Func_SearchSumLastDigit(pFormulaSearchData);
                    break;
                case EChoiceItemList_Group.FirstLastCompare:
                    this.Func_SearchFirstLast(pFormulaSearchData);
                    break;
            }

            // Returns the same instance it received, now mutated, not a copy.
            return pFormulaSearchData;
        }

        /// <summary>
        /// Labels come as two-digit strings "01" to "20". Only the first number of each record is
        /// kept, so 7 becomes "07". First() throws on a record with no numbers.
        /// </summary>
        private void Func_SearchFirstNumber(CFormulaSearchData pFormulaSearchData)
        {
            pFormulaSearchData.AllLottNumb = Enumerable.Range(1, 20).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (CLottAnalyData temp in pFormulaSearchData.LottAnalyData)
            {
                temp.AnalyLottNumbTrans = new List<string> { temp.AnalyLottNumb.First().ToString().PadLeft(2, '0') };
            }
        }

        /// <summary>
        /// Every number of a record is kept, padded to two digits in its original order, so [3, 15]
        /// becomes ["03", "15"].
        /// </summary>
        private void Func_SearchAllNumbers(CFormulaSearchData pFormulaSearchData)
        {
            pFormulaSearchData.AllLottNumb = Enumerable.Range(1, 20).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (CLottAnalyData temp in pFormulaSearchData.LottAnalyData)
            {
                temp.AnalyLottNumbTrans = temp.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// Produces exactly the same output as Func_SearchAllNumbers.
        /// </summary>
        private void Func_SearchNumberPattern(CFormulaSearchData pFormulaSearchData)
        {
            pFormulaSearchData.AllLottNumb = Enumerable.Range(1, 20).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (CLottAnalyData temp in pFormulaSearchData.LottAnalyData)
            {
                temp.AnalyLottNumbTrans = temp.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// Produces exactly the same output as Func_SearchAllNumbers and Func_SearchNumberPattern.
        /// </summary>
        private void Func_SearchNumberTrend(CFormulaSearchData pFormulaSearchData)
        {
            pFormulaSearchData.AllLottNumb = Enumerable.Range(1, 20).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (CLottAnalyData temp in pFormulaSearchData.LottAnalyData)
            {
                temp.AnalyLottNumbTrans = temp.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
            }
        }

        /// <summary>
        /// Splits on the first number into three bands. Values up to 7 get the first label, 8 to 14
        /// the second, and above 14 the third. For example, 9 passes the &gt; 7 test but fails &gt;
        /// 14, so it gets the second label.
        /// </summary>
        private void Func_SearchLowMidHigh(CFormulaSearchData pFormulaSearchData)
        {
            pFormulaSearchData.AllLottNumb = new List<string> { ResourceStrings.GetString(1394), ResourceStrings.GetString(1964), ResourceStrings.GetString(1970) };

            foreach (CLottAnalyData temp in pFormulaSearchData.LottAnalyData)
            {
                string Gyesa = string.Empty;

                // The outer test splits off the lowest band; the inner test then separates the
                // middle band from the top one.
                if (temp.AnalyLottNumb.First() > 7)
                {
                    if (temp.AnalyLottNumb.First() > 14)
                    {
                        Gyesa = ResourceStrings.GetString(1970);
                    }
                    else
                    {
                        Gyesa = ResourceStrings.GetString(1964);
                    }
                }
                else
                {
                    Gyesa = ResourceStrings.GetString(1394);
                }

                temp.AnalyLottNumbTrans = new List<string> { Gyesa };
            }
        }

        /// <summary>
        /// Uses 11 as the dividing line. A first number of 11 or more gets the first label of
        /// AllLottNumb, 10 or less the second; so 11 goes to the first and 10 to the second.
        /// </summary>
        private void Func_SearchSmallBig(CFormulaSearchData pFormulaSearchData)
        {
            pFormulaSearchData.AllLottNumb = new List<string> { ResourceStrings.GetString(1154), ResourceStrings.GetString(1148) };

            foreach (CLottAnalyData temp in pFormulaSearchData.LottAnalyData)
            {
                string SmallBig = string.Empty;
                if (temp.AnalyLottNumb.First() >= 11)
                {
                    SmallBig = ResourceStrings.GetString(1154);
                }
                else
                {
                    SmallBig = ResourceStrings.GetString(1148);
                }
                temp.AnalyLottNumbTrans = new List<string> { SmallBig };
            }
        }

        /// <summary>
        /// Even first numbers get the second label of AllLottNumb, and odd ones get the first. For
        /// example, 8 % 2 == 0, so 8 takes the second label.
        /// </summary>
        private void Func_SearchEvenOdd(CFormulaSearchData pFormulaSearchData)
        {
            pFormulaSearchData.AllLottNumb = new List<string> { ResourceStrings.GetString(1160), ResourceStrings.GetString(1166) };
            foreach (CLottAnalyData temp in pFormulaSearchData.LottAnalyData)
            {
                string EvenOdd = string.Empty;
                if (temp.AnalyLottNumb.First() % 2 == 0)
                {
                    EvenOdd = ResourceStrings.GetString(1166);
                }
                else
                {
                    EvenOdd = ResourceStrings.GetString(1160);
                }
                temp.AnalyLottNumbTrans = new List<string> { EvenOdd };
            }
        }

        /// <summary>
        /// Prime first numbers get the first label, and all others the second. Primality comes from
        /// CpApi.IsPrimeNumber, created once and reused for every record.
        /// </summary>
        private void Func_SearchPrimeNumber(CFormulaSearchData pFormulaSearchData)
        {
            pFormulaSearchData.AllLottNumb = new List<string> { ResourceStrings.GetString(1178), ResourceStrings.GetString(1172) };

            // Declared outside the loop, but every branch reassigns it, so no value carries over
            // between records.
            string Gyesa = string.Empty;
            lanleTor.ICpApi myCpApi = new lanleTor.CpApi();

            foreach (CLottAnalyData temp in pFormulaSearchData.LottAnalyData)
            {
                if (myCpApi.IsPrimeNumber(temp.AnalyLottNumb.First()))
                {
                    Gyesa = ResourceStrings.GetString(1178);
                }
                else
                {
                    Gyesa = ResourceStrings.GetString(1172);
                }

                temp.AnalyLottNumbTrans = new List<string> { Gyesa };
            }
        }

        /// <summary>
        /// Each record's label is its first number modulo 3, written without padding; for example,
        /// 17 % 3 = 2 gives "2". AllLottNumb lists "0" up to MaxCount - 1 rather than just the
        /// three possible remainders.
        /// </summary>
        private void Func_MakeCommonOmit(CFormulaSearchData pFormulaSearchData)
        {
            pFormulaSearchData.AllLottNumb = Enumerable.Range(0, this.MaxCount).Select(a => a.ToString()).ToList();

            int aConstant = 3;
            string CommonTail = string.Empty;

            foreach (CLottAnalyData temp in pFormulaSearchData.LottAnalyData)
            {
                int Common = temp.AnalyLottNumb.First() % aConstant;
                CommonTail = Common.ToString();
                temp.AnalyLottNumbTrans = new List<string> { CommonTail };
            }
        }

        /// <summary>
        /// The divisor is chosen by which resource text appears in the choice name. A match on the
        /// first text gives 4, and it is checked first, so it wins if both appear. Otherwise a
        /// match on the second gives 5.
        /// </summary>
        private void Func_SearchRemainder(CFormulaSearchData pFormulaSearchData)
        {
            pFormulaSearchData.AllLottNumb = Enumerable.Range(0, this.MaxCount).Select(a => a.ToString()).ToList();

            string ChoiceName = pFormulaSearchData.ChoiceItemName.ToString();

            // When neither text matches, the divisor stays int.MaxValue, and the label is just the
            // first number itself: 13 % int.MaxValue is 13.
            int Price = int.MaxValue;
            if (ChoiceName.Contains(ResourceStrings.GetString(1184)))
            {
                Price = 4;
            }
            else if (ChoiceName.Contains(ResourceStrings.GetString(1196)))
            {
                Price = 5;
            }

            string Rate = string.Empty;
            foreach (CLottAnalyData temp in pFormulaSearchData.LottAnalyData)
            {
                // For example, with a divisor of 4, a first number of 13 gives 13 % 4 = 1,
                // labelled "1".
                int Quotient = temp.AnalyLottNumb.First() % Price;
                Rate = Quotient.ToString();
                temp.AnalyLottNumbTrans = new List<string> { Rate };
            }
        }

        /// <summary>
        /// The label set starts at 3 for the two-number sum choices, at 6 for the three-number
        /// ones, and at 0 otherwise. Ordered and unordered variants share the same start.
        /// </summary>
        private void Func_SearchFewAlign(CFormulaSearchData pFormulaSearchData)
        {
            int aIndentLen = 0;
            if (pFormulaSearchData.ChoiceItemName.Equals(EChoiceItemList.SumOfTwo))
            {
                aIndentLen = 3;
            }
            else if (pFormulaSearchData.ChoiceItemName.Equals(EChoiceItemList.SumOfTwoOrdered))
            {
                aIndentLen = 3;
            }
            else if (pFormulaSearchData.ChoiceItemName.Equals(EChoiceItemList.SumOfThree))
            {
                aIndentLen = 6;
            }
            else if (pFormulaSearchData.ChoiceItemName.Equals(EChoiceItemList.SumOfThreeOrdered))
            {
                aIndentLen = 6;
            }

            // Range yields aIndentLen through aIndentLen + MaxCount, and the Where clause then
            // cuts it at MaxCount. For example, with an indent of 3 and a MaxCount of 39, the
            // labels run "03" to "39". A start above MaxCount leaves the list empty.
            pFormulaSearchData.AllLottNumb = Enumerable.Range(aIndentLen, this.MaxCount + 1).Where(a => a <= this.MaxCount).Select(a => a.ToString().PadLeft(2, '0')).ToList();

            foreach (CLottAnalyData temp in pFormulaSearchData.LottAnalyData)
            {
                // Sums every number in the record. An empty record gives 0, which becomes "00".
                // Sums of 100 or more keep all three digits, since PadLeft only pads.
                int Gyesa = temp.AnalyLottNumb.Sum();
                temp.AnalyLottNumbTrans = new List<string> { Gyesa.ToString().PadLeft(2, '0') };
            }
        }

        /// <summary>
        /// The label is the last decimal digit of the record's sum; for example, 47 gives "7". As
        /// with the other modulo-style groups, AllLottNumb lists "0" up to MaxCount - 1.
        /// </summary>
        private void Func_SearchSumLastDigit(CFormulaSearchData pFormulaSearchData)
        {
            pFormulaSearchData.AllLottNumb = Enumerable.Range(0, this.MaxCount).Select(a => a.ToString()).ToList();

            string LastString = string.Empty;
            foreach (CLottAnalyData temp in pFormulaSearchData.LottAnalyData)
            {
                int Gyesa = temp.AnalyLottNumb.Sum();
                LastString = Gyesa.ToString().Last().ToString();
                temp.AnalyLottNumbTrans = new List<string> { LastString };
            }
        }

        /// <summary>
        /// Compares the first and last numbers. Only a strictly larger first number gets the first
        /// label, so equal values, including a record holding a single number, get the second. For
        /// example, [12, 5] takes the first label and [5, 12] the second.
        /// </summary>
        private void Func_SearchFirstLast(CFormulaSearchData pFormulaSearchData)
        {
            pFormulaSearchData.AllLottNumb = new List<string> { ResourceStrings.GetString(1130), ResourceStrings.GetString(1136) };

            string Gyesa = string.Empty;
            foreach (CLottAnalyData temp in pFormulaSearchData.LottAnalyData)
            {
                if (temp.AnalyLottNumb.First() > temp.AnalyLottNumb.Last())
                {
                    Gyesa = ResourceStrings.GetString(1130);
                }
                else
                {
                    Gyesa = ResourceStrings.GetString(1136);
                }

                temp.AnalyLottNumbTrans = new List<string> { Gyesa };
            }
        }
    }
}
