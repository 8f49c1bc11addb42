/*
 * Turns the winning numbers in a formula search record into display labels for one analysis type.
 * ApplyFormula is the only entry point. It stores the record in the FormulaType field and reads
 * the maximum number count from the default setup for the record's ChoiceItemName. It then
 * dispatches on that choice to one private converter. Each converter reads FormulaType and
 * WinNumbCount, fills AllLottNumb with every label the analysis can produce, and sets
 * AnalyLottNumbTrans on each LottAnalyData entry to the label or labels for that entry's numbers.
 * The converters take their input only from these two fields, so they can only run after
 * ApplyFormula has set both.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using zenleNo.Classs;
using zenleNo.LHC.Enums;
using Resources;

namespace LotteryAnalysis2
{
	/// <summary>
	/// 計算式データの分析番号変換
	/// </summary>
	internal class LotteryFormulaProcessor
	{
        /// <summary>作成する数式タイプ</summary>
        private object  FormulaType;
        /// <summary>当選番号の数</summary>
        private int WinNumbCount;

        /// <summary>
        /// 登録番号計算式作成実行
        /// </summary>
        /// <param name="FormulaData">計算式データ</param>
        /// <returns>作成した計算式データ</returns>
        internal CFormulaSearchData ApplyFormula( CFormulaSearchData FormulaData )
        {
            // FormulaType is typed object, so every converter casts it back to CFormulaSearchData.
            // It and WinNumbCount are overwritten on each call, so overlapping calls on one
            // instance would replace each other's state.
            FormulaType = FormulaData;

            //バインド用にデフォルトセットアップ値を取得
            Enum FormulaTypeChois = FormulaData.ChoiceItemName;
            // The choice is passed as a plain Enum to the ToPlanFormulaDefaultSetUp extension, and
            // only its MaxCount is used from the result.
            SFormulaTypeDefaultSetUp returnDefSetUp = FormulaTypeChois.ToPlanFormulaDefaultSetUp();

            // WinNumbCount sets the upper end of the label ranges for fourteen of the converters:
            // a MaxCount of 49 gives "01" to "49" in WinNumbDisplay. The six
            // Unit/Age/FirstUnit/LastUnit converters always use 49 instead. The seven
            // classification converters use fixed resource lists and ignore it.
            WinNumbCount = returnDefSetUp.MaxCount;

            // A choice with no matching case runs no converter. The record then comes back without
            // this class touching AllLottNumb or any AnalyLottNumbTrans, although WinNumbCount has
            // still been updated.
            switch ( (EChoiceItemList)FormulaData.ChoiceItemName)
            {
                // Each case calls exactly one converter. Converters share no results with each
                // other, so the order of the cases carries no meaning.
                case    EChoiceItemList.AnalyWinNumb:
                    WinNumbDisplay();
                    break;
                case    EChoiceItemList.AnalyTensDigit:
                    TensDigit();
                    break;
                case    EChoiceItemList.AnalyOnesDigit:
                    OnesDigit();
                    break;
                // The DigitSum cases sum the digits of the unpadded first number. The tens and
                // ones cases read characters of its two-digit padded text.
                case    EChoiceItemList.AnalyDigitSum:
                    DigitSum();
                    break;
                case    EChoiceItemList.AnalyLineNumb:
                    LineNumb();
                    break;
                case    EChoiceItemList.AnalyColorGroup:
                    ColorGroup();
                    break;
                case    EChoiceItemList.AnalyBigSmall:
                    BigSmall();
                    break;
                case    EChoiceItemList.AnalyOddEven:
                    OddEven();
                    break;
                case    EChoiceItemList.AnalyOnesBigSmall:
                    OnesBigSmall();
                    break;
                case    EChoiceItemList.AnalyOnesOddEven:
                    OnesOddEven();
                    break;
                case    EChoiceItemList.AnalyDigitSumBigSmall:
                    DigitSumBigSmall();
                    break;
                case    EChoiceItemList.AnalyDigitSumOddEven:
                    DigitSumOddEven();
                    break;
                // ChoiceItem, ChoiceItemAmount and ChoiceRekkaItem have identical bodies, so
                // changing the formatting of one of these choices does not reach the other two.
                case    EChoiceItemList.AnalyChoiceItem:
                    ChoiceItem();
                    break;
                case    EChoiceItemList.AnalyChoiceItemAmount:
                    ChoiceItemAmount();
                    break;
                case    EChoiceItemList.AnalyChoiceRekkaItem:
                    ChoiceRekkaItem();
                    break;
                case    EChoiceItemList.AnalyChoiceGender:
                    ChoiceGender();
                    break;
                // ChoiceGender and ChoiceUnitSumm convert all numbers against the
                // 1-to-WinNumbCount range. The six cases after them do the same conversion against
                // a fixed 1-to-49 range.
                case    EChoiceItemList.AnalyChoiceUnitSumm:
                    ChoiceUnitSumm();
                    break;
                case    EChoiceItemList.AnalyChoiceUnit:
                    ChoiceUnit();
                    break;
                case    EChoiceItemList.AnalyChoiceAge:
                    ChoiceAge();
                    break;
                case    EChoiceItemList.AnalyChoiceFirstUnitNumb:
                    ChoiceFirstUnitNumb();
                    break;
                case    EChoiceItemList.AnalyChoiceLastUnitNumb:
                    ChoiceLastUnitNumb();
                    break;
                case    EChoiceItemList.AnalyFirstUnitSumm:
                    ChoiceFirstUnitSumm();
                    break;
                case    EChoiceItemList.AnalyLastUnitSumm:
                    ChoiceLastUnitSumm();
                    break;
                // The last four converters give every number in the entry a ones-digit label, not
                // just the first number.
                case    EChoiceItemList.AnalyChoiceBoisVariety:
                    ChoiceBoisVariety ();
                    break;
                case    EChoiceItemList.AnalyChoiceStatistics:
                    ChoiceStatistics ();
                    break;
                case EChoiceItemList.AnalyChoiceToPack:
                    ChoiceToPack ();
                    break;
                case EChoiceItemList.AnalyChoiceUnitNumber:
                	ChoiceUnitNumber ();
                    break;

            }

            // Returns what FormulaType holds after the converter ran, cast back to the record
            // type.
            return (CFormulaSearchData)FormulaType;
        }

        #region "作成されたリストボックス表示項目設定"

        /// <summary>
        /// 当選番号（２桁）
        /// </summary>
        private void WinNumbDisplay()
        {
            // Lists every number from 1 to WinNumbCount as two-digit text and labels each entry by
            // its first number only: 7 becomes "07" and 23 stays "23". First() throws if an
            // entry's AnalyLottNumb is empty, so each entry needs at least one number.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            //２桁で表示に設定
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, WinNumbCount).Select( e => e.ToString("00") ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                // Later numbers in AnalyLottNumb are ignored here. The result is always a
                // one-element list.
                LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { LottAnalyDataItem.AnalyLottNumb.First().ToString("00") };
            }
        }

        /// <summary>
        /// 十の位
        /// </summary>
        private void TensDigit()
        {
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            // Labels run from 0 to WinNumbCount - 1, each being resource string 2050 followed by
            // the digit. With WinNumbCount 5 this gives the prefix plus "0" through the prefix
            // plus "4".
            TEMPFormulaType.AllLottNumb = Enumerable.Range(0, WinNumbCount).Select( e => string.Concat(ResourceStrings.GetString(2050), e.ToString()) ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                // The number is padded to two digits before the first character is taken, so
                // single-digit numbers get a tens digit of 0: 7 → "07" → "0", and 38 → "38" → "3".
                LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { string.Concat(ResourceStrings.GetString(2050), LottAnalyDataItem.AnalyLottNumb.First().ToString("00").First().ToString()) };
            }
        }

        /// <summary>
        /// １の位
        /// </summary>
        private void OnesDigit()
        {
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            // Uses the same 0-based range as TensDigit, but with resource string 2056 as the
            // prefix.
            TEMPFormulaType.AllLottNumb = Enumerable.Range(0, WinNumbCount).Select( e => string.Concat(ResourceStrings.GetString(2056), e.ToString()) ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                // Takes the last character of the padded text: 38 → "8", 7 → "07" → "7", and 40 →
                // "0".
                LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { string.Concat(ResourceStrings.GetString(2056), LottAnalyDataItem.AnalyLottNumb.First().ToString("00").Last().ToString()) };
            }
        }

        /// <summary>
        /// 各桁の合計
        /// </summary>
        private void DigitSum()
        {
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            // Labels run from 1 to WinNumbCount. Each is resource string 1172 followed by the
            // value padded to two digits.
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, WinNumbCount).Select( e => string.Concat(ResourceStrings.GetString(1172), e.ToString("00")) ).ToList();

            string sValue = string.Empty;
            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                // Adds up the decimal digits of the first number without padding: 38 → 3 + 8 = 11,
                // and 7 → 7. Each character goes through int.Parse, so the number must be
                // non-negative, because a '-' sign would not parse.
                int Tempsum = LottAnalyDataItem.AnalyLottNumb.First().ToString().Select( c => int.Parse(c.ToString()) ).Sum();
                // The sum is padded the same way as the labels: 7 → prefix + "07", and 11 → prefix
                // + "11".
                sValue = string.Concat(ResourceStrings.GetString(1172), Tempsum.ToString("00"));
                LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { sValue };
            }
        }

        /// <summary>
        /// ７個ずつの区切り番号
        /// </summary>
        private void LineNumb()
        {
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            // Labels are the group index followed by resource string 2062, from 1 to WinNumbCount.
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, WinNumbCount).Select( e => string.Concat(e.ToString(), ResourceStrings.GetString(2062)) ).ToList();

            // The initial -1 is always overwritten in the loop before it is used.
            int TempLine = -1;
            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                // Computes the ceiling of n / 7. The remainder test adds one unless n is a
                // multiple of 7, so 1..7 → 1 and 8..14 → 2. For example, 14 → 2 + 0 = 2, and 15 →
                // 2 + 1 = 3. A first number of 0 gives group 0.
                TempLine = LottAnalyDataItem.AnalyLottNumb.First() / 7 + ((LottAnalyDataItem.AnalyLottNumb.First() % 7 < 1) ? 0 : 1);
                LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { string.Concat(TempLine.ToString(), ResourceStrings.GetString(2062)) };
            }
        }

        /// <summary>
        /// ３グループ分類
        /// </summary>
        private void ColorGroup()
        {
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            // AllLottNumb holds exactly the three group labels, in the same order as the three
            // lists checked below.
            TEMPFormulaType.AllLottNumb = new List<string>() { ResourceStrings.GetString(2452), ResourceStrings.GetString(2458), ResourceStrings.GetString(2464) };

            // Each group is a list of strings loaded from resources. Membership is tested by exact
            // string equality against the first number formatted with "00", so a match needs the
            // padded form, such as "07" rather than "7".
            List<string> FirstGroup = new List<string>()
            {
                ResourceStrings.GetString(2068), ResourceStrings.GetString(2076), ResourceStrings.GetString(2084), ResourceStrings.GetString(2092),
                ResourceStrings.GetString(2100), ResourceStrings.GetString(2108), ResourceStrings.GetString(2116), ResourceStrings.GetString(2124),
                ResourceStrings.GetString(402), ResourceStrings.GetString(2132), ResourceStrings.GetString(2140), ResourceStrings.GetString(2148),
                ResourceStrings.GetString(2156), ResourceStrings.GetString(2164), ResourceStrings.GetString(2172), ResourceStrings.GetString(2180),
                ResourceStrings.GetString(2188)
            };
            List<string> SecondGroup = new List<string>()
            {
                ResourceStrings.GetString(2196), ResourceStrings.GetString(2204), ResourceStrings.GetString(2212), ResourceStrings.GetString(2220),
                ResourceStrings.GetString(2228), ResourceStrings.GetString(2236), ResourceStrings.GetString(2244), ResourceStrings.GetString(2252),
                ResourceStrings.GetString(2260), ResourceStrings.GetString(2268), ResourceStrings.GetString(2276), ResourceStrings.GetString(2284),
                ResourceStrings.GetString(2292), ResourceStrings.GetString(2300), ResourceStrings.GetString(2308), ResourceStrings.GetString(2316)
            };
            List<string> ThirdGroup = new List<string>()
            {
                ResourceStrings.GetString(2324), ResourceStrings.GetString(2332), ResourceStrings.GetString(2340), ResourceStrings.GetString(2348),
                ResourceStrings.GetString(2356), ResourceStrings.GetString(2364), ResourceStrings.GetString(2372), ResourceStrings.GetString(2380),
                ResourceStrings.GetString(2388), ResourceStrings.GetString(2396), ResourceStrings.GetString(2404), ResourceStrings.GetString(2412),
                ResourceStrings.GetString(2420), ResourceStrings.GetString(2428), ResourceStrings.GetString(2436), ResourceStrings.GetString(2444)
            };

            string sValue = string.Empty;
            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                // Formats only the first number, so the other numbers in the entry play no part in
                // the grouping.
                sValue = LottAnalyDataItem.AnalyLottNumb.First().ToString("00");

                // The groups are checked in order, so a value present in more than one list takes
                // the first group's label. A value found in none of the lists leaves that entry's
                // AnalyLottNumbTrans as it was before the call.
                if (FirstGroup.Contains(sValue))
                    LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { ResourceStrings.GetString(2452) };
                else if (SecondGroup.Contains(sValue))
                    LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { ResourceStrings.GetString(2458) };
                else if (ThirdGroup.Contains(sValue))
                    LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { ResourceStrings.GetString(2464) };
            }
        }

        /// <summary>
        /// 大小（25以上）
        /// </summary>
        private void BigSmall()
        {
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            // The label order puts the 25-and-above label (1154) first.
            TEMPFormulaType.AllLottNumb = new List<string>() { ResourceStrings.GetString(1154), ResourceStrings.GetString(1148) };

            string sValue = string.Empty;
            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                // The threshold is inclusive: 25 → 1154, 24 → 1148, and 49 → 1154.
                sValue = (LottAnalyDataItem.AnalyLottNumb.First() >= 25) ? ResourceStrings.GetString(1154) : ResourceStrings.GetString(1148);
                LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { sValue };
            }
        }

        /// <summary>
        /// 奇数偶数
        /// </summary>
        private void OddEven()
        {
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            TEMPFormulaType.AllLottNumb = new List<string>() { ResourceStrings.GetString(1160), ResourceStrings.GetString(1166) };

            string sValue = string.Empty;
            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                // A nonzero remainder picks 1160, otherwise 1166: 13 → 1160, 20 → 1166, and 0 →
                // 1166.
                sValue = (LottAnalyDataItem.AnalyLottNumb.First() % 2 != 0) ? ResourceStrings.GetString(1160) : ResourceStrings.GetString(1166);
                LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { sValue };
            }
        }

        /// <summary>
        /// １の位の大小（5以上）
        /// </summary>
        private void OnesBigSmall()
        {
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            TEMPFormulaType.AllLottNumb = new List<string>() { ResourceStrings.GetString(2478), ResourceStrings.GetString(2470) };

            string sValue = string.Empty;
            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                // The ones digit comes from the padded text, so single-digit numbers are handled
                // the same way as in OnesDigit.
                char TempOnes = LottAnalyDataItem.AnalyLottNumb.First().ToString("00").Last();
                // Digits 5 to 9 map to 2478 and 0 to 4 map to 2470: 17 → '7' → 2478, and 43 → '3'
                // → 2470.
                sValue = (int.Parse(TempOnes.ToString()) >= 5) ? ResourceStrings.GetString(2478) : ResourceStrings.GetString(2470);
                LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { sValue };
            }
        }

        /// <summary>
        /// １の位の奇数偶数
        /// </summary>
        private void OnesOddEven()
        {
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            TEMPFormulaType.AllLottNumb = new List<string>() { ResourceStrings.GetString(2494), ResourceStrings.GetString(2486) };

            string sValue = string.Empty;
            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                char TempOnes = LottAnalyDataItem.AnalyLottNumb.First().ToString("00").Last();
                // 29 → '9' → odd → 2494, and 40 → '0' → even → 2486.
                sValue = (int.Parse(TempOnes.ToString()) % 2 != 0) ? ResourceStrings.GetString(2494) : ResourceStrings.GetString(2486);
                LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { sValue };
            }
        }

        /// <summary>
        /// 各桁の合計の大小（7以上）
        /// </summary>
        private void DigitSumBigSmall()
        {
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            TEMPFormulaType.AllLottNumb = new List<string>() { ResourceStrings.GetString(2510), ResourceStrings.GetString(2502) };

            string sValue = string.Empty;
            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                // This is the same unpadded digit sum as in DigitSum, with the same need for a
                // non-negative number.
                int Tempsum = LottAnalyDataItem.AnalyLottNumb.First().ToString().Select( c => int.Parse(c.ToString()) ).Sum();
                // The threshold is inclusive: 38 → 11 → 2510, 16 → 7 → 2510, and 12 → 3 → 2502.
                sValue = (Tempsum >= 7) ? ResourceStrings.GetString(2510) : ResourceStrings.GetString(2502);
                LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { sValue };
            }
        }

        /// <summary>
        /// 各桁の合計の奇数偶数
        /// </summary>
        private void DigitSumOddEven()
        {
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            TEMPFormulaType.AllLottNumb = new List<string>() { ResourceStrings.GetString(2526), ResourceStrings.GetString(2518) };

            string sValue = string.Empty;
            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                int Tempsum = LottAnalyDataItem.AnalyLottNumb.First().ToString().Select( c => int.Parse(c.ToString()) ).Sum();
                // 29 → 11 → odd → 2526, and 28 → 10 → even → 2518.
                sValue = (Tempsum % 2 != 0) ? ResourceStrings.GetString(2526) : ResourceStrings.GetString(2518);
                LottAnalyDataItem.AnalyLottNumbTrans = new List<string>() { sValue };
            }
        }

        /// <summary>
        /// 選択分析（先頭６個を２桁表示）
        /// </summary>
        private void ChoiceItem()
        {
            // Unlike the single-number converters, this one produces one label per kept number,
            // against the 1-to-WinNumbCount label range.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            //２桁で表示に設定
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, WinNumbCount).Select( e => e.ToString("00") ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                // Take(6) keeps at most the first six numbers and yields fewer without throwing
                // when the list is short or empty. For example, [3, 17, 42, 5, 9, 11, 28] → "03",
                // "17", "42", "05", "09", "11".
                LottAnalyDataItem.AnalyLottNumbTrans = (from w in LottAnalyDataItem.AnalyLottNumb.Take(6) select w.ToString("00") ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（先頭６個を２桁表示）
        /// </summary>
        private void ChoiceItemAmount()
        {
            // Same conversion as ChoiceItem: up to six numbers, each padded to two digits.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            //２桁で表示に設定
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, WinNumbCount).Select( e => e.ToString("00") ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                LottAnalyDataItem.AnalyLottNumbTrans = (from w in LottAnalyDataItem.AnalyLottNumb.Take(6) select w.ToString("00") ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（先頭６個を２桁表示）
        /// </summary>
        private void ChoiceRekkaItem()
        {
            // Same conversion as ChoiceItem: up to six numbers, each padded to two digits.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            //２桁で表示に設定
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, WinNumbCount).Select( e => e.ToString("00") ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                LottAnalyDataItem.AnalyLottNumbTrans = (from w in LottAnalyDataItem.AnalyLottNumb.Take(6) select w.ToString("00") ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（全番号を２桁表示）
        /// </summary>
        private void ChoiceGender()
        {
            // Every number is converted with no limit on the count. An empty AnalyLottNumb gives
            // an empty list rather than an exception, unlike the converters that call First().
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            //２桁で表示に設定
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, WinNumbCount).Select( e => e.ToString("00") ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                // [5, 18, 33] → "05", "18", "33". Numbers of three or more digits keep all their
                // digits, because "00" only sets a minimum width.
                LottAnalyDataItem.AnalyLottNumbTrans = LottAnalyDataItem.AnalyLottNumb.Select( w => w.ToString("00") ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（全番号を２桁表示）
        /// </summary>
        private void ChoiceUnitSumm()
        {
            // Same conversion as ChoiceGender: every number padded to two digits against the
            // 1-to-WinNumbCount range.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            //２桁で表示に設定
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, WinNumbCount).Select( e => e.ToString("00") ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                LottAnalyDataItem.AnalyLottNumbTrans = LottAnalyDataItem.AnalyLottNumb.Select( w => w.ToString("00") ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（01～49を２桁表示）
        /// </summary>
        private void ChoiceUnit()
        {
            // The label range is fixed at 1 to 49 whatever WinNumbCount says. Every number in the
            // entry is padded to two digits.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            //２桁で表示に設定
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, 49).Select( e => e.ToString("00") ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                LottAnalyDataItem.AnalyLottNumbTrans = LottAnalyDataItem.AnalyLottNumb.Select( w => w.ToString("00") ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（01～49を２桁表示）
        /// </summary>
        private void ChoiceAge()
        {
            // Same as ChoiceUnit: a fixed 1-to-49 range, with every number padded.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            //２桁で表示に設定
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, 49).Select( e => e.ToString("00") ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                LottAnalyDataItem.AnalyLottNumbTrans = LottAnalyDataItem.AnalyLottNumb.Select( w => w.ToString("00") ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（01～49を２桁表示）
        /// </summary>
        private void ChoiceFirstUnitNumb()
        {
            // Same as ChoiceUnit: a fixed 1-to-49 range, with every number padded.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            //２桁で表示に設定
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, 49).Select( e => e.ToString("00") ).ToList();
            
            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                LottAnalyDataItem.AnalyLottNumbTrans = LottAnalyDataItem.AnalyLottNumb.Select( w => w.ToString("00") ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（01～49を２桁表示）
        /// </summary>
        private void ChoiceLastUnitNumb()
        {
            // Same as ChoiceUnit: a fixed 1-to-49 range, with every number padded.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            //２桁で表示に設定
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, 49).Select( e => e.ToString("00") ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                LottAnalyDataItem.AnalyLottNumbTrans = LottAnalyDataItem.AnalyLottNumb.Select( w => w.ToString("00") ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（01～49を２桁表示）
        /// </summary>
        private void ChoiceFirstUnitSumm()
        {
            // Same as ChoiceUnit: a fixed 1-to-49 range, with every number padded.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            //２桁で表示に設定
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, 49).Select( e => e.ToString("00") ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                LottAnalyDataItem.AnalyLottNumbTrans = LottAnalyDataItem.AnalyLottNumb.Select( w => w.ToString("00") ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（01～49を２桁表示）
        /// </summary>
        private void ChoiceLastUnitSumm()
        {
            // Same as ChoiceUnit: a fixed 1-to-49 range, with every number padded.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            //２桁で表示に設定
            TEMPFormulaType.AllLottNumb = Enumerable.Range(1, 49).Select( e => e.ToString("00") ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                LottAnalyDataItem.AnalyLottNumbTrans = LottAnalyDataItem.AnalyLottNumb.Select( w => w.ToString("00") ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（全番号の１の位）
        /// </summary>
        private void ChoiceBoisVariety()
        {
            // Produces the same label set as OnesDigit, but labels every number in the entry
            // instead of only the first.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            TEMPFormulaType.AllLottNumb = Enumerable.Range(0, WinNumbCount).Select( e => string.Concat(ResourceStrings.GetString(2056), e.ToString()) ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                // Takes the ones digit of each padded number: [12, 7, 30] → prefix + "2", prefix +
                // "7", prefix + "0". An empty AnalyLottNumb gives an empty list.
                LottAnalyDataItem.AnalyLottNumbTrans = LottAnalyDataItem.AnalyLottNumb.Select( w => string.Concat(ResourceStrings.GetString(2056), w.ToString("00").Last().ToString()) ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（全番号の１の位）
        /// </summary>
        private void ChoiceStatistics()
        {
            // Identical to ChoiceBoisVariety: a ones-digit label for each number under resource
            // string 2056.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            TEMPFormulaType.AllLottNumb = Enumerable.Range(0, WinNumbCount).Select( e => string.Concat(ResourceStrings.GetString(2056), e.ToString()) ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                LottAnalyDataItem.AnalyLottNumbTrans = LottAnalyDataItem.AnalyLottNumb.Select( w => string.Concat(ResourceStrings.GetString(2056), w.ToString("00").Last().ToString()) ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（全番号の１の位）
        /// </summary>
        private void ChoiceToPack()
        {
            // Identical to ChoiceBoisVariety: a ones-digit label for each number under resource
            // string 2056.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            TEMPFormulaType.AllLottNumb = Enumerable.Range(0, WinNumbCount).Select( e => string.Concat(ResourceStrings.GetString(2056), e.ToString()) ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                LottAnalyDataItem.AnalyLottNumbTrans = LottAnalyDataItem.AnalyLottNumb.Select( w => string.Concat(ResourceStrings.GetString(2056), w.ToString("00").Last().ToString()) ).ToList();
            }
        }

        /// <summary>
        /// 選択分析（全番号の１の位）
        /// </summary>
        private void ChoiceUnitNumber()
        {
            // Identical to ChoiceBoisVariety: a ones-digit label for each number under resource
            // string 2056.
            CFormulaSearchData TEMPFormulaType = (CFormulaSearchData)FormulaType;

            TEMPFormulaType.AllLottNumb = Enumerable.Range(0, WinNumbCount).Select( e => string.Concat(ResourceStrings.GetString(2056), e.ToString()) ).ToList();

            foreach (CLottAnalyData LottAnalyDataItem in TEMPFormulaType.LottAnalyData)
            {
                LottAnalyDataItem.AnalyLottNumbTrans = LottAnalyDataItem.AnalyLottNumb.Select( w => string.Concat(ResourceStrings.GetString(2056), w.ToString("00").Last().ToString()) ).ToList();
            }
        }
        #endregion
	}
}
