/*
 * Converts draw records into the rows and statistics a trend chart binds to. SetMissList and
 * SetLottNumbHash advance an array of per-position counts by one draw and pass it to
 * FormatNumbersItem. FormatNumbersItem fills a ChartBindData row from that array, then resets
 * every hit position to 0 so the same array can be fed into the next draw. GetIndexCount,
 * GetMaxConnect and GetMaxMissing reduce a list of such arrays column by column, treating 0 as a
 * hit, and SumDataFormat and ForecastFormat spread a list of values over the numbered row members.
 * SetChartLinePath adds line coordinates to rows, while GetFormatLottery and the GetTwo methods
 * format or categorise a single draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using lanleTor;
using zenleNo.Classs;

namespace elvaDex.ChartAllSee
{
    ///<summary>
    ///     图表分析数据处理
    ///</summary>
    internal static class AnalyHelper
    {
        /// <summary>
        /// Backing field for _cpApi; it stays null until the property is first read.
        /// </summary>
        private static ICpApi cpApi;

        ///<summary>
        ///     数据接口组件
        ///</summary>
        private static ICpApi _cpApi
        {
            // Creates the CpApi on first access and returns that same instance on every later
            // access, so a reader never gets null. Within this class only GetTwoPrimeNumberNumber
            // reads it.
            get
            {
                if (cpApi == null)
                {
                    // Built with the parameterless constructor; nothing in this class replaces or
                    // releases it afterwards, so one instance serves every later call.
                    cpApi = new CpApi();
                }
                return cpApi;
            }
        }

        /// <summary>
        ///     格式转换
        /// </summary>
        /// <param name="item"></param>
        /// <param name="issueLength"></param>
        /// <param name="isNumberPadLeft0"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        internal static ChartLottNumber GetFormatLottery(this CLottDataItem item, int issueLength, bool isNumberPadLeft0,
            string separator)
        {
            // Builds the display form of one draw, using the caller's separator. Issue keeps the
            // last issueLength characters of LottIssue: for "1234567" and issueLength 3, Skip(7 -
            // 3) leaves "567". If issueLength is longer than the issue, the skip count is
            // negative, Skip skips nothing and the whole issue is kept. Nmuber joins the numbers,
            // left-padded to two digits when isNumberPadLeft0 is set, so [3, 12, 7] with "," gives
            // "03,12,07" padded or "3,12,7" plain. NmuberSum is the plain sum as text, "22" here,
            // and IsMerge is always false.
            return new ChartLottNumber
            {
                Issue = new string(item.LottIssue.Skip(item.LottIssue.Length - issueLength).ToArray()),
                IsMerge = false,
                Nmuber =
                    isNumberPadLeft0
                        ? string.Join(separator,
                            item.LottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList())
                        : string.Join(separator, item.LottNumb.Select(a => a).ToList<int>()),
                NmuberSum =
                    item.LottNumb.Sum().ToString()
            };
        }

        /// <summary>
        ///     格式转换
        /// </summary>
        /// <param name="item"></param>
        /// <param name="issueLength"></param>
        /// <param name="isNumberPadLeft0"></param>
        /// <returns></returns>
        internal static ChartLottNumber GetFormatLottery(this CLottDataItem item, int issueLength, bool isNumberPadLeft0 = false)
        {
            // Same conversion as the overload above, but the separator is always ", " (comma and
            // space), so [3, 12, 7] becomes "3, 12, 7", or "03, 12, 07" when padding is on.
            // Padding is off when the argument is omitted. A call that passes only the item, the
            // length and a bool resolves here, because the other overload also needs the
            // separator. PadLeft only fills strings shorter than two characters, so a value of 100
            // stays "100".
            return new ChartLottNumber
            {
                Issue = new string(item.LottIssue.Skip(item.LottIssue.Length - issueLength).ToArray()),
                IsMerge = false,
                Nmuber =
                    isNumberPadLeft0
                        ? string.Join(", ", item.LottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList())
                        : string.Join<int>(", ", item.LottNumb.Select(a => a).ToList<int>()),
                NmuberSum =
                    item.LottNumb.Sum().ToString()
            };
        }

        /// <summary>
        ///     设置遗漏列表
        /// </summary>
        /// <param name="oldMissValues"></param>
        /// <param name="thanValue"></param>
        /// <param name="disValues"></param>
        /// <param name="numberItemX"></param>
        /// <returns></returns>
        internal static int[] SetMissList(this List<string> disValues, int[] oldMissValues, int thanValue,
            out ChartBindData numberItemX)
        {
            // Advances every position's miss count by one draw, in place on the caller's array.
            // Position i stands for value i, and the position equal to thanValue is this draw's
            // hit. Example: oldMissValues [2, 0, 5] with thanValue 1 becomes [3, -1, 6]. The row
            // then shows "3", disValues[1] and "6", and the array comes back as [3, 0, 6]. A
            // thanValue outside 0..Length-1 matches no position, so every count grows by one.
            for (int i = 0; i < oldMissValues.Length; i++)
            {
                // thanValue is a single index, so at most one position per call is marked as the
                // hit.
                if (i.Equals(thanValue))
                {
                    // The -1 is only a marker: FormatNumbersItem treats any value of -1 or less as
                    // a hit, shows it, and resets it to 0 before returning. The exception is its
                    // early return when disValues has more entries than the array has positions;
                    // in that case the -1 stays in the array.
                    oldMissValues[i] = -1;
                    continue;
                }
                else
                {
                    // Missed positions keep counting up from their previous value, so a stored
                    // value is the number of draws since that position was last reset to 0 by a
                    // hit.
                    oldMissValues[i] = oldMissValues[i] + 1;
                }
            }
            // The array returned is the same instance the caller passed in, now rewritten by
            // FormatNumbersItem. numberItemX gets DispalyNumb = thanValue, which SetChartLinePath
            // uses as the column when placing the line for this row.
            return FormatNumbersItem(disValues, oldMissValues, thanValue, out numberItemX);
        }

        /// <summary>
        ///     加载冷热趋势图
        /// </summary>
        /// <param name="disValues"></param>
        /// <param name="oldNHashValues"></param>
        /// <param name="lottNumb"></param>
        /// <param name="numberItemX"></param>
        /// <returns></returns>
        internal static int[] SetLottNumbHash(this List<string> disValues, int[] oldNHashValues, List<int> lottNumb,
            out ChartBindData numberItemX)
        {
            // Like SetMissList, but for a draw holding several numbers, and it records how often
            // each value came up. For position i, LongCount counts the entries of lottNumb equal
            // to i. A hit stores minus that count; a miss adds one to the previous value. Numbers
            // outside 0..Length-1 match no position and have no effect. Example: old [0, 3, 1, 4]
            // with lottNumb [1, 1, 1, 3] gives [1, -3, 2, -1].
            for (int i = 0; i < oldNHashValues.Length; i++)
            {
                // LongCount returns a long, but the count can be no larger than lottNumb.Count,
                // which is an int, so the cast keeps the value.
                int cou = (int) lottNumb.LongCount(a => a.Equals(i));
                // A negative value describes this draw only, -1 for one occurrence and -3 for
                // three. It does not carry into the next call, because FormatNumbersItem turns
                // every negative entry back into 0.
                oldNHashValues[i] = cou >= 1 ? -cou : oldNHashValues[i] + 1;
            }

            // Clamps repeat counts so that only two hit levels remain: -1 for a value drawn once,
            // -2 for a value drawn twice or more. Continuing the example, [1, -3, 2, -1] becomes
            // [1, -2, 2, -1].
            for (int i = 0; i < oldNHashValues.Length; i++)
            {
                if (oldNHashValues[i] < -2)
                {
                    oldNHashValues[i] = -2;
                }
            }

            // Passes -1 as dispalyNumb because a draw of several numbers has no single hit column.
            // For the example, the row shows "1", then disValues[1] marked "-2", then "2", then
            // disValues[3] marked "-1", and [1, 0, 2, 0] is returned. Because these rows all carry
            // DispalyNumb -1, SetChartLinePath places their points at (addInt - 1) * 21 - 10.5.
            return FormatNumbersItem(disValues, oldNHashValues, -1, out numberItemX);
        }

        /// <summary>
        ///     遗漏、一码与多码处理
        /// </summary>
        /// <param name="valueItem"></param>
        internal static void SetChartLinePath(this ChartBindData[] valueItem, int addInt)
        {
            // Adds connector coordinates between consecutive rows, writing into the items
            // themselves. Each row gets a top segment from the previous row's column to its own,
            // and a bottom segment from its own column to the next row's. Both segments pass
            // through the row's own column at y 31.
            ChartBindData x0 = new ChartBindData();
            ChartBindData x1 = new ChartBindData();
            ChartBindData x2 = new ChartBindData();

            // An empty array does nothing. A one-element array fails both guards below, so it gets
            // no coordinates at all.
            for (int i = 0; i < valueItem.Length; i++)
            {
                // x0 is null at the first index and x2 is null at the last. The guards below keep
                // both from being dereferenced there.
                x0 = i > 0 ? valueItem[i - 1] : null;
                x1 = valueItem[i];
                x2 = i < valueItem.Length - 1 ? valueItem[i + 1] : null;

                // The first row has no predecessor, so its Top members keep whatever values they
                // already had.
                if (i > 0)
                {
                    // Column centre: (DispalyNumb + addInt) * 21 - 10.5 is the middle of a
                    // 21-unit-wide cell counted from 1. For example, DispalyNumb 3 with addInt 0
                    // gives 52.5, the middle of the third cell, which spans 42 to 63. addInt
                    // shifts every point by whole cells. The top segment runs from the previous
                    // row's column at y 9 to this row's column at y 31.
                    x1.TopX1 = (x0.DispalyNumb + addInt)*21 - 10.5;
                    x1.TopX2 = (x1.DispalyNumb + addInt)*21 - 10.5;
                    // The vertical extents are fixed, 9 to 31 for the top segment and 31 to 51 for
                    // the bottom, so every row uses the same heights whatever its columns.
                    x1.TopY1 = 9;
                    x1.TopY2 = 31;
                }

                // The last row has no successor, so its Bottom members are left untouched. The
                // bottom segment uses the same x formula, running from this row's column at y 31
                // to the next row's column at y 51.
                if (i < valueItem.Length - 1)
                {
                    x1.BottomX1 = (x1.DispalyNumb + addInt)*21 - 10.5;
                    x1.BottomX2 = (x2.DispalyNumb + addInt)*21 - 10.5;
                    x1.BottomY1 = 31;
                    x1.BottomY2 = 51;
                }
            }
        }

        /// <summary>
        ///     遗漏总计
        /// </summary>
        /// <param name="missList"></param>
        /// <returns></returns>
        internal static List<int> GetIndexCount(this List<int[]> missList)
        {
            // Counts, per column, how many rows hold 0. In arrays returned by FormatNumbersItem, 0
            // marks a hit. Example: rows [0, 2], [1, 0], [0, 1] give [2, 1]. The number of columns
            // is taken from the first row, so an empty list throws at missList[0]. A row shorter
            // than the first throws IndexOutOfRangeException inside the lambda.
            List<int> count = new List<int>();
            int where = 0;
            for (int i = 0; i < missList[0].Length; i++)
            {
                where = missList.Where(a => a[i] == 0).Count();
                // One entry per column in column order, so index k of the result belongs to
                // position k of the rows.
                count.Add(where);
            }
            return count;
        }

        /// <summary>
        ///     最大连出
        /// </summary>
        /// <param name="missList"></param>
        /// <returns></returns>
        internal static List<int> GetMaxConnect(this List<int[]> missList)
        {
            // Longest run of consecutive rows holding 0 in each column. t counts the current run
            // and max keeps the best run seen. Example: a column reading 0, 0, 3, 0, 0, 0, 1 has
            // runs of 2 and 3, so the result is 3. An empty list throws at missList[0], as in
            // GetIndexCount.
            List<int> count = new List<int>();
            for (int i = 0; i < missList[0].Length; i++)
            {
                int max = 0;
                int t = 0;
                // Rows are read in list order, so a run means consecutive draws only if the list
                // is kept in draw order.
                for (int k = 0; k < missList.Count; k++)
                {
                    if (missList[k][i] == 0)
                    {
                        t++;
                    }
                    else
                    {
                        // Any non-zero value ends the run, including a -1 or -2 marker left in an
                        // array after FormatNumbersItem's early return.
                        t = 0;
                    }
                    // max is updated after every row, not only when a run breaks, so a run that
                    // lasts to the final row is still counted.
                    max = t > max ? t : max;
                }
                count.Add(max);
            }
            return count;
        }

        /// <summary>
        ///     历史最大遗漏
        /// </summary>
        /// <param name="missList"></param>
        /// <returns></returns>
        internal static List<int> GetMaxMissing(this List<int[]> missList)
        {
            // Largest positive value in each column, or 0 when the column has none. If the rows
            // are arrays returned by SetMissList, a value is the number of draws since the last
            // hit, so the column maximum is the longest gap seen. Example: a column 0, 1, 2, 3, 0,
            // 1 gives 3.
            List<int> count = new List<int>();
            List<int> c;
            for (int i = 0; i < missList[0].Length; i++)
            {
                int max = 0;
                // Zeros and negatives are filtered out before taking the maximum. In a column 0,
                // 2, 5, 0, 1 the candidates are 2, 5 and 1, giving 5.
                c = missList.Where(a => a[i] >= 1).Select(a => a[i]).ToList();
                // The Count check keeps Max off an empty sequence, where it would throw
                // InvalidOperationException. A column with no positive value therefore reports 0.
                if (c.Count >= 1)
                {
                    max = c.Max();
                }
                count.Add(max);
            }
            return count;
        }

        /// <summary>
        ///     大小
        /// </summary>
        /// <param name="lottNumb"></param>
        /// <param name="minBigNumb"></param>
        /// <returns></returns>
        internal static int GetTwoSizeNumber(List<int> lottNumb, int minBigNumb)
        {
            // Codes the big/small pattern of two numbers, where big means greater than minBigNumb:
            // 0 both big, 3 both small, 1 big then small, 2 small then big. Example with
            // minBigNumb 4: [7, 2] has one big and one small, so it passes neither count test and
            // returns 1. [7, 9] returns 0.
            int Increase = -1;

            // The two count tests scan the whole list, not just the first two entries. With three
            // or more numbers, one kind always reaches two, so the result is 0 or 3. 0 wins when
            // both kinds reach two; for example, [1, 2, 8, 9] with minBigNumb 4 returns 0.
            if (lottNumb.FindAll(a => a > minBigNumb).Count >= 2)
            {
                Increase = 0;
            }
            else if (lottNumb.FindAll(a => a <= minBigNumb).Count >= 2)
            {
                Increase = 3;
            }
            else if (lottNumb[0] > minBigNumb && lottNumb[1] <= minBigNumb)
            {
                Increase = 1;
            }
            else if (lottNumb[0] <= minBigNumb && lottNumb[1] > minBigNumb)
            {
                Increase = 2;
            }
            return Increase;
        }

        /// <summary>
        ///     单双
        /// </summary>
        /// <param name="lottNumb"></param>
        /// <returns></returns>
        internal static int GetTwoSingleDoubleNumber(List<int> lottNumb)
        {
            // Same coding as GetTwoSizeNumber, with odd in place of big: 0 both odd, 3 both even,
            // 1 odd then even, 2 even then odd. Oddness is tested with % 2 != 0. That also holds
            // for negative odd numbers, since in C# their remainder is -1. Example: [5, 8] returns
            // 1, and [4, 6, 9] has two evens and returns 3.
            int Increase = -1;

            // FindAll scans the whole list, so, as with big/small, three or more numbers always
            // end at this test or the next one.
            if (lottNumb.FindAll(a => a%2 != 0).Count >= 2)
            {
                Increase = 0;
            }
            else if (lottNumb.FindAll(a => a%2 == 0).Count >= 2)
            {
                Increase = 3;
            }
            else if (lottNumb[0]%2 != 0 && lottNumb[1]%2 == 0)
            {
                Increase = 1;
            }
            else if (lottNumb[0]%2 == 0 && lottNumb[1]%2 != 0)
            {
                Increase = 2;
            }

            return Increase;
        }

        /// <summary>
        ///     质合
        /// </summary>
        /// <param name="lottNumb"></param>
        /// <returns></returns>
        internal static int GetTwoPrimeNumberNumber(List<int> lottNumb)
        {
            // Codes a prime/non-prime pattern in the same way: 0 both prime, 3 neither prime, 1
            // prime then not, 2 not then prime. Primality is whatever IsPrimeNumber on the shared
            // CpApi instance reports. If it reports 3 as prime and 4 as not, [3, 4] maps to [1,
            // 0], sums to 1, and returns 1.
            int Increase = -1;

            // Every number in the list is mapped to 1 or 0, not just the first two, so the sums
            // below cover the whole list.
            int[] temp = lottNumb
                .Select(a => _cpApi.IsPrimeNumber(a) ? 1 : 0)
                .ToArray();

            // These tests compare exact sums, so longer lists behave differently from the other
            // two coders. With three numbers, a sum of 3 or 1 falls through to the positional
            // checks; three primes give temp[0] = temp[1] = 1, which matches neither check and
            // leaves -1. A single non-prime sums to 0 and returns 3 without reading temp[1]. A
            // single prime throws IndexOutOfRangeException at temp[1].
            if (temp.Sum() == 2)
            {
                Increase = 0;
            }
            else if (temp.Sum() == 0)
            {
                Increase = 3;
            }
            else if (temp[0] == 1 && temp[1] == 0)
            {
                Increase = 1;
            }
            else if (temp[0] == 0 && temp[1] == 1)
            {
                Increase = 2;
            }

            return Increase;
        }

        /// <summary>
        ///     练习册数据格式化
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        internal static ChartBindData SumDataFormat(this List<int> values)
        {
            // Spreads a list of values over the PT1..PT80 members, value i going to PT(i+1). For
            // example, [2, 0, 5] sets PT1 "2", PT2 "0" and PT3 "5". IsUserUse is false on every
            // row built here. Entries past the 80th match no case and are dropped. Members beyond
            // the list length keep whatever ChartBindData gives them on construction.
            ChartBindData item = new ChartBindData
            {
                IsUserUse = false
            };

            // The switch maps the loop index to a member by name. Each case ends with continue, so
            // exactly one member is written per value.
            for (int i = 0; i < values.Count; i++)
            {
                switch (i)
                {
                    // Case labels are zero-based and member names one-based, so case n reads
                    // values[n] and writes PT(n+1).
                    case 0:
                        item.PT1 = values[0].ToString();
                        continue;
                    case 1:
                        item.PT2 = values[1].ToString();
                        continue;
                    case 2:
                        item.PT3 = values[2].ToString();
                        continue;
                    case 3:
                        item.PT4 = values[3].ToString();
                        continue;
                    case 4:
                        item.PT5 = values[4].ToString();
                        continue;
                    case 5:
                        item.PT6 = values[5].ToString();
                        continue;
                    case 6:
                        item.PT7 = values[6].ToString();
                        continue;
                    case 7:
                        item.PT8 = values[7].ToString();
                        continue;
                    case 8:
                        item.PT9 = values[8].ToString();
                        continue;
                    case 9:
                        item.PT10 = values[9].ToString();
                        continue;
                    case 10:
                        item.PT11 = values[10].ToString();
                        continue;
                    case 11:
                        item.PT12 = values[11].ToString();
                        continue;
                    case 12:
                        item.PT13 = values[12].ToString();
                        continue;
                    case 13:
                        item.PT14 = values[13].ToString();
                        continue;
                    case 14:
                        item.PT15 = values[14].ToString();
                        continue;
                    case 15:
                        item.PT16 = values[15].ToString();
                        continue;
                    case 16:
                        item.PT17 = values[16].ToString();
                        continue;
                    case 17:
                        item.PT18 = values[17].ToString();
                        continue;
                    case 18:
                        item.PT19 = values[18].ToString();
                        continue;
                    case 19:
                        item.PT20 = values[19].ToString();
                        continue;
                    case 20:
                        item.PT21 = values[20].ToString();
                        continue;
                    case 21:
                        item.PT22 = values[21].ToString();
                        continue;
                    case 22:
                        item.PT23 = values[22].ToString();
                        continue;
                    case 23:
                        item.PT24 = values[23].ToString();
                        continue;
                    case 24:
                        item.PT25 = values[24].ToString();
                        continue;
                    case 25:
                        item.PT26 = values[25].ToString();
                        continue;
                    case 26:
                        item.PT27 = values[26].ToString();
                        continue;
                    case 27:
                        item.PT28 = values[27].ToString();
                        continue;
                    case 28:
                        item.PT29 = values[28].ToString();
                        continue;
                    case 29:
                        item.PT30 = values[29].ToString();
                        continue;
                    case 30:
                        item.PT31 = values[30].ToString();
                        continue;
                    case 31:
                        item.PT32 = values[31].ToString();
                        continue;
                    case 32:
                        item.PT33 = values[32].ToString();
                        continue;
                    case 33:
                        item.PT34 = values[33].ToString();
                        continue;
                    case 34:
                        item.PT35 = values[34].ToString();
                        continue;
                    case 35:
                        item.PT36 = values[35].ToString();
                        continue;
                    case 36:
                        item.PT37 = values[36].ToString();
                        continue;
                    case 37:
                        item.PT38 = values[37].ToString();
                        continue;
                    case 38:
                        item.PT39 = values[38].ToString();
                        continue;
                    case 39:
                        item.PT40 = values[39].ToString();
                        continue;
                    case 40:
                        item.PT41 = values[40].ToString();
                        continue;
                    case 41:
                        item.PT42 = values[41].ToString();
                        continue;
                    case 42:
                        item.PT43 = values[42].ToString();
                        continue;
                    case 43:
                        item.PT44 = values[43].ToString();
                        continue;
                    case 44:
                        item.PT45 = values[44].ToString();
                        continue;
                    case 45:
                        item.PT46 = values[45].ToString();
                        continue;
                    case 46:
                        item.PT47 = values[46].ToString();
                        continue;
                    case 47:
                        item.PT48 = values[47].ToString();
                        continue;
                    case 48:
                        item.PT49 = values[48].ToString();
                        continue;
                    case 49:
                        item.PT50 = values[49].ToString();
                        continue;
                    case 50:
                        item.PT51 = values[50].ToString();
                        continue;
                    case 51:
                        item.PT52 = values[51].ToString();
                        continue;
                    case 52:
                        item.PT53 = values[52].ToString();
                        continue;
                    case 53:
                        item.PT54 = values[53].ToString();
                        continue;
                    case 54:
                        item.PT55 = values[54].ToString();
                        continue;
                    case 55:
                        item.PT56 = values[55].ToString();
                        continue;
                    case 56:
                        item.PT57 = values[56].ToString();
                        continue;
                    case 57:
                        item.PT58 = values[57].ToString();
                        continue;
                    case 58:
                        item.PT59 = values[58].ToString();
                        continue;
                    case 59:
                        item.PT60 = values[59].ToString();
                        continue;
                    case 60:
                        item.PT61 = values[60].ToString();
                        continue;
                    case 61:
                        item.PT62 = values[61].ToString();
                        continue;
                    case 62:
                        item.PT63 = values[62].ToString();
                        continue;
                    case 63:
                        item.PT64 = values[63].ToString();
                        continue;
                    case 64:
                        item.PT65 = values[64].ToString();
                        continue;
                    case 65:
                        item.PT66 = values[65].ToString();
                        continue;
                    case 66:
                        item.PT67 = values[66].ToString();
                        continue;
                    case 67:
                        item.PT68 = values[67].ToString();
                        continue;
                    case 68:
                        item.PT69 = values[68].ToString();
                        continue;
                    case 69:
                        item.PT70 = values[69].ToString();
                        continue;
                    case 70:
                        item.PT71 = values[70].ToString();
                        continue;
                    case 71:
                        item.PT72 = values[71].ToString();
                        continue;
                    case 72:
                        item.PT73 = values[72].ToString();
                        continue;
                    case 73:
                        item.PT74 = values[73].ToString();
                        continue;
                    case 74:
                        item.PT75 = values[74].ToString();
                        continue;
                    case 75:
                        item.PT76 = values[75].ToString();
                        continue;
                    case 76:
                        item.PT77 = values[76].ToString();
                        continue;
                    case 77:
                        item.PT78 = values[77].ToString();
                        continue;
                    case 78:
                        item.PT79 = values[78].ToString();
                        continue;
                    case 79:
                        item.PT80 = values[79].ToString();
                        // Index 79 is the last mapped position. A wider row would need another
                        // case and a matching ChartBindData member, since the mapping is written
                        // out by hand.
                        continue;
                }
            }
            // A new item is returned on each call; the input list is only read.
            return item;
        }

        /// <summary>
        ///     格式化数据
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        internal static ChartBindData ForecastFormat(this List<int> values, bool isUserUse)
        {
            // Same index-to-member spreading as SumDataFormat, but into PT1is..PT80is, with
            // IsUserUse taken from the caller instead of being forced to false. For example, [4,
            // 1] sets PT1is "4" and PT2is "1". The PT1..PT80 members are not set here.
            ChartBindData item = new ChartBindData
            {
                IsUserUse = isUserUse
            };

            for (int i = 0; i < values.Count; i++)
            {
                switch (i)
                {
                    // Case n reads values[n] into PT(n+1)is; values past index 79 are ignored, as
                    // in SumDataFormat.
                    case 0:
                        item.PT1is = values[0].ToString();
                        continue;
                    case 1:
                        item.PT2is = values[1].ToString();
                        continue;
                    case 2:
                        item.PT3is = values[2].ToString();
                        continue;
                    case 3:
                        item.PT4is = values[3].ToString();
                        continue;
                    case 4:
                        item.PT5is = values[4].ToString();
                        continue;
                    case 5:
                        item.PT6is = values[5].ToString();
                        continue;
                    case 6:
                        item.PT7is = values[6].ToString();
                        continue;
                    case 7:
                        item.PT8is = values[7].ToString();
                        continue;
                    case 8:
                        item.PT9is = values[8].ToString();
                        continue;
                    case 9:
                        item.PT10is = values[9].ToString();
                        continue;
                    case 10:
                        item.PT11is = values[10].ToString();
                        continue;
                    case 11:
                        item.PT12is = values[11].ToString();
                        continue;
                    case 12:
                        item.PT13is = values[12].ToString();
                        continue;
                    case 13:
                        item.PT14is = values[13].ToString();
                        continue;
                    case 14:
                        item.PT15is = values[14].ToString();
                        continue;
                    case 15:
                        item.PT16is = values[15].ToString();
                        continue;
                    case 16:
                        item.PT17is = values[16].ToString();
                        continue;
                    case 17:
                        item.PT18is = values[17].ToString();
                        continue;
                    case 18:
                        item.PT19is = values[18].ToString();
                        continue;
                    case 19:
                        item.PT20is = values[19].ToString();
                        continue;
                    case 20:
                        item.PT21is = values[20].ToString();
                        continue;
                    case 21:
                        item.PT22is = values[21].ToString();
                        continue;
                    case 22:
                        item.PT23is = values[22].ToString();
                        continue;
                    case 23:
                        item.PT24is = values[23].ToString();
                        continue;
                    case 24:
                        item.PT25is = values[24].ToString();
                        continue;
                    case 25:
                        item.PT26is = values[25].ToString();
                        continue;
                    case 26:
                        item.PT27is = values[26].ToString();
                        continue;
                    case 27:
                        item.PT28is = values[27].ToString();
                        continue;
                    case 28:
                        item.PT29is = values[28].ToString();
                        continue;
                    case 29:
                        item.PT30is = values[29].ToString();
                        continue;
                    case 30:
                        item.PT31is = values[30].ToString();
                        continue;
                    case 31:
                        item.PT32is = values[31].ToString();
                        continue;
                    case 32:
                        item.PT33is = values[32].ToString();
                        continue;
                    case 33:
                        item.PT34is = values[33].ToString();
                        continue;
                    case 34:
                        item.PT35is = values[34].ToString();
                        continue;
                    case 35:
                        item.PT36is = values[35].ToString();
                        continue;
                    case 36:
                        item.PT37is = values[36].ToString();
                        continue;
                    case 37:
                        item.PT38is = values[37].ToString();
                        continue;
                    case 38:
                        item.PT39is = values[38].ToString();
                        continue;
                    case 39:
                        item.PT40is = values[39].ToString();
                        continue;
                    case 40:
                        item.PT41is = values[40].ToString();
                        continue;
                    case 41:
                        item.PT42is = values[41].ToString();
                        continue;
                    case 42:
                        item.PT43is = values[42].ToString();
                        continue;
                    case 43:
                        item.PT44is = values[43].ToString();
                        continue;
                    case 44:
                        item.PT45is = values[44].ToString();
                        continue;
                    case 45:
                        item.PT46is = values[45].ToString();
                        continue;
                    case 46:
                        item.PT47is = values[46].ToString();
                        continue;
                    case 47:
                        item.PT48is = values[47].ToString();
                        continue;
                    case 48:
                        item.PT49is = values[48].ToString();
                        continue;
                    case 49:
                        item.PT50is = values[49].ToString();
                        continue;
                    case 50:
                        item.PT51is = values[50].ToString();
                        continue;
                    case 51:
                        item.PT52is = values[51].ToString();
                        continue;
                    case 52:
                        item.PT53is = values[52].ToString();
                        continue;
                    case 53:
                        item.PT54is = values[53].ToString();
                        continue;
                    case 54:
                        item.PT55is = values[54].ToString();
                        continue;
                    case 55:
                        item.PT56is = values[55].ToString();
                        continue;
                    case 56:
                        item.PT57is = values[56].ToString();
                        continue;
                    case 57:
                        item.PT58is = values[57].ToString();
                        continue;
                    case 58:
                        item.PT59is = values[58].ToString();
                        continue;
                    case 59:
                        item.PT60is = values[59].ToString();
                        continue;
                    case 60:
                        item.PT61is = values[60].ToString();
                        continue;
                    case 61:
                        item.PT62is = values[61].ToString();
                        continue;
                    case 62:
                        item.PT63is = values[62].ToString();
                        continue;
                    case 63:
                        item.PT64is = values[63].ToString();
                        continue;
                    case 64:
                        item.PT65is = values[64].ToString();
                        continue;
                    case 65:
                        item.PT66is = values[65].ToString();
                        continue;
                    case 66:
                        item.PT67is = values[66].ToString();
                        continue;
                    case 67:
                        item.PT68is = values[67].ToString();
                        continue;
                    case 68:
                        item.PT69is = values[68].ToString();
                        continue;
                    case 69:
                        item.PT70is = values[69].ToString();
                        continue;
                    case 70:
                        item.PT71is = values[70].ToString();
                        continue;
                    case 71:
                        item.PT72is = values[71].ToString();
                        continue;
                    case 72:
                        item.PT73is = values[72].ToString();
                        continue;
                    case 73:
                        item.PT74is = values[73].ToString();
                        continue;
                    case 74:
                        item.PT75is = values[74].ToString();
                        continue;
                    case 75:
                        item.PT76is = values[75].ToString();
                        continue;
                    case 76:
                        item.PT77is = values[76].ToString();
                        continue;
                    case 77:
                        item.PT78is = values[77].ToString();
                        continue;
                    case 78:
                        item.PT79is = values[78].ToString();
                        continue;
                    // Last mapped index; an 81st value has no case and is skipped.
                    case 79:
                        item.PT80is = values[79].ToString();
                        continue;
                }
            }
            // The returned item is new; the input list is not changed.
            return item;
        }

        /// <summary>
        ///     设置走势数据
        /// </summary>
        /// <param name="allResourList"></param>
        /// <param name="oldMissList"></param>
        /// <param name="numberItemX"></param>
        /// <returns></returns>
        internal static int[] FormatNumbersItem(List<string> allResourList, int[] oldMissList, int dispalyNumb,
            out ChartBindData numberItemX)
        {

            // Builds one chart row from a miss array and the display strings, then rewrites the
            // array for the next draw. numberItemX is created first so the out value is always
            // assigned, even on the early return. DispalyNumb is the hit column passed by
            // SetMissList, or -1 from SetLottNumbHash.
            numberItemX = new ChartBindData
            {
                
                DispalyNumb = dispalyNumb
            };

            // Requires no more display strings than miss positions. If there are more, the method
            // returns at once: numberItemX carries only DispalyNumb, no PT members are set, and
            // the array comes back without its negative markers reset, so a -1 or -2 stays in it.
            if (allResourList.Count > oldMissList.Length)
            {
                return oldMissList;
            }

            // Only the first allResourList.Count positions are written, and only indexes 0..79
            // have a case. For example, 10 strings against a 12-slot array fill PT1..PT10, yet the
            // reset loop below still covers all 12 slots.
            for (int i = 0; i < allResourList.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        // A value of -1 or less is a hit. PT1is takes the marker ("-1" for a
                        // single hit, "-2" for a repeat from SetLottNumbHash), and PT1 shows the
                        // display string for that position. Otherwise PT1is is emptied and PT1
                        // shows the miss count. Example: a -1 at position 0 with allResourList[0]
                        // "01" gives PT1 "01" and PT1is "-1"; a count of 4 gives PT1 "4" and PT1is
                        // "".
                        if (oldMissList[0] <= -1)
                        {
                            numberItemX.PT1is = oldMissList[0].ToString();
                            numberItemX.PT1 = allResourList[0];
                        }
                        else
                        {
                            // The empty string is set explicitly, so a non-hit column carries ""
                            // whatever ChartBindData starts with.
                            numberItemX.PT1is = "";
                            numberItemX.PT1 = oldMissList[0].ToString();
                        }
                        continue;
                    // Cases 1 to 79 repeat case 0 with the index shifted: case n tests
                    // oldMissList[n], reads allResourList[n], and writes PT(n+1)is and PT(n+1).
                    case 1:
                        if (oldMissList[1] <= -1)
                        {
                            numberItemX.PT2is = oldMissList[1].ToString();
                            numberItemX.PT2 = allResourList[1];
                        }
                        else
                        {
                            numberItemX.PT2is = "";
                            numberItemX.PT2 = oldMissList[1].ToString();
                        }
                        continue;
                    case 2:
                        if (oldMissList[2] <= -1)
                        {
                            numberItemX.PT3is = oldMissList[2].ToString();
                            numberItemX.PT3 = allResourList[2];
                        }
                        else
                        {
                            numberItemX.PT3is = "";
                            numberItemX.PT3 = oldMissList[2].ToString();
                        }
                        continue;
                    case 3:
                        if (oldMissList[3] <= -1)
                        {
                            numberItemX.PT4is = oldMissList[3].ToString();
                            numberItemX.PT4 = allResourList[3];
                        }
                        else
                        {
                            numberItemX.PT4is = "";
                            numberItemX.PT4 = oldMissList[3].ToString();
                        }
                        continue;
                    case 4:
                        if (oldMissList[4] <= -1)
                        {
                            numberItemX.PT5is = oldMissList[4].ToString();
                            numberItemX.PT5 = allResourList[4];
                        }
                        else
                        {
                            numberItemX.PT5is = "";
                            numberItemX.PT5 = oldMissList[4].ToString();
                        }
                        continue;
                    case 5:
                        if (oldMissList[5] <= -1)
                        {
                            numberItemX.PT6is = oldMissList[5].ToString();
                            numberItemX.PT6 = allResourList[5];
                        }
                        else
                        {
                            numberItemX.PT6is = "";
                            numberItemX.PT6 = oldMissList[5].ToString();
                        }
                        continue;
                    case 6:
                        if (oldMissList[6] <= -1)
                        {
                            numberItemX.PT7is = oldMissList[6].ToString();
                            numberItemX.PT7 = allResourList[6];
                        }
                        else
                        {
                            numberItemX.PT7is = "";
                            numberItemX.PT7 = oldMissList[6].ToString();
                        }
                        continue;
                    case 7:
                        if (oldMissList[7] <= -1)
                        {
                            numberItemX.PT8is = oldMissList[7].ToString();
                            numberItemX.PT8 = allResourList[7];
                        }
                        else
                        {
                            numberItemX.PT8is = "";
                            numberItemX.PT8 = oldMissList[7].ToString();
                        }
                        continue;
                    case 8:
                        if (oldMissList[8] <= -1)
                        {
                            numberItemX.PT9is = oldMissList[8].ToString();
                            numberItemX.PT9 = allResourList[8];
                        }
                        else
                        {
                            numberItemX.PT9is = "";
                            numberItemX.PT9 = oldMissList[8].ToString();
                        }
                        continue;
                    case 9:
                        if (oldMissList[9] <= -1)
                        {
                            numberItemX.PT10is = oldMissList[9].ToString();
                            numberItemX.PT10 = allResourList[9];
                        }
                        else
                        {
                            numberItemX.PT10is = "";
                            numberItemX.PT10 = oldMissList[9].ToString();
                        }
                        continue;
                    case 10:
                        if (oldMissList[10] <= -1)
                        {
                            numberItemX.PT11is = oldMissList[10].ToString();
                            numberItemX.PT11 = allResourList[10];
                        }
                        else
                        {
                            numberItemX.PT11is = "";
                            numberItemX.PT11 = oldMissList[10].ToString();
                        }
                        continue;
                    case 11:
                        if (oldMissList[11] <= -1)
                        {
                            numberItemX.PT12is = oldMissList[11].ToString();
                            numberItemX.PT12 = allResourList[11];
                        }
                        else
                        {
                            numberItemX.PT12is = "";
                            numberItemX.PT12 = oldMissList[11].ToString();
                        }
                        continue;
                    case 12:
                        if (oldMissList[12] <= -1)
                        {
                            numberItemX.PT13is = oldMissList[12].ToString();
                            numberItemX.PT13 = allResourList[12];
                        }
                        else
                        {
                            numberItemX.PT13is = "";
                            numberItemX.PT13 = oldMissList[12].ToString();
                        }
                        continue;
                    case 13:
                        if (oldMissList[13] <= -1)
                        {
                            numberItemX.PT14is = oldMissList[13].ToString();
                            numberItemX.PT14 = allResourList[13];
                        }
                        else
                        {
                            numberItemX.PT14is = "";
                            numberItemX.PT14 = oldMissList[13].ToString();
                        }
                        continue;
                    case 14:
                        if (oldMissList[14] <= -1)
                        {
                            numberItemX.PT15is = oldMissList[14].ToString();
                            numberItemX.PT15 = allResourList[14];
                        }
                        else
                        {
                            numberItemX.PT15is = "";
                            numberItemX.PT15 = oldMissList[14].ToString();
                        }
                        continue;
                    case 15:
                        if (oldMissList[15] <= -1)
                        {
                            numberItemX.PT16is = oldMissList[15].ToString();
                            numberItemX.PT16 = allResourList[15];
                        }
                        else
                        {
                            numberItemX.PT16is = "";
                            numberItemX.PT16 = oldMissList[15].ToString();
                        }
                        continue;
                    case 16:
                        if (oldMissList[16] <= -1)
                        {
                            numberItemX.PT17is = oldMissList[16].ToString();
                            numberItemX.PT17 = allResourList[16];
                        }
                        else
                        {
                            numberItemX.PT17is = "";
                            numberItemX.PT17 = oldMissList[16].ToString();
                        }
                        continue;
                    case 17:
                        if (oldMissList[17] <= -1)
                        {
                            numberItemX.PT18is = oldMissList[17].ToString();
                            numberItemX.PT18 = allResourList[17];
                        }
                        else
                        {
                            numberItemX.PT18is = "";
                            numberItemX.PT18 = oldMissList[17].ToString();
                        }
                        continue;
                    case 18:
                        if (oldMissList[18] <= -1)
                        {
                            numberItemX.PT19is = oldMissList[18].ToString();
                            numberItemX.PT19 = allResourList[18];
                        }
                        else
                        {
                            numberItemX.PT19is = "";
                            numberItemX.PT19 = oldMissList[18].ToString();
                        }
                        continue;
                    case 19:
                        if (oldMissList[19] <= -1)
                        {
                            numberItemX.PT20is = oldMissList[19].ToString();
                            numberItemX.PT20 = allResourList[19];
                        }
                        else
                        {
                            numberItemX.PT20is = "";
                            numberItemX.PT20 = oldMissList[19].ToString();
                        }
                        continue;
                    case 20:
                        if (oldMissList[20] <= -1)
                        {
                            numberItemX.PT21is = oldMissList[20].ToString();
                            numberItemX.PT21 = allResourList[20];
                        }
                        else
                        {
                            numberItemX.PT21is = "";
                            numberItemX.PT21 = oldMissList[20].ToString();
                        }
                        continue;
                    case 21:
                        if (oldMissList[21] <= -1)
                        {
                            numberItemX.PT22is = oldMissList[21].ToString();
                            numberItemX.PT22 = allResourList[21];
                        }
                        else
                        {
                            numberItemX.PT22is = "";
                            numberItemX.PT22 = oldMissList[21].ToString();
                        }
                        continue;
                    case 22:
                        if (oldMissList[22] <= -1)
                        {
                            numberItemX.PT23is = oldMissList[22].ToString();
                            numberItemX.PT23 = allResourList[22];
                        }
                        else
                        {
                            numberItemX.PT23is = "";
                            numberItemX.PT23 = oldMissList[22].ToString();
                        }
                        continue;
                    case 23:
                        if (oldMissList[23] <= -1)
                        {
                            numberItemX.PT24is = oldMissList[23].ToString();
                            numberItemX.PT24 = allResourList[23];
                        }
                        else
                        {
                            numberItemX.PT24is = "";
                            numberItemX.PT24 = oldMissList[23].ToString();
                        }
                        continue;
                    case 24:
                        if (oldMissList[24] <= -1)
                        {
                            numberItemX.PT25is = oldMissList[24].ToString();
                            numberItemX.PT25 = allResourList[24];
                        }
                        else
                        {
                            numberItemX.PT25is = "";
                            numberItemX.PT25 = oldMissList[24].ToString();
                        }
                        continue;
                    case 25:
                        if (oldMissList[25] <= -1)
                        {
                            numberItemX.PT26is = oldMissList[25].ToString();
                            numberItemX.PT26 = allResourList[25];
                        }
                        else
                        {
                            numberItemX.PT26is = "";
                            numberItemX.PT26 = oldMissList[25].ToString();
                        }
                        continue;
                    case 26:
                        if (oldMissList[26] <= -1)
                        {
                            numberItemX.PT27is = oldMissList[26].ToString();
                            numberItemX.PT27 = allResourList[26];
                        }
                        else
                        {
                            numberItemX.PT27is = "";
                            numberItemX.PT27 = oldMissList[26].ToString();
                        }
                        continue;
                    case 27:
                        if (oldMissList[27] <= -1)
                        {
                            numberItemX.PT28is = oldMissList[27].ToString();
                            numberItemX.PT28 = allResourList[27];
                        }
                        else
                        {
                            numberItemX.PT28is = "";
                            numberItemX.PT28 = oldMissList[27].ToString();
                        }
                        continue;
                    case 28:
                        if (oldMissList[28] <= -1)
                        {
                            numberItemX.PT29is = oldMissList[28].ToString();
                            numberItemX.PT29 = allResourList[28];
                        }
                        else
                        {
                            numberItemX.PT29is = "";
                            numberItemX.PT29 = oldMissList[28].ToString();
                        }
                        continue;
                    case 29:
                        if (oldMissList[29] <= -1)
                        {
                            numberItemX.PT30is = oldMissList[29].ToString();
                            numberItemX.PT30 = allResourList[29];
                        }
                        else
                        {
                            numberItemX.PT30is = "";
                            numberItemX.PT30 = oldMissList[29].ToString();
                        }
                        continue;
                    case 30:
                        if (oldMissList[30] <= -1)
                        {
                            numberItemX.PT31is = oldMissList[30].ToString();
                            numberItemX.PT31 = allResourList[30];
                        }
                        else
                        {
                            numberItemX.PT31is = "";
                            numberItemX.PT31 = oldMissList[30].ToString();
                        }
                        continue;
                    case 31:
                        if (oldMissList[31] <= -1)
                        {
                            numberItemX.PT32is = oldMissList[31].ToString();
                            numberItemX.PT32 = allResourList[31];
                        }
                        else
                        {
                            numberItemX.PT32is = "";
                            numberItemX.PT32 = oldMissList[31].ToString();
                        }
                        continue;
                    case 32:
                        if (oldMissList[32] <= -1)
                        {
                            numberItemX.PT33is = oldMissList[32].ToString();
                            numberItemX.PT33 = allResourList[32];
                        }
                        else
                        {
                            numberItemX.PT33is = "";
                            numberItemX.PT33 = oldMissList[32].ToString();
                        }
                        continue;
                    case 33:
                        if (oldMissList[33] <= -1)
                        {
                            numberItemX.PT34is = oldMissList[33].ToString();
                            numberItemX.PT34 = allResourList[33];
                        }
                        else
                        {
                            numberItemX.PT34is = "";
                            numberItemX.PT34 = oldMissList[33].ToString();
                        }
                        continue;
                    case 34:
                        if (oldMissList[34] <= -1)
                        {
                            numberItemX.PT35is = oldMissList[34].ToString();
                            numberItemX.PT35 = allResourList[34];
                        }
                        else
                        {
                            numberItemX.PT35is = "";
                            numberItemX.PT35 = oldMissList[34].ToString();
                        }
                        continue;
                    case 35:
                        if (oldMissList[35] <= -1)
                        {
                            numberItemX.PT36is = oldMissList[35].ToString();
                            numberItemX.PT36 = allResourList[35];
                        }
                        else
                        {
                            numberItemX.PT36is = "";
                            numberItemX.PT36 = oldMissList[35].ToString();
                        }
                        continue;
                    case 36:
                        if (oldMissList[36] <= -1)
                        {
                            numberItemX.PT37is = oldMissList[36].ToString();
                            numberItemX.PT37 = allResourList[36];
                        }
                        else
                        {
                            numberItemX.PT37is = "";
                            numberItemX.PT37 = oldMissList[36].ToString();
                        }
                        continue;
                    case 37:
                        if (oldMissList[37] <= -1)
                        {
                            numberItemX.PT38is = oldMissList[37].ToString();
                            numberItemX.PT38 = allResourList[37];
                        }
                        else
                        {
                            numberItemX.PT38is = "";
                            numberItemX.PT38 = oldMissList[37].ToString();
                        }
                        continue;
                    case 38:
                        if (oldMissList[38] <= -1)
                        {
                            numberItemX.PT39is = oldMissList[38].ToString();
                            numberItemX.PT39 = allResourList[38];
                        }
                        else
                        {
                            numberItemX.PT39is = "";
                            numberItemX.PT39 = oldMissList[38].ToString();
                        }
                        continue;
                    case 39:
                        if (oldMissList[39] <= -1)
                        {
                            numberItemX.PT40is = oldMissList[39].ToString();
                            numberItemX.PT40 = allResourList[39];
                        }
                        else
                        {
                            numberItemX.PT40is = "";
                            numberItemX.PT40 = oldMissList[39].ToString();
                        }
                        continue;
                    case 40:
                        if (oldMissList[40] <= -1)
                        {
                            numberItemX.PT41is = oldMissList[40].ToString();
                            numberItemX.PT41 = allResourList[40];
                        }
                        else
                        {
                            numberItemX.PT41is = "";
                            numberItemX.PT41 = oldMissList[40].ToString();
                        }
                        continue;
                    case 41:
                        if (oldMissList[41] <= -1)
                        {
                            numberItemX.PT42is = oldMissList[41].ToString();
                            numberItemX.PT42 = allResourList[41];
                        }
                        else
                        {
                            numberItemX.PT42is = "";
                            numberItemX.PT42 = oldMissList[41].ToString();
                        }
                        continue;
                    case 42:
                        if (oldMissList[42] <= -1)
                        {
                            numberItemX.PT43is = oldMissList[42].ToString();
                            numberItemX.PT43 = allResourList[42];
                        }
                        else
                        {
                            numberItemX.PT43is = "";
                            numberItemX.PT43 = oldMissList[42].ToString();
                        }
                        continue;
                    case 43:
                        if (oldMissList[43] <= -1)
                        {
                            numberItemX.PT44is = oldMissList[43].ToString();
                            numberItemX.PT44 = allResourList[43];
                        }
                        else
                        {
                            numberItemX.PT44is = "";
                            numberItemX.PT44 = oldMissList[43].ToString();
                        }
                        continue;
                    case 44:
                        if (oldMissList[44] <= -1)
                        {
                            numberItemX.PT45is = oldMissList[44].ToString();
                            numberItemX.PT45 = allResourList[44];
                        }
                        else
                        {
                            numberItemX.PT45is = "";
                            numberItemX.PT45 = oldMissList[44].ToString();
                        }
                        continue;
                    case 45:
                        if (oldMissList[45] <= -1)
                        {
                            numberItemX.PT46is = oldMissList[45].ToString();
                            numberItemX.PT46 = allResourList[45];
                        }
                        else
                        {
                            numberItemX.PT46is = "";
                            numberItemX.PT46 = oldMissList[45].ToString();
                        }
                        continue;
                    case 46:
                        if (oldMissList[46] <= -1)
                        {
                            numberItemX.PT47is = oldMissList[46].ToString();
                            numberItemX.PT47 = allResourList[46];
                        }
                        else
                        {
                            numberItemX.PT47is = "";
                            numberItemX.PT47 = oldMissList[46].ToString();
                        }
                        continue;
                    case 47:
                        if (oldMissList[47] <= -1)
                        {
                            numberItemX.PT48is = oldMissList[47].ToString();
                            numberItemX.PT48 = allResourList[47];
                        }
                        else
                        {
                            numberItemX.PT48is = "";
                            numberItemX.PT48 = oldMissList[47].ToString();
                        }
                        continue;
                    case 48:
                        if (oldMissList[48] <= -1)
                        {
                            numberItemX.PT49is = oldMissList[48].ToString();
                            numberItemX.PT49 = allResourList[48];
                        }
                        else
                        {
                            numberItemX.PT49is = "";
                            numberItemX.PT49 = oldMissList[48].ToString();
                        }
                        continue;
                    case 49:
                        if (oldMissList[49] <= -1)
                        {
                            numberItemX.PT50is = oldMissList[49].ToString();
                            numberItemX.PT50 = allResourList[49];
                        }
                        else
                        {
                            numberItemX.PT50is = "";
                            numberItemX.PT50 = oldMissList[49].ToString();
                        }
                        continue;
                    case 50:
                        if (oldMissList[50] <= -1)
                        {
                            numberItemX.PT51is = oldMissList[50].ToString();
                            numberItemX.PT51 = allResourList[50];
                        }
                        else
                        {
                            numberItemX.PT51is = "";
                            numberItemX.PT51 = oldMissList[50].ToString();
                        }
                        continue;
                    case 51:
                        if (oldMissList[51] <= -1)
                        {
                            numberItemX.PT52is = oldMissList[51].ToString();
                            numberItemX.PT52 = allResourList[51];
                        }
                        else
                        {
                            numberItemX.PT52is = "";
                            numberItemX.PT52 = oldMissList[51].ToString();
                        }
                        continue;
                    case 52:
                        if (oldMissList[52] <= -1)
                        {
                            numberItemX.PT53is = oldMissList[52].ToString();
                            numberItemX.PT53 = allResourList[52];
                        }
                        else
                        {
                            numberItemX.PT53is = "";
                            numberItemX.PT53 = oldMissList[52].ToString();
                        }
                        continue;
                    case 53:
                        if (oldMissList[53] <= -1)
                        {
                            numberItemX.PT54is = oldMissList[53].ToString();
                            numberItemX.PT54 = allResourList[53];
                        }
                        else
                        {
                            numberItemX.PT54is = "";
                            numberItemX.PT54 = oldMissList[53].ToString();
                        }
                        continue;
                    case 54:
                        if (oldMissList[54] <= -1)
                        {
                            numberItemX.PT55is = oldMissList[54].ToString();
                            numberItemX.PT55 = allResourList[54];
                        }
                        else
                        {
                            numberItemX.PT55is = "";
                            numberItemX.PT55 = oldMissList[54].ToString();
                        }
                        continue;
                    case 55:
                        if (oldMissList[55] <= -1)
                        {
                            numberItemX.PT56is = oldMissList[55].ToString();
                            numberItemX.PT56 = allResourList[55];
                        }
                        else
                        {
                            numberItemX.PT56is = "";
                            numberItemX.PT56 = oldMissList[55].ToString();
                        }
                        continue;
                    case 56:
                        if (oldMissList[56] <= -1)
                        {
                            numberItemX.PT57is = oldMissList[56].ToString();
                            numberItemX.PT57 = allResourList[56];
                        }
                        else
                        {
                            numberItemX.PT57is = "";
                            numberItemX.PT57 = oldMissList[56].ToString();
                        }
                        continue;
                    case 57:
                        if (oldMissList[57] <= -1)
                        {
                            numberItemX.PT58is = oldMissList[57].ToString();
                            numberItemX.PT58 = allResourList[57];
                        }
                        else
                        {
                            numberItemX.PT58is = "";
                            numberItemX.PT58 = oldMissList[57].ToString();
                        }
                        continue;
                    case 58:
                        if (oldMissList[58] <= -1)
                        {
                            numberItemX.PT59is = oldMissList[58].ToString();
                            numberItemX.PT59 = allResourList[58];
                        }
                        else
                        {
                            numberItemX.PT59is = "";
                            numberItemX.PT59 = oldMissList[58].ToString();
                        }
                        continue;
                    case 59:
                        if (oldMissList[59] <= -1)
                        {
                            numberItemX.PT60is = oldMissList[59].ToString();
                            numberItemX.PT60 = allResourList[59];
                        }
                        else
                        {
                            numberItemX.PT60is = "";
                            numberItemX.PT60 = oldMissList[59].ToString();
                        }
                        continue;
                    case 60:
                        if (oldMissList[60] <= -1)
                        {
                            numberItemX.PT61is = oldMissList[60].ToString();
                            numberItemX.PT61 = allResourList[60];
                        }
                        else
                        {
                            numberItemX.PT61is = "";
                            numberItemX.PT61 = oldMissList[60].ToString();
                        }
                        continue;
                    case 61:
                        if (oldMissList[61] <= -1)
                        {
                            numberItemX.PT62is = oldMissList[61].ToString();
                            numberItemX.PT62 = allResourList[61];
                        }
                        else
                        {
                            numberItemX.PT62is = "";
                            numberItemX.PT62 = oldMissList[61].ToString();
                        }
                        continue;
                    case 62:
                        if (oldMissList[62] <= -1)
                        {
                            numberItemX.PT63is = oldMissList[62].ToString();
                            numberItemX.PT63 = allResourList[62];
                        }
                        else
                        {
                            numberItemX.PT63is = "";
                            numberItemX.PT63 = oldMissList[62].ToString();
                        }
                        continue;
                    case 63:
                        if (oldMissList[63] <= -1)
                        {
                            numberItemX.PT64is = oldMissList[63].ToString();
                            numberItemX.PT64 = allResourList[63];
                        }
                        else
                        {
                            numberItemX.PT64is = "";
                            numberItemX.PT64 = oldMissList[63].ToString();
                        }
                        continue;
                    case 64:
                        if (oldMissList[64] <= -1)
                        {
                            numberItemX.PT65is = oldMissList[64].ToString();
                            numberItemX.PT65 = allResourList[64];
                        }
                        else
                        {
                            numberItemX.PT65is = "";
                            numberItemX.PT65 = oldMissList[64].ToString();
                        }
                        continue;
                    case 65:
                        if (oldMissList[65] <= -1)
                        {
                            numberItemX.PT66is = oldMissList[65].ToString();
                            numberItemX.PT66 = allResourList[65];
                        }
                        else
                        {
                            numberItemX.PT66is = "";
                            numberItemX.PT66 = oldMissList[65].ToString();
                        }
                        continue;
                    case 66:
                        if (oldMissList[66] <= -1)
                        {
                            numberItemX.PT67is = oldMissList[66].ToString();
                            numberItemX.PT67 = allResourList[66];
                        }
                        else
                        {
                            numberItemX.PT67is = "";
                            numberItemX.PT67 = oldMissList[66].ToString();
                        }
                        continue;
                    case 67:
                        if (oldMissList[67] <= -1)
                        {
                            numberItemX.PT68is = oldMissList[67].ToString();
                            numberItemX.PT68 = allResourList[67];
                        }
                        else
                        {
                            numberItemX.PT68is = "";
                            numberItemX.PT68 = oldMissList[67].ToString();
                        }
                        continue;
                    case 68:
                        if (oldMissList[68] <= -1)
                        {
                            numberItemX.PT69is = oldMissList[68].ToString();
                            numberItemX.PT69 = allResourList[68];
                        }
                        else
                        {
                            numberItemX.PT69is = "";
                            numberItemX.PT69 = oldMissList[68].ToString();
                        }
                        continue;
                    case 69:
                        if (oldMissList[69] <= -1)
                        {
                            numberItemX.PT70is = oldMissList[69].ToString();
                            numberItemX.PT70 = allResourList[69];
                        }
                        else
                        {
                            numberItemX.PT70is = "";
                            numberItemX.PT70 = oldMissList[69].ToString();
                        }
                        continue;
                    case 70:
                        if (oldMissList[70] <= -1)
                        {
                            numberItemX.PT71is = oldMissList[70].ToString();
                            numberItemX.PT71 = allResourList[70];
                        }
                        else
                        {
                            numberItemX.PT71is = "";
                            numberItemX.PT71 = oldMissList[70].ToString();
                        }
                        continue;
                    case 71:
                        if (oldMissList[71] <= -1)
                        {
                            numberItemX.PT72is = oldMissList[71].ToString();
                            numberItemX.PT72 = allResourList[71];
                        }
                        else
                        {
                            numberItemX.PT72is = "";
                            numberItemX.PT72 = oldMissList[71].ToString();
                        }
                        continue;
                    case 72:
                        if (oldMissList[72] <= -1)
                        {
                            numberItemX.PT73is = oldMissList[72].ToString();
                            numberItemX.PT73 = allResourList[72];
                        }
                        else
                        {
                            numberItemX.PT73is = "";
                            numberItemX.PT73 = oldMissList[72].ToString();
                        }
                        continue;
                    case 73:
                        if (oldMissList[73] <= -1)
                        {
                            numberItemX.PT74is = oldMissList[73].ToString();
                            numberItemX.PT74 = allResourList[73];
                        }
                        else
                        {
                            numberItemX.PT74is = "";
                            numberItemX.PT74 = oldMissList[73].ToString();
                        }
                        continue;
                    case 74:
                        if (oldMissList[74] <= -1)
                        {
                            numberItemX.PT75is = oldMissList[74].ToString();
                            numberItemX.PT75 = allResourList[74];
                        }
                        else
                        {
                            numberItemX.PT75is = "";
                            numberItemX.PT75 = oldMissList[74].ToString();
                        }
                        continue;
                    case 75:
                        if (oldMissList[75] <= -1)
                        {
                            numberItemX.PT76is = oldMissList[75].ToString();
                            numberItemX.PT76 = allResourList[75];
                        }
                        else
                        {
                            numberItemX.PT76is = "";
                            numberItemX.PT76 = oldMissList[75].ToString();
                        }
                        continue;
                    case 76:
                        if (oldMissList[76] <= -1)
                        {
                            numberItemX.PT77is = oldMissList[76].ToString();
                            numberItemX.PT77 = allResourList[76];
                        }
                        else
                        {
                            numberItemX.PT77is = "";
                            numberItemX.PT77 = oldMissList[76].ToString();
                        }
                        continue;
                    case 77:
                        if (oldMissList[77] <= -1)
                        {
                            numberItemX.PT78is = oldMissList[77].ToString();
                            numberItemX.PT78 = allResourList[77];
                        }
                        else
                        {
                            numberItemX.PT78is = "";
                            numberItemX.PT78 = oldMissList[77].ToString();
                        }
                        continue;
                    case 78:
                        if (oldMissList[78] <= -1)
                        {
                            numberItemX.PT79is = oldMissList[78].ToString();
                            numberItemX.PT79 = allResourList[78];
                        }
                        else
                        {
                            numberItemX.PT79is = "";
                            numberItemX.PT79 = oldMissList[78].ToString();
                        }
                        continue;
                    // Index 79 is the last position shown. A hit at index 80 or later never
                    // reaches the row, although its marker is still reset to 0 below.
                    case 79:
                        if (oldMissList[79] <= -1)
                        {
                            numberItemX.PT80is = oldMissList[79].ToString();
                            numberItemX.PT80 = allResourList[79];
                        }
                        else
                        {
                            numberItemX.PT80is = "";
                            numberItemX.PT80 = oldMissList[79].ToString();
                        }
                        continue;
                }
            }

            // Runs only after the row is built, so the row keeps its -1/-2 markers while the array
            // returned to the caller holds 0 at every hit. Example: [3, -1, 6] comes back as [3,
            // 0, 6]. This is why a 0 in the returned arrays means a hit this draw for
            // GetIndexCount, GetMaxConnect and GetMaxMissing.
            for (int i = 0; i < oldMissList.Length; i++)
            {
                // Only negative markers change; counts of 0 or more pass through as they are,
                // including at positions past allResourList.Count or index 79.
                if (oldMissList[i] < 0)
                {
                    oldMissList[i] = 0;
                }
            }

            // Returns the caller's own array, modified in place, not a copy. A caller that keeps
            // one row per draw needs to copy each returned array before the next call, because
            // that call rewrites this same instance.
            return oldMissList;
        }
    }
}
