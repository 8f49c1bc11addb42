/*
 * These methods filter and reshape strings, and they share no state. SelectMatchingCombinations
 * takes generated combinations and keeps those whose characters at the given positions form an
 * allowed code, checked through a flag array indexed by that code. SplitByLength splits text on
 * the characters left after a regex removal, keeps the pieces of one length and sorts them.
 * ChunkAndJoin strips text by regex, cuts it into fixed-length chunks, joins them into groups and
 * removes duplicate groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Localization;

namespace TextPartitioning
{
	internal class TextTransforms
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<string> SelectMatchingCombinations(List<string> allowedCodes, List<int> positions, int digitCount)
		{
			// Empty inputs, or a digitCount outside 1 to 5, give an empty list.
			if (allowedCodes.Count <= 0 || positions.Count <= 0 || digitCount <= 0 || digitCount >= 6)
			{
				return new List<string>();
			}
			List<string> list = Combinatorics2.CombinationGenerator.GenerateLetterCombinations(false, digitCount);
			// Each allowed code is used directly as an index, so a code at or beyond this parsed
			// length throws.
			int size = int.Parse(StringResources.ul14lCWEQV(466).PadRight(positions.Count + 1, '0'));
			int[] array = new int[size];
			for (int i = 0; i < allowedCodes.Count; i++)
			{
				array[Convert.ToInt32(allowedCodes[i])] = 1;
			}
			string key = null;
			for (int j = 0; j < list.Count; j++)
			{
				key = null;
				for (int k = 0; k < positions.Count; k++)
				{
					// The characters are taken in the order of positions and must parse as an
					// integer for the lookup below.
					key += list[j].Substring(positions[k], 1);
				}
				if (array[Convert.ToInt32(key)] != 1)
				{
					// Rejected entries are set to null inside the loop and removed in one pass
					// afterwards, so indices do not shift during the scan.
					list[j] = null;
				}
			}
			list.RemoveAll((string item) => item == null);
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<string> SplitByLength(object text, int itemLength, bool reorder)
		{
			LengthFilter filter = new LengthFilter();
			filter.itemLength = itemLength;
			if (string.IsNullOrEmpty((string)text))
			{
				return new List<string>();
			}
			char[] delimiters = System.Linq.Enumerable.ToArray<char>(System.Linq.Enumerable.Distinct<char>(Regex.Replace((string)text, StringResources.ul14lCWEQV(472), "")));
			// Empty pieces from adjacent delimiters are dropped unless itemLength is 0.
			List<string> list = System.Linq.Enumerable.ToList<string>(System.Linq.Enumerable.Where<string>(((string)text).Split(delimiters), filter.MatchesLength));
			text = null;
			if (reorder)
			{
				list = Combinatorics.SetCombinatorics.SortCharsDistinct(list);
			}
			else
			{
				list.Sort();
			}
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<string> ChunkAndJoin(object text, int chunkLength, int chunksPerGroup, object separator)
		{
			List<string> groups = new List<string>();
			text = Regex.Replace((string)text, StringResources.ul14lCWEQV(390), "");
			List<string> chunks = new List<string>();
			// Trailing characters shorter than chunkLength are ignored, and so is a final group
			// with fewer than chunksPerGroup chunks. A chunkLength of 0 throws
			// DivideByZeroException.
			for (int i = 0; i < ((string)text).Length / chunkLength; i++)
			{
				chunks.Add(((string)text).Substring(i * chunkLength, chunkLength));
				if (chunks.Count == chunksPerGroup)
				{
					groups.Add(string.Join((string)separator, chunks));
					chunks.Clear();
				}
			}
			text = null;
			// Distinct keeps each group at its first position.
			return System.Linq.Enumerable.ToList<string>(System.Linq.Enumerable.Distinct<string>(groups));
		}

		private sealed class LengthFilter
		{
			public int itemLength;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool MatchesLength(string a)
			{
				return a.Length == itemLength;
			}
		}
	}
}
