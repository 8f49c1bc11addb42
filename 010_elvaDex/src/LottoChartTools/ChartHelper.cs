/*
 * Turns lottery draw records into the rows, cell texts and line coordinates of a chart laid out in
 * numbered columns. A draw record becomes an issue/number/sum row. A per-column counter array is
 * advanced for each draw in place, and FillBindData writes it into the paired PTn and PTnis fields
 * of a new ChartBindData, which also carries the draw's display number. DrawChartPoints then joins
 * consecutive ChartBindData objects into line segments using that display number. The column
 * statistics and the trend codes work on plain int lists, and GetBinaryTrend shares one lazily
 * created CpApi instance held in a static field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using lanleTor;

namespace LottoChartTools
{
    /// <summary>
    /// Every method is static, and most take their inputs as object and cast them to zenleNo.Classs
    /// types inside. Passing an object of another type therefore fails with InvalidCastException at
    /// run time, not at compile time.
    /// </summary>
    class ChartHelper
    {
        /// <summary>
        /// Null until GetCpApi first runs. After that it holds the CpApi instance that every later
        /// call returns.
        /// </summary>
        static object cpApi;

        /// <summary>
        /// Creates one CpApi on the first call and returns that same instance afterwards.
        /// GetBinaryTrend calls this once per value, so the instance is built only the first time
        /// any value is tested.
        /// </summary>
        static ICpApi GetCpApi()
        {
            if (cpApi == null)
            {
                // This runs only while the field is still null, so later calls skip construction
                // entirely.
                cpApi = new CpApi();
            }
            // The field is declared as object, so the stored instance is cast back to ICpApi on
            // every call before its members can be used.
            return (ICpApi)cpApi;

        }
        /// <summary>
        /// Builds the same row as BuildNumberRow but joins the numbers with a separator given by
        /// the caller, which must be a string or null. Example: numbers 3, 15 and 28 with separator
        /// " " give "03 15 28" when padNumbers is true and "3 15 28" when it is false. The issue is
        /// trimmed, IsMerge is cleared and the sum is formed exactly as in BuildNumberRow.
        /// </summary>
        internal static zenleNo.Classs.ChartLottNumber BuildNumberRowWithSeparator(object lottItem, int issueLength, bool padNumbers, object separator)
        {
            // The record must be a CLottDataItem; this cast is needed for LottNumb, while
            // GetLottIssue repeats the same cast to read the issue.
            zenleNo.Classs.CLottDataItem item = (zenleNo.Classs.CLottDataItem)lottItem;
            zenleNo.Classs.ChartLottNumber num = new zenleNo.Classs.ChartLottNumber();
            // Keeps only the last issueLength characters of the issue. BuildNumberRow describes
            // the Skip arithmetic and what happens when issueLength is larger than the issue.
            SetIssue(num, string.Concat(((IEnumerable<char>)GetLottIssue(lottItem)).Skip(GetStringLength(GetLottIssue(lottItem)) - issueLength)));
            SetIsMerge(num, false);
            // The separator is cast to string inside each branch. With a null separator,
            // string.Join puts nothing between the items, so 3 and 15 would give "315" unpadded or
            // "0315" padded.
            SetNumber(num, padNumbers ? string.Join((string)separator, item.LottNumb.Select(x => x.ToString().PadLeft(2, '0'))) : string.Join((string)separator, item.LottNumb.Select(x => x)));
            // The sum is taken from the numeric values, so neither padding nor the separator
            // changes it.
            SetNumberSum(num, item.LottNumb.Sum().ToString());
            return num;

        }
        /// <summary>
        /// Builds one display row from a draw record: the issue cut to its last issueLength
        /// characters, the numbers joined with commas, IsMerge false, and the sum of the numbers as
        /// text. Example: issue "1234567", issueLength 3 and numbers 3, 15, 28 with padNumbers true
        /// give Issue "567", Nmuber "03,15,28" and NmuberSum "46". With padNumbers false the
        /// numbers text is "3,15,28".
        /// </summary>
        internal static zenleNo.Classs.ChartLottNumber BuildNumberRow(object lottItem, int issueLength, bool padNumbers)
        {
            // The cast gives access to LottNumb; the issue is read separately through
            // GetLottIssue, which casts the same object again.
            zenleNo.Classs.CLottDataItem item = (zenleNo.Classs.CLottDataItem)lottItem;
            zenleNo.Classs.ChartLottNumber num = new zenleNo.Classs.ChartLottNumber();
            // Skip drops (issue length minus issueLength) characters from the front and
            // string.Concat joins the rest. For a 7-character issue and issueLength 3 it skips 4
            // and keeps 3. When issueLength is equal to or greater than the issue length, the skip
            // count is zero or negative and Skip returns the whole issue unchanged.
            SetIssue(num, string.Concat(((IEnumerable<char>)GetLottIssue(lottItem)).Skip(GetStringLength(GetLottIssue(lottItem)) - issueLength)));
            // Rows built here are always marked as not merged.
            SetIsMerge(num, false);
            // PadLeft(2, '0') only lengthens values whose text is one character, so 7 becomes "07"
            // while 12 and 105 stay as they are. Without padNumbers each value is joined with its
            // default ToString text.
            SetNumber(num, padNumbers ? string.Join(",", item.LottNumb.Select(x => x.ToString().PadLeft(2, '0'))) : string.Join(",", item.LottNumb.Select(x => x)));
            // The sum is computed on the numbers, not on the padded strings, and stored as text.
            // An empty number list sums to 0 and gives "0".
            SetNumberSum(num, item.LottNumb.Sum().ToString());
            return num;

        }
        /// <summary>
        /// Advances the per-column counter array by one draw that has a single shown number. Every
        /// column except displayNumb goes up by one; the displayNumb column is set to -1.
        /// FillBindData then writes the array into bindData and resets the -1 back to 0. The array
        /// passed in is changed in place, and that same array is returned. Example: counts {3, 0,
        /// 5} with displayNumb 1 become {4, -1, 6}. PT2 is set to labels[1] and PT2is to "-1", and
        /// the array comes back as {4, 0, 6}.
        /// </summary>
        internal static int[] UpdateMissCounts(List<string> labels, object missCounts, int displayNumb, out zenleNo.Classs.ChartBindData bindData)
        {
            // A cast does not copy the array, so counts and the caller's array are the same object
            // and every change below is visible to the caller.
            int[] counts = (int[])missCounts;
            for (int i = 0; i < counts.Length; i++)
            {
                // Only the column whose index equals displayNumb is marked. A displayNumb outside
                // 0 to counts.Length - 1 matches no column, so every counter is simply
                // incremented.
                if (i.Equals(displayNumb))
                {
                    // -1 is the marker FillBindData looks for: any counter at or below -1 is shown
                    // as its label rather than as a number.
                    counts[i] = (-1);
                    continue;
                }
                // After three calls in which a column is not hit, a counter that started at 0
                // reads 3.
                counts[i] = counts[i] + 1;
            }

            // displayNumb is also stored on bindData as DispalyNumb, which DrawChartPoints reads
            // later to place the line ends.
            return FillBindData(labels, counts, displayNumb, out bindData);

        }
        /// <summary>
        /// Variant of UpdateMissCounts for a draw with several numbers. Each column whose index
        /// occurs in numbers is set to minus its number of occurrences, and every other column goes
        /// up by one. Marks are then floored at -2 before FillBindData writes them out and resets
        /// them to 0. Example: numbers {3, 3, 3, 5} over six columns set counts[3] to -3, floored
        /// to -2, and counts[5] to -1. PT4is is set to "-2" and PT6is to "-1", both columns show
        /// their labels, and both come back as 0.
        /// </summary>
        internal static int[] UpdateMultiMissCounts(List<string> labels, object missCounts, List<int> numbers, out zenleNo.Classs.ChartBindData bindData)
        {
            // As in UpdateMissCounts, the cast refers to the caller's array, which is changed in
            // place and then returned.
            int[] counts = (int[])missCounts;
            for (int i = 0; i < counts.Length; i++)
            {
                // Counts how many times column index i appears in numbers, scanning the whole list
                // once per column. Values outside the column range never equal any i and are
                // ignored. The long count is narrowed to int.
                int num = (int)numbers.LongCount(x => x == i);
                // A column hit once gets -1 and a column hit twice gets -2. FillBindData copies
                // that value into PTnis, so the two cases leave different text there.
                counts[i] = num >= 1 ? (-num) : counts[i] + 1;
            }


            // This second pass runs only after every counter has been set in the first pass.
            for (int i = 0; i < counts.Length; i++)
            {
                if (counts[i] < (-2))
                {
                    // Floors every counter at -2, so a column that appears three or more times
                    // shows the same PTnis text as one that appears twice.
                    counts[i] = (-2);
                }
            }

            // Passes -1 as the display number, so bindData.DispalyNumb is -1 for rows built this
            // way.
            return FillBindData(labels, counts, (-1), out bindData);

        }
        /// <summary>
        /// Sets the coordinates of two segments around each point: a top segment from the previous
        /// point's column to this one, and a bottom segment from this one to the next point's
        /// column. A column's x is (DispalyNumb + offset) * 21 - 10.5. For DispalyNumb 3 and offset
        /// 0 that is 63 - 10.5 = 52.5, the middle of the third 21-unit slot, which spans 42 to 63.
        /// </summary>
        internal static void DrawChartPoints(object points, int offset)
        {
            // points must be an object array whose items are all ChartBindData. The items are
            // updated in place and nothing is returned.
            object[] items = (object[])points;
            zenleNo.Classs.ChartBindData previous = new zenleNo.Classs.ChartBindData();
            zenleNo.Classs.ChartBindData current = new zenleNo.Classs.ChartBindData();
            zenleNo.Classs.ChartBindData next = new zenleNo.Classs.ChartBindData();
            for (int index = 0; index < items.Length; index++)
            {
                // previous is null for the first item and next is null for the last. The index
                // checks below keep either one from being read in those cases.
                previous = (zenleNo.Classs.ChartBindData)(index > 0 ? items[index - 1] : null);
                current = (zenleNo.Classs.ChartBindData)items[index];
                next = (zenleNo.Classs.ChartBindData)(index < items.Length - 1 ? items[index + 1] : null);
                // The first item has no predecessor, so its top segment fields are left as they
                // were.
                if (index > 0)
                {
                    // TopX1 is the previous point's column center and TopX2 is this point's.
                    // Example with offset 1: a previous DispalyNumb of 2 gives (2 + 1) * 21 - 10.5
                    // = 52.5, and this point's DispalyNumb of 5 gives 115.5.
                    SetTopX1(current, (GetDisplayNumb(previous) + offset) * 21 - 10.5);
                    SetTopX2(current, (GetDisplayNumb(current) + offset) * 21 - 10.5);
                    // The top segment runs from y 9 to y 31 and the bottom one from y 31 to y 51.
                    // Both meet at y 31 at this point's own x.
                    SetTopY1(current, 9d);
                    SetTopY2(current, 31d);
                }
                // The last item has no successor, so its bottom segment is left unset. A list of
                // one item gets neither segment.
                if (index < items.Length - 1)
                {
                    SetBottomX1(current, (GetDisplayNumb(current) + offset) * 21 - 10.5);
                    // This point's bottom segment ends at the next point's x, and the next point's
                    // top segment starts again at this point's x. The two segments therefore
                    // continue one straight line across the boundary between the two rows.
                    SetBottomX2(current, (GetDisplayNumb(next) + offset) * 21 - 10.5);
                    SetBottomY1(current, 31d);
                    SetBottomY2(current, 51d);
                }
            }
        }
        /// <summary>
        /// Returns, for each column index, how many rows hold exactly 0 there. Example: rows {1, 0,
        /// 2} and {0, 0, 5} give {1, 2, 0}.
        /// </summary>
        internal static List<int> CountZerosPerColumn(List<int[]> rows)
        {
            List<int> result = new List<int>();
            int count = 0;
            // rows[0] must exist and sets the column count. Every row must be at least that long
            // because x[i] is read for each column; extra columns in longer rows are not counted.
            for (int i = 0; i < rows[0].Length; i++)
            {
                // The lambda captures the loop variable i, but Count() runs the query immediately,
                // so each column is counted with its own index.
                count = rows.Where(x => x[i] == 0).Count();
                result.Add(count);
            }
            return result;
        }
        /// <summary>
        /// Returns, for each column, the longest run of consecutive rows holding 0 in that column,
        /// scanning rows in list order. Example: a column reading 0, 0, 3, 0 down the rows gives 2.
        /// </summary>
        internal static List<int> MaxZeroRunPerColumn(List<int[]> rows)
        {
            List<int> result = new List<int>();
            for (int i = 0; i < rows[0].Length; i++)
            {
                int maxRun = 0;
                int currentRun = 0;
                // Rows are visited in list order, so the result depends on row order;
                // CountZerosPerColumn does not.
                for (int o = 0; o < rows.Count; o++)
                {
                    if (rows[o][i] == 0)
                    {
                        currentRun = currentRun + 1;
                    }
                    else
                    {
                        // Any nonzero value, negative ones included, ends the current run.
                        currentRun = 0;
                    }

                    // The maximum is updated after every row, so a run that lasts to the final row
                    // is still counted.
                    maxRun = currentRun > maxRun ? currentRun : maxRun;
                }
                // maxRun stays 0 for a column that holds no zeros.
                result.Add(maxRun);
            }
            return result;
        }
        /// <summary>
        /// Returns, for each column, the largest value of at least 1, or 0 when the column has
        /// none; zeros and negatives are ignored. Example: a column reading 0, 4, -1, 2 gives 4.
        /// </summary>
        internal static List<int> MaxNonZeroPerColumn(List<int[]> rows)
        {
            List<int> result = new List<int>();
            List<int> values;
            int max = 0;
            for (int i = 0; i < rows[0].Length; i++)
            {
                // max is reset for each column, so a column with no qualifying value reports 0
                // rather than the previous column's maximum.
                max = 0;
                // Only values of 1 or more are collected, so a column of zeros and negatives gives
                // an empty list.
                values = rows.Where(x => x[i] >= 1).Select(x => x[i]).ToList();
                // Max() on an empty list throws, so it is called only when at least one value
                // passed the filter.
                if (values.Count >= 1)
                {
                    max = values.Max();
                }
                result.Add(max);
            }
            return result;
        }
        /// <summary>
        /// Turns the values into a code relative to minBigNumb: 0 when at least two values are
        /// above it, 3 when at least two are at or below it, 1 when the first is above and the
        /// second is not, and 2 for the reverse. With exactly two values these four cases cover
        /// every input. With three or more values, one of the first two counts always reaches 2, so
        /// the result is 0 or 3. Example: {7, 2} with minBigNumb 5 gives 1.
        /// </summary>
        internal static int GetThresholdTrend(List<int> values, int minBigNumb)
        {
            int trend = -1;
            // The list needs at least two items. With one item both counts stay below 2, and the
            // position checks then read values[1].
            if (values.FindAll(x => x > minBigNumb).Count >= 2)
            {
                // This check runs first, so in a list of four or more it wins even when the
                // at-or-below count also reaches 2.
                trend = 0;
            }
            else if (values.FindAll(x => x <= minBigNumb).Count >= 2)
            {
                // Reached only when fewer than two values are above the threshold and at least two
                // are at or below it. Example: {5, 1} with minBigNumb 5 gives 3, because 5 is not
                // above 5.
                trend = 3;
            }
            else if (values[0] > minBigNumb && values[1] <= minBigNumb)
            {
                // With exactly two values, failing both count checks means one value is above and
                // one is not. This case is above first, for example {9, 3} with minBigNumb 5.
                trend = 1;
            }
            else if (values[0] <= minBigNumb && values[1] > minBigNumb)
            {
                // The mirror case, at or below first and above second, for example {3, 9} with
                // minBigNumb 5.
                trend = 2;
            }
            // -1 remains only when none of the four checks matched.
            return trend;
        }
        /// <summary>
        /// Same coding as GetThresholdTrend, with odd taking the place of above and even the place
        /// of at or below. The result is 0 for two or more odd values, 3 for two or more even, 1
        /// for odd then even, and 2 for even then odd. Example: {4, 9} gives 2.
        /// </summary>
        internal static int GetParityTrend(List<int> values)
        {
            int trend = -1;
            // x % 2 != 0 is used as the odd test because in C# a negative odd number leaves
            // remainder -1, so -3 still counts as odd.
            if (values.FindAll(x => x % 2 != 0).Count >= 2)
            {
                trend = 0;
            }
            else if (values.FindAll(x => x % 2 == 0).Count >= 2)
            {
                // Reached when fewer than two values are odd and at least two are even; zero
                // counts as even.
                trend = 3;
            }
            else if (values[0] % 2 != 0 && values[1] % 2 == 0)
            {
                // Odd then even, for example {7, 4}, gives 1.
                trend = 1;
            }
            else if (values[0] % 2 == 0 && values[1] % 2 != 0)
            {
                // Even then odd, for example {4, 7}, gives 2.
                trend = 2;
            }

            return trend;
        }
        /// <summary>
        /// Flags each value 1 when IsPrimeNumber returns true for it and 0 otherwise, then codes
        /// the flags: 0 when the flags sum to 2, 3 when they sum to 0, 1 for flagged then
        /// unflagged, and 2 for the reverse. With exactly two values every case is covered. This
        /// method compares the sum for equality instead of counting two or more, so three flagged
        /// values sum to 3 and fall through to -1.
        /// </summary>
        internal static int GetBinaryTrend(List<int> values)
        {
            int trend = -1;
            // GetCpApi is called once per value but returns the same instance each time; the flags
            // array keeps the input order.
            int[] primeFlags = values.Select(x => GetCpApi().IsPrimeNumber(x) ? 1 : 0).ToArray();
            // An empty list sums to 0 and returns 3 without reading any index.
            if (primeFlags.Sum() == 2)
            {
                trend = 0;
            }
            else if (primeFlags.Sum() == 0)
            {
                trend = 3;
            }
            else if (primeFlags[0] == 1 && primeFlags[1] == 0)
            {
                // From here only the first two flags are compared, so the size of a value matters
                // only through IsPrimeNumber.
                trend = 1;
            }
            else if (primeFlags[0] == 0 && primeFlags[1] == 1)
            {
                trend = 2;
            }
            // -1 is returned when the sum is neither 0 nor 2 and the first two flags are equal,
            // for example three values that are all flagged.
            return trend;
        }


        /// <summary>
        /// Copies up to the first 80 values, as text, into PT1 to PT80 in order, so values[0] goes
        /// to PT1. Values past index 79 match no case and are dropped. PT fields beyond the list's
        /// length keep whatever a new ChartBindData starts with. IsUserUse is always false here.
        /// </summary>
        internal static zenleNo.Classs.ChartBindData BuildTextPoints(List<int> values)
        {
            // Only IsUserUse is set before the loop; every PT field the loop does not reach keeps
            // its starting value.
            zenleNo.Classs.ChartBindData bindData = new zenleNo.Classs.ChartBindData()
            {
                IsUserUse = false
            };
            // The loop runs over the whole list, but only indices 0 to 79 have a case, so a longer
            // list costs extra iterations without storing anything more.
            for (int i = 0; i < values.Count; i++)
            {

                // Each case reads values at the same index as the loop counter, and the field
                // number is always that index plus one.
                switch (i)
                {
                    case 0:
                        // Index 0 fills PT1; a one-item list stops here and leaves PT2 to PT80
                        // unset.
                        bindData.PT1 = values[0].ToString();
                        break;
                    case 1:
                        bindData.PT2 = values[1].ToString();
                        break;
                    case 2:
                        bindData.PT3 = values[2].ToString();
                        break;
                    case 3:
                        bindData.PT4 = values[3].ToString();
                        break;
                    case 4:
                        bindData.PT5 = values[4].ToString();
                        break;
                    case 5:
                        bindData.PT6 = values[5].ToString();
                        break;
                    case 6:
                        bindData.PT7 = values[6].ToString();
                        break;
                    case 7:
                        bindData.PT8 = values[7].ToString();
                        break;
                    case 8:
                        bindData.PT9 = values[8].ToString();
                        break;
                    case 9:
                        bindData.PT10 = values[9].ToString();
                        break;
                    case 10:
                        // An 11-value list ends with this case, leaving PT12 onward unset.
                        bindData.PT11 = values[10].ToString();
                        break;
                    case 11:
                        bindData.PT12 = values[11].ToString();
                        break;
                    case 12:
                        bindData.PT13 = values[12].ToString();
                        break;
                    case 13:
                        bindData.PT14 = values[13].ToString();
                        break;
                    case 14:
                        bindData.PT15 = values[14].ToString();
                        break;
                    case 15:
                        bindData.PT16 = values[15].ToString();
                        break;
                    case 16:
                        bindData.PT17 = values[16].ToString();
                        break;
                    case 17:
                        bindData.PT18 = values[17].ToString();
                        break;
                    case 18:
                        bindData.PT19 = values[18].ToString();
                        break;
                    case 19:
                        bindData.PT20 = values[19].ToString();
                        break;
                    case 20:
                        // Index 20 goes to PT21; a change to the value format has to be made in
                        // each case, because every case builds its own string.
                        bindData.PT21 = values[20].ToString();
                        break;
                    case 21:
                        bindData.PT22 = values[21].ToString();
                        break;
                    case 22:
                        bindData.PT23 = values[22].ToString();
                        break;
                    case 23:
                        bindData.PT24 = values[23].ToString();
                        break;
                    case 24:
                        bindData.PT25 = values[24].ToString();
                        break;
                    case 25:
                        bindData.PT26 = values[25].ToString();
                        break;
                    case 26:
                        bindData.PT27 = values[26].ToString();
                        break;
                    case 27:
                        bindData.PT28 = values[27].ToString();
                        break;
                    case 28:
                        bindData.PT29 = values[28].ToString();
                        break;
                    case 29:
                        bindData.PT30 = values[29].ToString();
                        break;
                    case 30:
                        bindData.PT31 = values[30].ToString();
                        break;
                    case 31:
                        bindData.PT32 = values[31].ToString();
                        break;
                    case 32:
                        bindData.PT33 = values[32].ToString();
                        break;
                    case 33:
                        bindData.PT34 = values[33].ToString();
                        break;
                    case 34:
                        bindData.PT35 = values[34].ToString();
                        break;
                    case 35:
                        bindData.PT36 = values[35].ToString();
                        break;
                    case 36:
                        bindData.PT37 = values[36].ToString();
                        break;
                    case 37:
                        bindData.PT38 = values[37].ToString();
                        break;
                    case 38:
                        bindData.PT39 = values[38].ToString();
                        break;
                    case 39:
                        // A 40-value list stops after this case, leaving PT41 to PT80 unset.
                        bindData.PT40 = values[39].ToString();
                        break;
                    case 40:
                        bindData.PT41 = values[40].ToString();
                        break;
                    case 41:
                        bindData.PT42 = values[41].ToString();
                        break;
                    case 42:
                        bindData.PT43 = values[42].ToString();
                        break;
                    case 43:
                        bindData.PT44 = values[43].ToString();
                        break;
                    case 44:
                        bindData.PT45 = values[44].ToString();
                        break;
                    case 45:
                        bindData.PT46 = values[45].ToString();
                        break;
                    case 46:
                        bindData.PT47 = values[46].ToString();
                        break;
                    case 47:
                        bindData.PT48 = values[47].ToString();
                        break;
                    case 48:
                        bindData.PT49 = values[48].ToString();
                        break;
                    case 49:
                        bindData.PT50 = values[49].ToString();
                        break;
                    case 50:
                        bindData.PT51 = values[50].ToString();
                        break;
                    case 51:
                        bindData.PT52 = values[51].ToString();
                        break;
                    case 52:
                        bindData.PT53 = values[52].ToString();
                        break;
                    case 53:
                        bindData.PT54 = values[53].ToString();
                        break;
                    case 54:
                        bindData.PT55 = values[54].ToString();
                        break;
                    case 55:
                        bindData.PT56 = values[55].ToString();
                        break;
                    case 56:
                        bindData.PT57 = values[56].ToString();
                        break;
                    case 57:
                        bindData.PT58 = values[57].ToString();
                        break;
                    case 58:
                        bindData.PT59 = values[58].ToString();
                        break;
                    case 59:
                        // Index 59 fills PT60; PT61 to PT80 are written only for lists longer than
                        // 60.
                        bindData.PT60 = values[59].ToString();
                        break;
                    case 60:
                        bindData.PT61 = values[60].ToString();
                        break;
                    case 61:
                        bindData.PT62 = values[61].ToString();
                        break;
                    case 62:
                        bindData.PT63 = values[62].ToString();
                        break;
                    case 63:
                        bindData.PT64 = values[63].ToString();
                        break;
                    case 64:
                        bindData.PT65 = values[64].ToString();
                        break;
                    case 65:
                        bindData.PT66 = values[65].ToString();
                        break;
                    case 66:
                        bindData.PT67 = values[66].ToString();
                        break;
                    case 67:
                        bindData.PT68 = values[67].ToString();
                        break;
                    case 68:
                        bindData.PT69 = values[68].ToString();
                        break;
                    case 69:
                        bindData.PT70 = values[69].ToString();
                        break;
                    case 70:
                        bindData.PT71 = values[70].ToString();
                        break;
                    case 71:
                        bindData.PT72 = values[71].ToString();
                        break;
                    case 72:
                        bindData.PT73 = values[72].ToString();
                        break;
                    case 73:
                        bindData.PT74 = values[73].ToString();
                        break;
                    case 74:
                        bindData.PT75 = values[74].ToString();
                        break;
                    case 75:
                        bindData.PT76 = values[75].ToString();
                        break;
                    case 76:
                        bindData.PT77 = values[76].ToString();
                        break;
                    case 77:
                        bindData.PT78 = values[77].ToString();
                        break;
                    case 78:
                        bindData.PT79 = values[78].ToString();
                        break;
                    case 79:
                        // Index 79 is the last value stored; with an 81-item list, values[80] is
                        // left out of bindData.
                        bindData.PT80 = values[79].ToString();
                        break;

                }
            }
            return bindData;
        }
        /// <summary>
        /// Same walk as BuildTextPoints, but it writes the PT1is to PT80is fields and takes
        /// IsUserUse from the caller. FillBindData puts its hit markers in these PTnis fields too.
        /// An object built here gets values only in that set of fields and leaves PT1 to PT80 as a
        /// new ChartBindData starts them.
        /// </summary>
        internal static zenleNo.Classs.ChartBindData BuildIssuePoints(List<int> values, bool isUserUse)
        {
            // IsUserUse is the only field not taken from values; BuildTextPoints always sets it to
            // false instead.
            zenleNo.Classs.ChartBindData bindData = new zenleNo.Classs.ChartBindData()
            {
                IsUserUse = isUserUse
            };
            // Values past index 79 are ignored. An empty list returns an object with only
            // IsUserUse set.
            for (int i = 0; i < values.Count; i++)
            {

                switch (i)
                {

                    case 0:
                        // values[0] goes to PT1is, using the same index-plus-one field numbering
                        // as BuildTextPoints.
                        bindData.PT1is = values[0].ToString();
                        break;
                    case 1:
                        bindData.PT2is = values[1].ToString();
                        break;
                    case 2:
                        bindData.PT3is = values[2].ToString();
                        break;
                    case 3:
                        bindData.PT4is = values[3].ToString();
                        break;
                    case 4:
                        bindData.PT5is = values[4].ToString();
                        break;
                    case 5:
                        bindData.PT6is = values[5].ToString();
                        break;
                    case 6:
                        bindData.PT7is = values[6].ToString();
                        break;
                    case 7:
                        bindData.PT8is = values[7].ToString();
                        break;
                    case 8:
                        bindData.PT9is = values[8].ToString();
                        break;
                    case 9:
                        bindData.PT10is = values[9].ToString();
                        break;
                    case 10:
                        bindData.PT11is = values[10].ToString();
                        break;
                    case 11:
                        bindData.PT12is = values[11].ToString();
                        break;
                    case 12:
                        bindData.PT13is = values[12].ToString();
                        break;
                    case 13:
                        bindData.PT14is = values[13].ToString();
                        break;
                    case 14:
                        bindData.PT15is = values[14].ToString();
                        break;
                    case 15:
                        bindData.PT16is = values[15].ToString();
                        break;
                    case 16:
                        bindData.PT17is = values[16].ToString();
                        break;
                    case 17:
                        bindData.PT18is = values[17].ToString();
                        break;
                    case 18:
                        bindData.PT19is = values[18].ToString();
                        break;
                    case 19:
                        // With 20 values the last one written is this PT20is; the remaining
                        // is-fields stay unset.
                        bindData.PT20is = values[19].ToString();
                        break;
                    case 20:
                        bindData.PT21is = values[20].ToString();
                        break;
                    case 21:
                        bindData.PT22is = values[21].ToString();
                        break;
                    case 22:
                        bindData.PT23is = values[22].ToString();
                        break;
                    case 23:
                        bindData.PT24is = values[23].ToString();
                        break;
                    case 24:
                        bindData.PT25is = values[24].ToString();
                        break;
                    case 25:
                        bindData.PT26is = values[25].ToString();
                        break;
                    case 26:
                        bindData.PT27is = values[26].ToString();
                        break;
                    case 27:
                        bindData.PT28is = values[27].ToString();
                        break;
                    case 28:
                        bindData.PT29is = values[28].ToString();
                        break;
                    case 29:
                        bindData.PT30is = values[29].ToString();
                        break;
                    case 30:
                        bindData.PT31is = values[30].ToString();
                        break;
                    case 31:
                        bindData.PT32is = values[31].ToString();
                        break;
                    case 32:
                        bindData.PT33is = values[32].ToString();
                        break;
                    case 33:
                        bindData.PT34is = values[33].ToString();
                        break;
                    case 34:
                        bindData.PT35is = values[34].ToString();
                        break;
                    case 35:
                        bindData.PT36is = values[35].ToString();
                        break;
                    case 36:
                        bindData.PT37is = values[36].ToString();
                        break;
                    case 37:
                        bindData.PT38is = values[37].ToString();
                        break;
                    case 38:
                        bindData.PT39is = values[38].ToString();
                        break;
                    case 39:
                        bindData.PT40is = values[39].ToString();
                        break;
                    case 40:
                        // A 41-item list ends here, with values[40] in PT41is.
                        bindData.PT41is = values[40].ToString();
                        break;
                    case 41:
                        bindData.PT42is = values[41].ToString();
                        break;
                    case 42:
                        bindData.PT43is = values[42].ToString();
                        break;
                    case 43:
                        bindData.PT44is = values[43].ToString();
                        break;
                    case 44:
                        bindData.PT45is = values[44].ToString();
                        break;
                    case 45:
                        bindData.PT46is = values[45].ToString();
                        break;
                    case 46:
                        bindData.PT47is = values[46].ToString();
                        break;
                    case 47:
                        bindData.PT48is = values[47].ToString();
                        break;
                    case 48:
                        bindData.PT49is = values[48].ToString();
                        break;
                    case 49:
                        bindData.PT50is = values[49].ToString();
                        break;
                    case 50:
                        bindData.PT51is = values[50].ToString();
                        break;
                    case 51:
                        bindData.PT52is = values[51].ToString();
                        break;
                    case 52:
                        bindData.PT53is = values[52].ToString();
                        break;
                    case 53:
                        bindData.PT54is = values[53].ToString();
                        break;
                    case 54:
                        bindData.PT55is = values[54].ToString();
                        break;
                    case 55:
                        bindData.PT56is = values[55].ToString();
                        break;
                    case 56:
                        bindData.PT57is = values[56].ToString();
                        break;
                    case 57:
                        bindData.PT58is = values[57].ToString();
                        break;
                    case 58:
                        bindData.PT59is = values[58].ToString();
                        break;
                    case 59:
                        bindData.PT60is = values[59].ToString();
                        break;
                    case 60:
                        // Index 60 fills PT61is; only lists longer than 60 reach the cases that
                        // follow.
                        bindData.PT61is = values[60].ToString();
                        break;
                    case 61:
                        bindData.PT62is = values[61].ToString();
                        break;
                    case 62:
                        bindData.PT63is = values[62].ToString();
                        break;
                    case 63:
                        bindData.PT64is = values[63].ToString();
                        break;
                    case 64:
                        bindData.PT65is = values[64].ToString();
                        break;
                    case 65:
                        bindData.PT66is = values[65].ToString();
                        break;
                    case 66:
                        bindData.PT67is = values[66].ToString();
                        break;
                    case 67:
                        bindData.PT68is = values[67].ToString();
                        break;
                    case 68:
                        bindData.PT69is = values[68].ToString();
                        break;
                    case 69:
                        bindData.PT70is = values[69].ToString();
                        break;
                    case 70:
                        bindData.PT71is = values[70].ToString();
                        break;
                    case 71:
                        bindData.PT72is = values[71].ToString();
                        break;
                    case 72:
                        bindData.PT73is = values[72].ToString();
                        break;
                    case 73:
                        bindData.PT74is = values[73].ToString();
                        break;
                    case 74:
                        bindData.PT75is = values[74].ToString();
                        break;
                    case 75:
                        bindData.PT76is = values[75].ToString();
                        break;
                    case 76:
                        bindData.PT77is = values[76].ToString();
                        break;
                    case 77:
                        bindData.PT78is = values[77].ToString();
                        break;
                    case 78:
                        bindData.PT79is = values[78].ToString();
                        break;
                    case 79:
                        // Index 79 fills PT80is, the last is-field; there is no case for a larger
                        // index.
                        bindData.PT80is = values[79].ToString();
                        break;
                }

            }
            return bindData;
        }


        /// <summary>
        /// Writes a counter array into a new ChartBindData and then clamps it. For each of the
        /// first labels.Count columns, up to 80, a counter at or below -1 puts the label into PTn
        /// and the counter into PTnis. Any other counter goes into PTn as text, and PTnis is set to
        /// empty. After that, every negative counter in the whole array is set to 0, and the same
        /// array is returned. Example: counter 5 with label "07" gives PTn "5" and PTnis "".
        /// Counter -2 gives PTn "07" and PTnis "-2".
        /// </summary>
        internal static int[] FillBindData(List<string> labels, object missCounts, int displayNumb, out zenleNo.Classs.ChartBindData bindData)
        {
            // bindData is created before the length check, so the out parameter is always assigned
            // and carries DispalyNumb even when nothing else is filled.
            bindData = new zenleNo.Classs.ChartBindData()
            {
                DispalyNumb = displayNumb
            };
            // The counter array is not copied, so the clamping at the end changes the caller's
            // array as well as the returned one.
            int[] counts = (int[])missCounts;
            // With more labels than counters the method returns at once. No PT field is filled,
            // and negative counters are not reset to 0, so hit markers stay in the returned array.
            if (labels.Count > counts.Length)
                return counts;
            // The loop follows the labels, not the counters. Counters past the last label are
            // never written to bindData but are still clamped below, and labels past index 79 have
            // no case.
            for (int i = 0; i < labels.Count; i++)
            {

                // Every case applies the same hit-or-miss rule with field number i + 1. A change
                // to that rule has to be repeated in all 80 cases.
                switch (i)
                {
                    case 0:
                        // A counter of -1 or below is treated as a hit; 0 and above are shown as a
                        // plain count.
                        if (counts[0] <= -1)
                        {
                            // The counter itself goes into PT1is, so the -1 or -2 stays readable
                            // there after the array is clamped to 0.
                            bindData.PT1is = counts[0].ToString();
                            bindData.PT1 = labels[0];
                        }
                        else
                        {
                            // PT1is is set to an empty string for a non-hit, so the field never
                            // keeps the value from the new object's starting state.
                            bindData.PT1is = "";
                            // A counter of exactly 0 takes this branch too and shows as "0".
                            bindData.PT1 = counts[0].ToString();
                        }
                        break;
                    case 1:
                        // Example: counts[1] = -1 with labels[1] = "02" gives PT2 "02" and PT2is
                        // "-1", while counts[1] = 4 gives PT2 "4" and PT2is "".
                        if (counts[1] <= -1)
                        {
                            bindData.PT2is = counts[1].ToString();
                            bindData.PT2 = labels[1];
                        }
                        else
                        {
                            bindData.PT2is = "";
                            bindData.PT2 = counts[1].ToString();
                        }
                        break;
                    case 2:
                        // After UpdateMultiMissCounts with number 2 appearing twice, counts[2] is
                        // -2, so PT3 gets labels[2] and PT3is "-2".
                        if (counts[2] <= -1)
                        {
                            bindData.PT3is = counts[2].ToString();
                            bindData.PT3 = labels[2];
                        }
                        else
                        {
                            bindData.PT3is = "";
                            bindData.PT3 = counts[2].ToString();
                        }
                        break;
                    case 3:
                        if (counts[3] <= -1)
                        {
                            bindData.PT4is = counts[3].ToString();
                            bindData.PT4 = labels[3];
                        }
                        else
                        {
                            bindData.PT4is = "";
                            bindData.PT4 = counts[3].ToString();
                        }
                        break;
                    case 4:
                        if (counts[4] <= -1)
                        {
                            bindData.PT5is = counts[4].ToString();
                            bindData.PT5 = labels[4];
                        }
                        else
                        {
                            bindData.PT5is = "";
                            bindData.PT5 = counts[4].ToString();
                        }
                        break;
                    case 5:
                        if (counts[5] <= -1)
                        {
                            bindData.PT6is = counts[5].ToString();
                            bindData.PT6 = labels[5];
                        }
                        else
                        {
                            bindData.PT6is = "";
                            bindData.PT6 = counts[5].ToString();
                        }
                        break;
                    case 6:
                        if (counts[6] <= -1)
                        {
                            bindData.PT7is = counts[6].ToString();
                            bindData.PT7 = labels[6];
                        }
                        else
                        {
                            bindData.PT7is = "";
                            bindData.PT7 = counts[6].ToString();
                        }
                        break;
                    case 7:
                        if (counts[7] <= -1)
                        {
                            bindData.PT8is = counts[7].ToString();
                            bindData.PT8 = labels[7];
                        }
                        else
                        {
                            bindData.PT8is = "";
                            bindData.PT8 = counts[7].ToString();
                        }
                        break;
                    case 8:
                        if (counts[8] <= -1)
                        {
                            bindData.PT9is = counts[8].ToString();
                            bindData.PT9 = labels[8];
                        }
                        else
                        {
                            bindData.PT9is = "";
                            bindData.PT9 = counts[8].ToString();
                        }
                        break;
                    case 9:
                        // Example: after UpdateMissCounts with displayNumb 9, counts[9] is -1.
                        // PT10 takes labels[9], PT10is becomes "-1", and the counter comes back as
                        // 0.
                        if (counts[9] <= -1)
                        {
                            bindData.PT10is = counts[9].ToString();
                            bindData.PT10 = labels[9];
                        }
                        else
                        {
                            bindData.PT10is = "";
                            bindData.PT10 = counts[9].ToString();
                        }
                        break;
                    case 10:
                        if (counts[10] <= -1)
                        {
                            bindData.PT11is = counts[10].ToString();
                            bindData.PT11 = labels[10];
                        }
                        else
                        {
                            bindData.PT11is = "";
                            bindData.PT11 = counts[10].ToString();
                        }
                        break;
                    case 11:
                        if (counts[11] <= -1)
                        {
                            bindData.PT12is = counts[11].ToString();
                            bindData.PT12 = labels[11];
                        }
                        else
                        {
                            bindData.PT12is = "";
                            bindData.PT12 = counts[11].ToString();
                        }
                        break;
                    case 12:
                        if (counts[12] <= -1)
                        {
                            bindData.PT13is = counts[12].ToString();
                            bindData.PT13 = labels[12];
                        }
                        else
                        {
                            bindData.PT13is = "";
                            bindData.PT13 = counts[12].ToString();
                        }
                        break;
                    case 13:
                        if (counts[13] <= -1)
                        {
                            bindData.PT14is = counts[13].ToString();
                            bindData.PT14 = labels[13];
                        }
                        else
                        {
                            bindData.PT14is = "";
                            bindData.PT14 = counts[13].ToString();
                        }
                        break;
                    case 14:
                        if (counts[14] <= -1)
                        {
                            bindData.PT15is = counts[14].ToString();
                            bindData.PT15 = labels[14];
                        }
                        else
                        {
                            bindData.PT15is = "";
                            bindData.PT15 = counts[14].ToString();
                        }
                        break;
                    case 15:
                        if (counts[15] <= -1)
                        {
                            bindData.PT16is = counts[15].ToString();
                            bindData.PT16 = labels[15];
                        }
                        else
                        {
                            bindData.PT16is = "";
                            bindData.PT16 = counts[15].ToString();
                        }
                        break;
                    case 16:
                        if (counts[16] <= -1)
                        {
                            bindData.PT17is = counts[16].ToString();
                            bindData.PT17 = labels[16];
                        }
                        else
                        {
                            bindData.PT17is = "";
                            bindData.PT17 = counts[16].ToString();
                        }
                        break;
                    case 17:
                        if (counts[17] <= -1)
                        {
                            bindData.PT18is = counts[17].ToString();
                            bindData.PT18 = labels[17];
                        }
                        else
                        {
                            bindData.PT18is = "";
                            bindData.PT18 = counts[17].ToString();
                        }
                        break;
                    case 18:
                        if (counts[18] <= -1)
                        {
                            bindData.PT19is = counts[18].ToString();
                            bindData.PT19 = labels[18];
                        }
                        else
                        {
                            bindData.PT19is = "";
                            bindData.PT19 = counts[18].ToString();
                        }
                        break;
                    case 19:
                        if (counts[19] <= -1)
                        {
                            bindData.PT20is = counts[19].ToString();
                            bindData.PT20 = labels[19];
                        }
                        else
                        {
                            bindData.PT20is = "";
                            bindData.PT20 = counts[19].ToString();
                        }
                        break;
                    case 20:
                        // A counter of 12 at index 20 gives PT21 "12" and PT21is "", and the
                        // counter keeps the value 12.
                        if (counts[20] <= -1)
                        {
                            bindData.PT21is = counts[20].ToString();
                            bindData.PT21 = labels[20];
                        }
                        else
                        {
                            bindData.PT21is = "";
                            bindData.PT21 = counts[20].ToString();
                        }
                        break;
                    case 21:
                        if (counts[21] <= -1)
                        {
                            bindData.PT22is = counts[21].ToString();
                            bindData.PT22 = labels[21];
                        }
                        else
                        {
                            bindData.PT22is = "";
                            bindData.PT22 = counts[21].ToString();
                        }
                        break;
                    case 22:
                        // Same rule as the earlier cases; the extra parentheses do not change the
                        // comparison.
                        if ((counts[22] <= -1))
                        {
                            bindData.PT23is = counts[22].ToString();
                            bindData.PT23 = labels[22];
                        }
                        else
                        {
                            bindData.PT23is = "";
                            bindData.PT23 = counts[22].ToString();
                        }
                        break;
                    case 23:
                        if ((counts[23] <= -1))
                        {
                            bindData.PT24is = counts[23].ToString();
                            bindData.PT24 = labels[23];
                        }
                        else
                        {
                            bindData.PT24is = "";
                            bindData.PT24 = counts[23].ToString();
                        }
                        break;
                    case 24:
                        if ((counts[24] <= -1))
                        {
                            bindData.PT25is = counts[24].ToString();
                            bindData.PT25 = labels[24];
                        }
                        else
                        {
                            bindData.PT25is = "";
                            bindData.PT25 = counts[24].ToString();
                        }
                        break;
                    case 25:
                        if ((counts[25] <= -1))
                        {
                            bindData.PT26is = counts[25].ToString();
                            bindData.PT26 = labels[25];
                        }
                        else
                        {
                            bindData.PT26is = "";
                            bindData.PT26 = counts[25].ToString();
                        }
                        break;
                    case 26:
                        if ((counts[26] <= -1))
                        {
                            bindData.PT27is = counts[26].ToString();
                            bindData.PT27 = labels[26];
                        }
                        else
                        {
                            bindData.PT27is = "";
                            bindData.PT27 = counts[26].ToString();
                        }
                        break;
                    case 27:
                        if ((counts[27] <= -1))
                        {
                            bindData.PT28is = counts[27].ToString();
                            bindData.PT28 = labels[27];
                        }
                        else
                        {
                            bindData.PT28is = "";
                            bindData.PT28 = counts[27].ToString();
                        }
                        break;
                    case 28:
                        if ((counts[28] <= -1))
                        {
                            bindData.PT29is = counts[28].ToString();
                            bindData.PT29 = labels[28];
                        }
                        else
                        {
                            bindData.PT29is = "";
                            bindData.PT29 = counts[28].ToString();
                        }
                        break;
                    case 29:
                        if ((counts[29] <= -1))
                        {
                            bindData.PT30is = counts[29].ToString();
                            bindData.PT30 = labels[29];
                        }
                        else
                        {
                            bindData.PT30is = "";
                            bindData.PT30 = counts[29].ToString();
                        }
                        break;
                    case 30:
                        if ((counts[30] <= -1))
                        {
                            bindData.PT31is = counts[30].ToString();
                            bindData.PT31 = labels[30];
                        }
                        else
                        {
                            bindData.PT31is = "";
                            bindData.PT31 = counts[30].ToString();
                        }
                        break;
                    case 31:
                        if ((counts[31] <= -1))
                        {
                            bindData.PT32is = counts[31].ToString();
                            bindData.PT32 = labels[31];
                        }
                        else
                        {
                            bindData.PT32is = "";
                            bindData.PT32 = counts[31].ToString();
                        }
                        break;
                    case 32:
                        if ((counts[32] <= -1))
                        {
                            bindData.PT33is = counts[32].ToString();
                            bindData.PT33 = labels[32];
                        }
                        else
                        {
                            bindData.PT33is = "";
                            bindData.PT33 = counts[32].ToString();
                        }
                        break;
                    case 33:
                        if ((counts[33] <= -1))
                        {
                            bindData.PT34is = counts[33].ToString();
                            bindData.PT34 = labels[33];
                        }
                        else
                        {
                            bindData.PT34is = "";
                            bindData.PT34 = counts[33].ToString();
                        }
                        break;
                    case 34:
                        if ((counts[34] <= -1))
                        {
                            bindData.PT35is = counts[34].ToString();
                            bindData.PT35 = labels[34];
                        }
                        else
                        {
                            bindData.PT35is = "";
                            bindData.PT35 = counts[34].ToString();
                        }
                        break;
                    case 35:
                        if ((counts[35] <= -1))
                        {
                            bindData.PT36is = counts[35].ToString();
                            bindData.PT36 = labels[35];
                        }
                        else
                        {
                            bindData.PT36is = "";
                            bindData.PT36 = counts[35].ToString();
                        }
                        break;
                    case 36:
                        if ((counts[36] <= -1))
                        {
                            bindData.PT37is = counts[36].ToString();
                            bindData.PT37 = labels[36];
                        }
                        else
                        {
                            bindData.PT37is = "";
                            bindData.PT37 = counts[36].ToString();
                        }
                        break;
                    case 37:
                        if ((counts[37] <= -1))
                        {
                            bindData.PT38is = counts[37].ToString();
                            bindData.PT38 = labels[37];
                        }
                        else
                        {
                            bindData.PT38is = "";
                            bindData.PT38 = counts[37].ToString();
                        }
                        break;
                    case 38:
                        if ((counts[38] <= -1))
                        {
                            bindData.PT39is = counts[38].ToString();
                            bindData.PT39 = labels[38];
                        }
                        else
                        {
                            bindData.PT39is = "";
                            bindData.PT39 = counts[38].ToString();
                        }
                        break;
                    case 39:
                        // If labels has exactly 40 entries this is the last case reached, and
                        // counters 40 onward are only clamped, never written.
                        if ((counts[39] <= -1))
                        {
                            bindData.PT40is = counts[39].ToString();
                            bindData.PT40 = labels[39];
                        }
                        else
                        {
                            bindData.PT40is = "";
                            bindData.PT40 = counts[39].ToString();
                        }
                        break;
                    case 40:
                        if ((counts[40] <= -1))
                        {
                            bindData.PT41is = counts[40].ToString();
                            bindData.PT41 = labels[40];
                        }
                        else
                        {
                            bindData.PT41is = "";
                            bindData.PT41 = counts[40].ToString();
                        }
                        break;
                    case 41:
                        if ((counts[41] <= -1))
                        {
                            bindData.PT42is = counts[41].ToString();
                            bindData.PT42 = labels[41];
                        }
                        else
                        {
                            bindData.PT42is = "";
                            bindData.PT42 = counts[41].ToString();
                        }
                        break;
                    case 42:
                        if ((counts[42] <= -1))
                        {
                            bindData.PT43is = counts[42].ToString();
                            bindData.PT43 = labels[42];
                        }
                        else
                        {
                            bindData.PT43is = "";
                            bindData.PT43 = counts[42].ToString();
                        }
                        break;
                    case 43:
                        if ((counts[43] <= -1))
                        {
                            bindData.PT44is = counts[43].ToString();
                            bindData.PT44 = labels[43];
                        }
                        else
                        {
                            bindData.PT44is = "";
                            bindData.PT44 = counts[43].ToString();
                        }
                        break;
                    case 44:
                        if ((counts[44] <= -1))
                        {
                            bindData.PT45is = counts[44].ToString();
                            bindData.PT45 = labels[44];
                        }
                        else
                        {
                            bindData.PT45is = "";
                            bindData.PT45 = counts[44].ToString();
                        }
                        break;
                    case 45:
                        if ((counts[45] <= -1))
                        {
                            bindData.PT46is = counts[45].ToString();
                            bindData.PT46 = labels[45];
                        }
                        else
                        {
                            bindData.PT46is = "";
                            bindData.PT46 = counts[45].ToString();
                        }
                        break;
                    case 46:
                        if ((counts[46] <= -1))
                        {
                            bindData.PT47is = counts[46].ToString();
                            bindData.PT47 = labels[46];
                        }
                        else
                        {
                            bindData.PT47is = "";
                            bindData.PT47 = counts[46].ToString();
                        }
                        break;
                    case 47:
                        if ((counts[47] <= -1))
                        {
                            bindData.PT48is = counts[47].ToString();
                            bindData.PT48 = labels[47];
                        }
                        else
                        {
                            bindData.PT48is = "";
                            bindData.PT48 = counts[47].ToString();
                        }
                        break;
                    case 48:
                        if ((counts[48] <= -1))
                        {
                            bindData.PT49is = counts[48].ToString();
                            bindData.PT49 = labels[48];
                        }
                        else
                        {
                            bindData.PT49is = "";
                            bindData.PT49 = counts[48].ToString();
                        }
                        break;
                    case 49:
                        if ((counts[49] <= -1))
                        {
                            bindData.PT50is = counts[49].ToString();
                            bindData.PT50 = labels[49];
                        }
                        else
                        {
                            bindData.PT50is = "";
                            bindData.PT50 = counts[49].ToString();
                        }
                        break;
                    case 50:
                        if ((counts[50] <= -1))
                        {
                            bindData.PT51is = counts[50].ToString();
                            bindData.PT51 = labels[50];
                        }
                        else
                        {
                            bindData.PT51is = "";
                            bindData.PT51 = counts[50].ToString();
                        }
                        break;
                    case 51:
                        if ((counts[51] <= -1))
                        {
                            bindData.PT52is = counts[51].ToString();
                            bindData.PT52 = labels[51];
                        }
                        else
                        {
                            bindData.PT52is = "";
                            bindData.PT52 = counts[51].ToString();
                        }
                        break;
                    case 52:
                        if ((counts[52] <= -1))
                        {
                            bindData.PT53is = counts[52].ToString();
                            bindData.PT53 = labels[52];
                        }
                        else
                        {
                            bindData.PT53is = "";
                            bindData.PT53 = counts[52].ToString();
                        }
                        break;
                    case 53:
                        if ((counts[53] <= -1))
                        {
                            bindData.PT54is = counts[53].ToString();
                            bindData.PT54 = labels[53];
                        }
                        else
                        {
                            bindData.PT54is = "";
                            bindData.PT54 = counts[53].ToString();
                        }
                        break;
                    case 54:
                        if ((counts[54] <= -1))
                        {
                            bindData.PT55is = counts[54].ToString();
                            bindData.PT55 = labels[54];
                        }
                        else
                        {
                            bindData.PT55is = "";
                            bindData.PT55 = counts[54].ToString();
                        }
                        break;
                    case 55:
                        if ((counts[55] <= -1))
                        {
                            bindData.PT56is = counts[55].ToString();
                            bindData.PT56 = labels[55];
                        }
                        else
                        {
                            bindData.PT56is = "";
                            bindData.PT56 = counts[55].ToString();
                        }
                        break;
                    case 56:
                        if ((counts[56] <= -1))
                        {
                            bindData.PT57is = counts[56].ToString();
                            bindData.PT57 = labels[56];
                        }
                        else
                        {
                            bindData.PT57is = "";
                            bindData.PT57 = counts[56].ToString();
                        }
                        break;
                    case 57:
                        if ((counts[57] <= -1))
                        {
                            bindData.PT58is = counts[57].ToString();
                            bindData.PT58 = labels[57];
                        }
                        else
                        {
                            bindData.PT58is = "";
                            bindData.PT58 = counts[57].ToString();
                        }
                        break;
                    case 58:
                        if ((counts[58] <= -1))
                        {
                            bindData.PT59is = counts[58].ToString();
                            bindData.PT59 = labels[58];
                        }
                        else
                        {
                            bindData.PT59is = "";
                            bindData.PT59 = counts[58].ToString();
                        }
                        break;
                    case 59:
                        // Example: counts[59] = -2 from a repeated number gives PT60 labels[59]
                        // and PT60is "-2".
                        if ((counts[59] <= -1))
                        {
                            bindData.PT60is = counts[59].ToString();
                            bindData.PT60 = labels[59];
                        }
                        else
                        {
                            bindData.PT60is = "";
                            bindData.PT60 = counts[59].ToString();
                        }
                        break;
                    case 60:
                        if ((counts[60] <= -1))
                        {
                            bindData.PT61is = counts[60].ToString();
                            bindData.PT61 = labels[60];
                        }
                        else
                        {
                            bindData.PT61is = "";
                            bindData.PT61 = counts[60].ToString();
                        }
                        break;
                    case 61:
                        if ((counts[61] <= -1))
                        {
                            bindData.PT62is = counts[61].ToString();
                            bindData.PT62 = labels[61];
                        }
                        else
                        {
                            bindData.PT62is = "";
                            bindData.PT62 = counts[61].ToString();
                        }
                        break;
                    case 62:
                        if ((counts[62] <= -1))
                        {
                            bindData.PT63is = counts[62].ToString();
                            bindData.PT63 = labels[62];
                        }
                        else
                        {
                            bindData.PT63is = "";
                            bindData.PT63 = counts[62].ToString();
                        }
                        break;
                    case 63:
                        if ((counts[63] <= -1))
                        {
                            bindData.PT64is = counts[63].ToString();
                            bindData.PT64 = labels[63];
                        }
                        else
                        {
                            bindData.PT64is = "";
                            bindData.PT64 = counts[63].ToString();
                        }
                        break;
                    case 64:
                        if ((counts[64] <= -1))
                        {
                            bindData.PT65is = counts[64].ToString();
                            bindData.PT65 = labels[64];
                        }
                        else
                        {
                            bindData.PT65is = "";
                            bindData.PT65 = counts[64].ToString();
                        }
                        break;
                    case 65:
                        if ((counts[65] <= -1))
                        {
                            bindData.PT66is = counts[65].ToString();
                            bindData.PT66 = labels[65];
                        }
                        else
                        {
                            bindData.PT66is = "";
                            bindData.PT66 = counts[65].ToString();
                        }
                        break;
                    case 66:
                        if ((counts[66] <= -1))
                        {
                            bindData.PT67is = counts[66].ToString();
                            bindData.PT67 = labels[66];
                        }
                        else
                        {
                            bindData.PT67is = "";
                            bindData.PT67 = counts[66].ToString();
                        }
                        break;
                    case 67:
                        if ((counts[67] <= -1))
                        {
                            bindData.PT68is = counts[67].ToString();
                            bindData.PT68 = labels[67];
                        }
                        else
                        {
                            bindData.PT68is = "";
                            bindData.PT68 = counts[67].ToString();
                        }
                        break;
                    case 68:
                        if ((counts[68] <= -1))
                        {
                            bindData.PT69is = counts[68].ToString();
                            bindData.PT69 = labels[68];
                        }
                        else
                        {
                            bindData.PT69is = "";
                            bindData.PT69 = counts[68].ToString();
                        }
                        break;
                    case 69:
                        if ((counts[69] <= -1))
                        {
                            bindData.PT70is = counts[69].ToString();
                            bindData.PT70 = labels[69];
                        }
                        else
                        {
                            bindData.PT70is = "";
                            bindData.PT70 = counts[69].ToString();
                        }
                        break;
                    case 70:
                        if ((counts[70] <= -1))
                        {
                            bindData.PT71is = counts[70].ToString();
                            bindData.PT71 = labels[70];
                        }
                        else
                        {
                            bindData.PT71is = "";
                            bindData.PT71 = counts[70].ToString();
                        }
                        break;
                    case 71:
                        if ((counts[71] <= -1))
                        {
                            bindData.PT72is = counts[71].ToString();
                            bindData.PT72 = labels[71];
                        }
                        else
                        {
                            bindData.PT72is = "";
                            bindData.PT72 = counts[71].ToString();
                        }
                        break;
                    case 72:
                        if ((counts[72] <= -1))
                        {
                            bindData.PT73is = counts[72].ToString();
                            bindData.PT73 = labels[72];
                        }
                        else
                        {
                            bindData.PT73is = "";
                            bindData.PT73 = counts[72].ToString();
                        }
                        break;
                    case 73:
                        if ((counts[73] <= -1))
                        {
                            bindData.PT74is = counts[73].ToString();
                            bindData.PT74 = labels[73];
                        }
                        else
                        {
                            bindData.PT74is = "";
                            bindData.PT74 = counts[73].ToString();
                        }
                        break;
                    case 74:
                        if ((counts[74] <= -1))
                        {
                            bindData.PT75is = counts[74].ToString();
                            bindData.PT75 = labels[74];
                        }
                        else
                        {
                            bindData.PT75is = "";
                            bindData.PT75 = counts[74].ToString();
                        }
                        break;
                    case 75:
                        if ((counts[75] <= -1))
                        {
                            bindData.PT76is = counts[75].ToString();
                            bindData.PT76 = labels[75];
                        }
                        else
                        {
                            bindData.PT76is = "";
                            bindData.PT76 = counts[75].ToString();
                        }
                        break;
                    case 76:
                        if ((counts[76] <= -1))
                        {
                            bindData.PT77is = counts[76].ToString();
                            bindData.PT77 = labels[76];
                        }
                        else
                        {
                            bindData.PT77is = "";
                            bindData.PT77 = counts[76].ToString();
                        }
                        break;
                    case 77:
                        if ((counts[77] <= -1))
                        {
                            bindData.PT78is = counts[77].ToString();
                            bindData.PT78 = labels[77];
                        }
                        else
                        {
                            bindData.PT78is = "";
                            bindData.PT78 = counts[77].ToString();
                        }
                        break;
                    case 78:
                        if ((counts[78] <= -1))
                        {
                            bindData.PT79is = counts[78].ToString();
                            bindData.PT79 = labels[78];
                        }
                        else
                        {
                            bindData.PT79is = "";
                            bindData.PT79 = counts[78].ToString();
                        }
                        break;
                    case 79:
                        // Index 79 is the last column that can be written; an array with more
                        // counters only has them clamped below.
                        if ((counts[79] <= -1))
                        {
                            bindData.PT80is = counts[79].ToString();
                            bindData.PT80 = labels[79];
                        }
                        else
                        {
                            bindData.PT80is = "";
                            bindData.PT80 = counts[79].ToString();
                        }
                        break;
                }
            }
            // The clamp covers the whole array, not just the labelled part. After this loop no
            // counter is negative, so hits from either update method come back as 0.
            for (int i = 0; i < counts.Length; i++)
            {
                // Only negative counters change; zero and positive counts stay as written above.
                if (counts[i] < 0)
                {
                    counts[i] = 0;
                }
            }
           // Returns the same array object that was passed in, now with every hit marker reset to
           // 0.
           return counts;


        }


        /// <summary>
        /// Reads LottIssue from a CLottDataItem and returns it as object. The row builders call
        /// this twice per row, once for the text and once for its length.
        /// </summary>
        internal static object GetLottIssue(object item)
        {
            return ((zenleNo.Classs.CLottDataItem)item).LottIssue;
        }
        /// <summary>
        /// Casts to string before reading Length, so the issue value must be a string.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }
        /// <summary>
        /// Row setters for ChartLottNumber. Each casts its row argument to ChartLottNumber and,
        /// where the value is passed as object, casts that to string.
        /// </summary>
        internal static void SetIssue(object row, object issue)
        {
            ((zenleNo.Classs.ChartLottNumber)row).Issue = (string)issue;
        }
        /// <summary>
        /// The row builders call this with false for every row.
        /// </summary>
        internal static void SetIsMerge(object row, bool isMerge)
        {
            ((zenleNo.Classs.ChartLottNumber)row).IsMerge = isMerge;
        }
        internal static void SetNumber(object row, object number)
        {
            ((zenleNo.Classs.ChartLottNumber)row).Nmuber = (string)number;
        }
        /// <summary>
        /// Stores the sum text that the row builders compute from the numbers.
        /// </summary>
        internal static void SetNumberSum(object row, object numberSum)
        {
            ((zenleNo.Classs.ChartLottNumber)row).NmuberSum = (string)numberSum;
        }
        /// <summary>
        /// DrawChartPoints reads DispalyNumb through this to work out each point's column center.
        /// </summary>
        internal static int GetDisplayNumb(object point)
        {
            return ((zenleNo.Classs.ChartBindData)point).DispalyNumb;
        }
        /// <summary>
        /// Top segment setters, which DrawChartPoints uses for the line coming from the previous
        /// point.
        /// </summary>
        internal static void SetTopX1(object point, double value)
        {
            ((zenleNo.Classs.ChartBindData)point).TopX1 = value;
        }
        internal static void SetTopX2(object point, double value)
        {
            ((zenleNo.Classs.ChartBindData)point).TopX2 = value;
        }
        /// <summary>
        /// TopY1 and TopY2 receive the fixed values 9 and 31 from DrawChartPoints.
        /// </summary>
        internal static void SetTopY1(object point, double value)
        {
            ((zenleNo.Classs.ChartBindData)point).TopY1 = value;
        }
        internal static void SetTopY2(object point, double value)
        {
            ((zenleNo.Classs.ChartBindData)point).TopY2 = value;
        }
        /// <summary>
        /// Bottom segment setters, which DrawChartPoints uses for the line going to the next point.
        /// </summary>
        internal static void SetBottomX1(object point, double value)
        {
            ((zenleNo.Classs.ChartBindData)point).BottomX1 = value;
        }
        internal static void SetBottomX2(object point, double value)
        {
            ((zenleNo.Classs.ChartBindData)point).BottomX2 = value;
        }
        /// <summary>
        /// BottomY1 and BottomY2 receive the fixed values 31 and 51 from DrawChartPoints.
        /// </summary>
        internal static void SetBottomY1(object point, double value)
        {
            ((zenleNo.Classs.ChartBindData)point).BottomY1 = value;
        }
        internal static void SetBottomY2(object point, double value)
        {
            ((zenleNo.Classs.ChartBindData)point).BottomY2 = value;
        }
    }
}
