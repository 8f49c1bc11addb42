/*
 * Treats each row of two sheets as one joined string, combines the two resulting sets with the set
 * operation chosen by the enum, sorts the result and splits each string back into fields. If the
 * data is not one-dimensional, the rows then go through SingleToGroup.
 */
namespace ResourceSetOperations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using zenleNo.Enums;
    using lanleTor;

    internal class ResourceSetCombiner
    {
        /// <summary>
        /// Delegates are created on first use and cached in these static fields, so later calls
        /// reuse them.
        /// </summary>
        private static Func<string[], string> joinFirstSheetRow;
        private static Func<string[], string> joinSecondSheetRow;
        private static Func<string, string[]> splitRow;

        internal List<string[]> CombineResourceLists(ENarrowResourHandleType resourHandleType, bool dataIsOneDimensional, List<string[]> sheetOneHeaderLine, List<string[]> sheetTwoHeaderLine)
        {
            string[] unionRows;
            string[] sharedRows;
            List<string[]> list2 = sheetOneHeaderLine;
            // Each row array is collapsed into one string, so rows compare as whole values; a null
            // list throws from Select.
            string[] first = list2.Select<string[], string>(joinFirstSheetRow ?? (joinFirstSheetRow = JoinFirstSheetRow)).ToArray<string>();
            List<string[]> list3 = sheetTwoHeaderLine;
            string[] second = list3.Select<string[], string>(joinSecondSheetRow ?? (joinSecondSheetRow = JoinSecondSheetRow)).ToArray<string>();
            List<string> values = new List<string>();
            // The LINQ set operators drop duplicate rows; an enum value not listed here leaves
            // values empty.
            switch (resourHandleType)
            {
                case ENarrowResourHandleType.eIntersect:
                    values = first.Intersect<string>(second).ToList<string>();
                    break;

                case ENarrowResourHandleType.eJoin:
                    values = first.Union<string>(second).ToList<string>();
                    break;

                // Keeps rows found in exactly one list: first {a,b} and second {b,c} give union
                // {a,b,c}, shared {b}, result {a,c}.
                case ENarrowResourHandleType.eExcept:
                    unionRows = first.Union<string>(second).ToArray<string>();
                    sharedRows = first.Intersect<string>(second).ToArray<string>();
                    values = unionRows.Except<string>(sharedRows).ToList<string>();
                    break;

                case ENarrowResourHandleType.eSubstraction01:
                    values = first.Except<string>(second).ToList<string>();
                    break;

                case ENarrowResourHandleType.eSubstraction02:
                    values = second.Except<string>(first).ToList<string>();
                    break;
            }
            // Sorting uses the default culture-sensitive string comparer, so output order is
            // independent of input order.
            values.Sort();
            List<string[]> rows = values.Select<string, string[]>(splitRow ?? (splitRow = SplitRow)).ToList<string[]>();
            if (!dataIsOneDimensional)
            {
                rows = new CpApi().SingleToGroup(rows);
            }
            return rows;
        }

        private static string JoinFirstSheetRow(object a) => 
            string.Join(t8f3oOM42ObgVfXP6wX.ResourceStrings.lwRnLccxxd(94), (string[]) a);

        private static string JoinSecondSheetRow(object a) => 
            string.Join(t8f3oOM42ObgVfXP6wX.ResourceStrings.lwRnLccxxd(94), (string[]) a);

        /// <summary>
        /// Splits only on commas, whatever separator the join used.
        /// </summary>
        private static string[] SplitRow(object a) => 
            ((string) a).Split(new char[] { ',' });
    }
}
