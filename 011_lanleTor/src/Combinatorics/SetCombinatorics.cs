/*
 * Static combinatorics helpers that work on groups of strings or integers, on digit strings and on
 * index selections. Several methods reduce values to an order-independent canonical form by
 * sorting elements or characters and then dropping duplicates. The digit methods feed those
 * canonical strings through PermuteDigits to mark every reachable number in a presence table. The
 * permutation builders grow every arrangement one element at a time, so their output size is
 * factorial in the input length. The combination enumerators walk index tuples in lexicographic
 * order. No state is shared between calls, because every method is static and allocates its own
 * lists.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Combinatorics
{
    /// <summary>
    /// Holds no fields. Each method takes its input as arguments and returns freshly built lists.
    /// </summary>
    internal class SetCombinatorics
    {
        /// <summary>
        /// Treats each group as an unordered set: groups holding the same elements in any order
        /// collapse to one entry. For example, ["b","a"] and ["a","b"] both become the key built
        /// from "a" and "b", and only one ["a","b"] is returned.
        /// </summary>
        internal static List<string[]> NormalizeGroups(List<string[]> groups)
        {
            // Each group is copied into a new list before sorting, so the caller's arrays are left
            // in their original order.
            List<List<string>> sortedGroups = groups.Select(group => group.ToList()).ToList();
            List<string> keys = new List<string>();
            for (int index = 0; index < sortedGroups.Count; index++)
            {
                sortedGroups[index].Sort();
                // The joined key stands for the whole sorted group, so Distinct compares groups by
                // content rather than by array reference.
                keys.Add(string.Join(Resources2.StringTable.ToQBKdGTIo(306), sortedGroups[index]));
            }
            // Keys are turned back into arrays by splitting on ','. The elements of each returned
            // group are in sorted order, not in their input order.
            return keys.Distinct().Select(key => key.Split(new char[] { ',' })).ToList();
        }

        /// <summary>
        /// Integer counterpart of NormalizeGroups: [3,1] and [1,3] reduce to a single [1,3]. Every
        /// key piece is parsed back with int.Parse.
        /// </summary>
        internal static List<int[]> NormalizeIntGroups(List<int[]> groups)
        {
            List<List<int>> sortedGroups = groups.Select(group => group.ToList()).ToList();
            List<string> keys = new List<string>();
            for (int index = 0; index < sortedGroups.Count; index++)
            {
                sortedGroups[index].Sort();
                keys.Add(string.Join<int>(Resources2.StringTable.ToQBKdGTIo(306), sortedGroups[index]));
            }
            return keys.Distinct()
                .Select(key => new { key, list = key.Split(new char[] { ',' }) })
                .Select(item => item.list.Select(value => int.Parse(value)).ToArray())
                .ToList();
        }

        /// <summary>
        /// Concatenates every ordering of every group, with no deduplication across groups. For
        /// example, the groups ["a","b"] and ["c"] yield ["b","a"], ["a","b"] and ["c"]. An empty
        /// list of groups returns an empty list.
        /// </summary>
        internal static List<string[]> ExpandAllCombinations(List<string[]> groups)
        {
            List<string[]> result = new List<string[]>();
            if (groups.Count >= 1)
            {
                for (int index = 0; index < groups.Count; index++)
                {
                    result = result.Concat(GetPermutations(groups[index])).ToList();
                }
            }
            return result;
        }

        /// <summary>
        /// Builds every arrangement of items by inserting each element, in turn, into every slot of
        /// every arrangement built so far. For n elements this produces n! arrays, and repeated
        /// elements produce repeated arrays. An empty array yields no arrangements.
        /// </summary>
        private static List<string[]> GetPermutations(string[] items)
        {
            ArrayList permutations = new ArrayList();
            for (int index = 0; index < items.Length; index++)
            {
                // Trace for ["a","b"]: after "a" there is one arrangement [a]. Inserting "b" at
                // slots 0 and 1 gives [b,a] then [a,b].
                permutations = InsertIntoPermutations(items[index], permutations);
            }
            List<string[]> result = new List<string[]>();
            List<string> current = new List<string>();
            for (int index = 0; index < permutations.Count; index++)
            {
                current.Clear();
                ArrayList permutation = (ArrayList)permutations[index];
                for (int position = 0; position < permutation.Count; position++)
                {
                    current.Add((string)permutation[position]);
                }
                if (current.Count == items.Length)
                {
                    result.Add(current.ToArray());
                }
            }
            return result;
        }

        /// <summary>
        /// Takes a list of arrangements of equal length L and returns L+1 copies of each, with
        /// element inserted at every slot. Growth is factorial: ten elements already produce
        /// 3,628,800 arrangements.
        /// </summary>
        private static ArrayList InsertIntoPermutations(object element, ArrayList permutations)
        {
            ArrayList result = new ArrayList();
            int count = permutations.Count;
            if (permutations.Count > 0)
            {
                // Every arrangement in the list has the same length, so the first one gives the
                // slot count for all of them.
                int length = ((ArrayList)permutations[0]).Count;
                for (int index = 0; index < count; index++)
                {
                    for (int position = 0; position < length + 1; position++)
                    {
                        // Each insertion works on a fresh copy so that the source arrangement
                        // stays intact for its remaining slots.
                        ArrayList permutation = new ArrayList((ArrayList)permutations[index]);
                        permutation.Insert(position, element);
                        result.Add(permutation);
                    }
                }
            }
            else
            {
                // On the first call there are no arrangements yet. The empty list itself receives
                // the element and becomes the single arrangement.
                permutations.Add(element);
                result.Add(permutations);
            }
            return result;
        }

        /// <summary>
        /// Canonicalizes each string by sorting its characters, so anagrams collapse. For example,
        /// "ba" and "ab" both become "ab" and only one is kept, in first-seen order.
        /// </summary>
        internal static List<string> SortCharsDistinct(List<string> values)
        {
            List<List<char>> sortedChars = values.Select(value => value.ToList()).ToList();
            List<string> result = new List<string>();
            for (int index = 0; index < sortedChars.Count; index++)
            {
                sortedChars[index].Sort();
                result.Add(string.Concat<char>(sortedChars[index]));
            }
            result = result.Distinct().ToList();
            return result;
        }

        /// <summary>
        /// Returns, in ascending order, every number that can be formed by rearranging the
        /// characters of some input value, left-padded with zeros to digits characters. For
        /// example, ["12"] with digits 2 gives "12" and "21", and ["05"] gives "05" and "50". An
        /// empty input returns an empty list.
        /// </summary>
        internal static List<string> ListPaddedIndices(List<string> values, int digits)
        {
            List<string> result = new List<string>();
            if (values.Count >= 1)
            {
                // Canonicalizing first avoids permuting the same multiset of digits twice, for
                // example both "12" and "21".
                values = SortCharsDistinct(values);
                List<List<int>> permutations = values.Select(value => PermuteDigits(value)).ToList();
                // digits picks a table of 10^digits slots and must lie between 1 and 5, otherwise
                // the array lookup throws. A value that parses to 10^digits or more would index
                // past the table.
                int[] presence = new int[(new int[] { 10, 100, 1000, 10000, 100000 })[digits - 1]];
                for (int group = 0; group < permutations.Count; group++)
                {
                    for (int index = 0; index < permutations[group].Count; index++)
                    {
                        presence[permutations[group][index]] = 1;
                    }
                }
                // Scanning the table in index order is what makes the output ascending and free of
                // duplicates.
                for (int number = 0; number < presence.Length; number++)
                {
                    if (presence[number] == 1)
                    {
                        result.Add(number.ToString().PadLeft(digits, '0'));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same marking as ListPaddedIndices, but returns the raw table: slot i holds 1 when i is
        /// an arrangement of some input value and 0 otherwise. Empty input returns a zero-length
        /// array instead of a table.
        /// </summary>
        internal static int[] BuildPresenceMask(List<string> values, int digits)
        {
            int[] presence = new int[0];
            if (values.Count >= 1)
            {
                values = SortCharsDistinct(values);
                List<List<int>> permutations = values.Select(value => PermuteDigits(value)).ToList();
                presence = new int[(new int[] { 10, 100, 1000, 10000, 100000 })[digits - 1]];
                for (int group = 0; group < permutations.Count; group++)
                {
                    for (int index = 0; index < permutations[group].Count; index++)
                    {
                        presence[permutations[group][index]] = 1;
                    }
                }
            }
            return presence;
        }

        /// <summary>
        /// Returns every arrangement of the characters of digits, parsed as an integer. Each
        /// character must be a decimal digit, and a result too large for int throws. Leading zeros
        /// vanish on parsing, so "05" yields 50 and 5.
        /// </summary>
        private static List<int> PermuteDigits(string digits)
        {
            ArrayList permutations = new ArrayList();
            List<char> chars = digits.ToList();
            for (int index = 0; index < chars.Count; index++)
            {
                permutations = InsertCharIntoPermutations(chars[index], permutations);
            }
            List<int> result = new List<int>();
            List<char> current = new List<char>();
            for (int index = 0; index < permutations.Count; index++)
            {
                current.Clear();
                ArrayList permutation = (ArrayList)permutations[index];
                for (int position = 0; position < permutation.Count; position++)
                {
                    current.Add((char)permutation[position]);
                }
                result.Add(int.Parse(string.Concat<char>(current)));
            }
            // Duplicates can only arise when a character repeats. For example, "112" produces six
            // arrangements but only the values 112, 121 and 211, so deduplication runs just in
            // that case.
            if (chars.Distinct().Count() < digits.Length)
            {
                return result.Distinct().ToList();
            }
            return result;
        }

        /// <summary>
        /// Char version of InsertIntoPermutations, with the same slot-by-slot growth. The chars are
        /// stored boxed in the ArrayLists and are unboxed by PermuteDigits.
        /// </summary>
        private static ArrayList InsertCharIntoPermutations(char element, ArrayList permutations)
        {
            ArrayList result = new ArrayList();
            int count = permutations.Count;
            if (permutations.Count > 0)
            {
                int length = ((ArrayList)permutations[0]).Count;
                for (int index = 0; index < count; index++)
                {
                    for (int position = 0; position < length + 1; position++)
                    {
                        ArrayList permutation = new ArrayList((ArrayList)permutations[index]);
                        permutation.Insert(position, element);
                        result.Add(permutation);
                    }
                }
            }
            else
            {
                permutations.Add(element);
                result.Add(permutations);
            }
            return result;
        }

        /// <summary>
        /// Builds count positions, each holding the digits parsed from one string in the table. It
        /// then enumerates every tuple taking one digit per position, sorts each tuple and
        /// concatenates it. With k digits per position this yields k^count strings. Duplicates are
        /// kept, so (x,y) and (y,x) give the same string twice.
        /// </summary>
        internal static List<string> GenerateDigitStrings(int count)
        {
            List<List<int>> combinations = new List<List<int>>();
            // Every character of the looked-up string must be a decimal digit, or int.Parse
            // throws.
            List<List<int>> positions = Enumerable.Range(0, count)
                .Select(index => Resources2.StringTable.ToQBKdGTIo(618))
                .Select(text => text.Select(digit => int.Parse(digit.ToString())).ToList())
                .ToList();
            // Each nesting level stops when it reaches depth, so up to five positions are handled.
            // count must be at least 1, because positions[0] is read unconditionally.
            int depth = positions.Count;
            foreach (int first in positions[0])
            {
                if (depth == 1)
                {
                    combinations.Add(new List<int>() { first });
                }
                else
                {
                    foreach (int second in positions[1])
                    {
                        if (depth == 2)
                        {
                            combinations.Add(new List<int>() { first, second });
                        }
                        else
                        {
                            foreach (int third in positions[2])
                            {
                                if (depth == 3)
                                {
                                    combinations.Add(new List<int>() { first, second, third });
                                }
                                else
                                {
                                    foreach (int fourth in positions[3])
                                    {
                                        if (depth == 4)
                                        {
                                            combinations.Add(new List<int>() { first, second, third, fourth });
                                        }
                                        else
                                        {
                                            foreach (int fifth in positions[4])
                                            {
                                                combinations.Add(new List<int>() { first, second, third, fourth, fifth });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Sorting makes each string independent of digit order. Each entry is a single digit,
            // so each one adds exactly one character.
            combinations.ForEach(combination => combination.Sort());
            return combinations.Select(combination => string.Concat<int>(combination)).ToList();
        }

        /// <summary>
        /// Uses the same nested enumeration as GenerateDigitStrings but records the sum of each
        /// tuple, giving k^count sums. When distinct is true, repeated sums are removed in
        /// first-seen order.
        /// </summary>
        internal static List<int> SumCombinations(bool distinct, int count)
        {
            List<int> sums = new List<int>();
            List<List<int>> positions = Enumerable.Range(0, count)
                .Select(index => Resources2.StringTable.ToQBKdGTIo(618))
                .Select(text => text.Select(digit => int.Parse(digit.ToString())).ToList())
                .ToList();
            int depth = positions.Count;
            foreach (int first in positions[0])
            {
                if (depth == 1)
                {
                    sums.Add(first);
                }
                else
                {
                    foreach (int second in positions[1])
                    {
                        if (depth == 2)
                        {
                            sums.Add(first + second);
                        }
                        else
                        {
                            foreach (int third in positions[2])
                            {
                                if (depth == 3)
                                {
                                    sums.Add(first + second + third);
                                }
                                else
                                {
                                    foreach (int fourth in positions[3])
                                    {
                                        if (depth == 4)
                                        {
                                            sums.Add(first + second + third + fourth);
                                        }
                                        else
                                        {
                                            foreach (int fifth in positions[4])
                                            {
                                                sums.Add(first + second + third + fourth + fifth);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (distinct)
            {
                sums = sums.Distinct().ToList();
            }
            return sums;
        }

        /// <summary>
        /// Returns every size-element subset of the int[] in source, keeping the original element
        /// order within each subset. Subsets come in lexicographic order of their indices,
        /// C(n,size) in all. For example, [a,b,c] with size 2 gives [a,b], [a,c], [b,c]. A size
        /// outside 1 to n gives an empty list.
        /// </summary>
        internal static List<int[]> GetIntCombinations(object source, int size)
        {
            int[] items = (int[])source;
            if (size >= 1 && size <= items.Length)
            {
                List<int[]> result = new List<int[]>();
                int length = items.Length;
                // indices is always strictly increasing. It starts at 0..size-1, the first
                // combination in lexicographic order.
                int[] indices = new int[size];
                int last = size - 1;
                for (int index = 0; index < size; index++)
                {
                    indices[index] = index;
                }
                while (true)
                {
                    int[] combination = new int[size];
                    for (int index = 0; index < combination.Length; index++)
                    {
                        combination[index] = items[indices[index]];
                    }
                    result.Add(combination);
                    // The cheapest step is advancing the last index while it still has room before
                    // the end of the array.
                    if (indices[last] < length - 1)
                    {
                        indices[last]++;
                    }
                    else
                    {
                        int pivot = last;
                        // Walks left over the run of consecutive indices that ends at the last
                        // element. These positions can no longer advance.
                        while (pivot > 0 && indices[pivot - 1] == indices[pivot] - 1)
                        {
                            pivot--;
                        }
                        // When that run covers every position, the indices sit at n-size..n-1,
                        // which is the final combination, and the loop ends. With size equal to n
                        // this happens right after the first combination.
                        if (pivot == 0)
                        {
                            return result;
                        }
                        // Bumps the index just before the run, then lays the run out consecutively
                        // after it. For [a,b,c] with size 2, this turns indices [0,2] into [1,2].
                        indices[pivot - 1]++;
                        for (int index = pivot; index < size; index++)
                        {
                            indices[index] = indices[index - 1] + 1;
                        }
                    }
                }
            }
            return new List<int[]>();
        }

        /// <summary>
        /// String version of GetIntCombinations. source must be an object array, and a string[]
        /// qualifies through array covariance. Each picked element is cast to string, so a
        /// non-string element throws InvalidCastException.
        /// </summary>
        internal static List<string[]> GetStringCombinations(object source, int size)
        {
            object[] items = (object[])source;
            if (size >= 1 && size <= items.Length)
            {
                List<string[]> result = new List<string[]>();
                int length = items.Length;
                int[] indices = new int[size];
                int last = size - 1;
                for (int index = 0; index < size; index++)
                {
                    indices[index] = index;
                }
                while (true)
                {
                    string[] combination = new string[size];
                    for (int index = 0; index < combination.Length; index++)
                    {
                        combination[index] = (string)items[indices[index]];
                    }
                    result.Add(combination);
                    if (indices[last] < length - 1)
                    {
                        indices[last]++;
                    }
                    else
                    {
                        int pivot = last;
                        while (pivot > 0 && indices[pivot - 1] == indices[pivot] - 1)
                        {
                            pivot--;
                        }
                        if (pivot == 0)
                        {
                            return result;
                        }
                        indices[pivot - 1]++;
                        for (int index = pivot; index < size; index++)
                        {
                            indices[index] = indices[index - 1] + 1;
                        }
                    }
                }
            }
            return new List<string[]>();
        }
    }
}
