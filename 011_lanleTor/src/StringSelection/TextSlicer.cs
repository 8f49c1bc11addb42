/*
 * Three independent string helpers with no shared state. FilterByPositions keeps generated
 * combinations whose characters at chosen positions form an allowed code. SplitUniqueTokens splits
 * text into tokens of one length and sorts them. ChunkAndJoin cuts cleaned text into fixed-size
 * chunks and joins them into groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Combinatorics;
using Combinatorics2;
using Resources2;

namespace StringSelection
{
    internal class TextSlicer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> FilterByPositions(List<string> allowedCodes, List<int> positions, int length)
        {
            List<string> list;
            // Only lengths 1 to 5 are accepted; empty codes or positions also give an empty list.
            if (((allowedCodes.Count <= 0) || (positions.Count <= 0)) || ((length <= 0) || (length >= 6)))
            {
                return new List<string>();
            }
            List<string> combinations = CombinationGenerator.GenerateLetterCombinations(false, length);
            // The lookup size comes from a table string right-padded with '0' to at least
            // positions.Count + 1 characters.
            int[] allowedSlots = new int[int.Parse(StringTable.ToQBKdGTIo(290).PadRight(positions.Count + 1, '0'))];
            for (int i = 0; i < allowedCodes.Count; i++)
            {
                // Each allowed code is parsed as an integer and used as an index, so a code beyond
                // the array throws.
                allowedSlots[Convert.ToInt32(allowedCodes[i])] = 1;
            }
            string key = null;
            for (int j = 0; j < combinations.Count; j++)
            {
                key = null;
                for (int k = 0; k < positions.Count; k++)
                {
                    // The key joins the characters at the listed positions: positions {0,2} on
                    // "12345" give "13", index 13.
                    key = key + combinations[j].Substring(positions[k], 1);
                }
                if (allowedSlots[Convert.ToInt32(key)] != 1)
                {
                    // Rejected entries are nulled and removed afterwards in one pass, so indices
                    // stay valid during the loop.
                    combinations[j] = null;
                }
            }
            combinations.RemoveAll(item => item == null);
            list = combinations;
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> SplitUniqueTokens(object text, int itemLength, bool sortDistinct)
        {
            List<string> list2;
            if (string.IsNullOrEmpty((string) text))
            {
                return new List<string>();
            }
            // The delimiters are the distinct characters left after the pattern's matches are
            // removed.
            char[] array = (from ch in Regex.Replace((string) text, StringTable.ToQBKdGTIo(296), "")
                select ch).Distinct<char>().ToArray<char>();
            List<string> source = (from x in ((string) text).Split(array)
                where x.Length == itemLength
                select x).ToList<string>();
            if (sortDistinct)
            {
                source = SetCombinatorics.SortCharsDistinct(source);
            }
            else
            {
                source.Sort();
            }
            list2 = source;
            return list2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> ChunkAndJoin(object text, int chunkLength, int chunksPerGroup, object separator)
        {
            List<string> list;
            List<string> groups = new List<string>();
            text = Regex.Replace((string) text, StringTable.ToQBKdGTIo(282), "");
            List<string> chunks = new List<string>();
            // A trailing partial chunk is dropped. For example, 7 characters with chunkLength 2
            // and chunksPerGroup 2 give three chunks and one group, and the third chunk is
            // discarded.
            for (int i = 0; i < (((string) text).Length / chunkLength); i++)
            {
                chunks.Add(((string) text).Substring(i * chunkLength, chunkLength));
                if (chunks.Count == chunksPerGroup)
                {
                    groups.Add(string.Join((string) separator, chunks.ToArray()));
                    chunks.Clear();
                }
            }
            list = groups.Distinct<string>().ToList<string>();
            return list;
        }
    }
}
