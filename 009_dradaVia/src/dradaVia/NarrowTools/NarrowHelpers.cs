/*
 * Builds filter option lists from enum types, mostly by pulling the digits out of each member
 * name, parsing them as an integer and keeping the members whose number lies in a requested
 * inclusive range. Each kept member becomes a NarrowItemValue that wraps the enum value with an
 * IsSelect flag. Several builders then preset IsSelect by comparing each name with the member
 * whose underlying value equals one of the range bounds. GetChoiceValueList is the shared form of
 * the digit-range filter, which the lottery-type builders call once per list. GetConnectMatc
 * instead shifts positions to zero-based and passes them with lotteryCount to
 * CpApi.GetCombination.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using zenleNo.Classs;
using zenleNo.Enums;
using lanleTor;

namespace dradaVia.NarrowTools
{
	internal class NarrowHelpers
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static NarrowItem GetNarrowItem(Type enumType, int minValue, int maxValue, bool isDefaultSure = true)
		{
			// Digits are found by deleting every non-digit character, so a name like A1B2 yields
			// 12. A name with no digits gets int.MinValue, which keeps it out of any range whose
			// minimum is above that. Besides falling in range, a name must also contain the
			// decoded marker string.
			var query = from a in (from x in (from xx in Enum.GetNames(enumType)
					select new
					{
						xx,
						nameSp = Regex.Replace(xx, "[^\\d]*", "")
					}).Select(x => new
				{
					x,
					intValue = (x.nameSp.Length >= 1) ? int.Parse(x.nameSp) : int.MinValue
				})
				where x.x.xx.Contains(StringDecoder.Decode(2438)) && x.intValue >= minValue && x.intValue <= maxValue
				select x).Select(a => (Enum)Enum.Parse(enumType, a.x.xx))
				select new NarrowItemValue
				{
					IsSelect = false,
					EName = a
				};
			return new NarrowItem
			{
				IsSure = isDefaultSure,
				ValueList = query.ToList()
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static NarrowItem GetNarrowItem(Type enumType, string enumContainStr, bool isDefaultSure = true)
		{
			// Filters on a plain substring of the member name rather than on digits, so no range
			// applies here.
			var query = from xx in (from a in Enum.GetNames(enumType)
					where a.Contains(enumContainStr)
					select a).Select(x => (Enum)Enum.Parse(enumType, x))
				select new NarrowItemValue
				{
					IsSelect = false,
					EName = xx
				};
			return new NarrowItem
			{
				IsSure = isDefaultSure,
				ValueList = query.ToList()
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static NumbGroupMatc_NumbType GetNumbGroupMatcNumbType(Type enumType, int minValue, int maxValue)
		{
			var query = (from x in (from x in (from xx in Enum.GetNames(enumType)
						select new
						{
							xx,
							nameSp = Regex.Replace(xx, "[^\\d]*", "")
						}).Select(x => new
					{
						x,
						intValue = (x.nameSp.Length >= 1) ? int.Parse(x.nameSp) : int.MinValue
					})
					where x.intValue >= minValue && x.intValue <= maxValue
					select x).Select(x => (Enum)Enum.Parse(enumType, x.x.xx))
				let tempStr = Enum.GetName(enumType, minValue)
				select new NarrowItemValue
				{
					// Every member starts selected except the one whose name matches the member
					// whose underlying value is minValue. The bound is found by enum value, not by
					// the digits in the name.
					IsSelect = !tempStr.Equals(x.ToString()),
					EName = x
				}).ToList();
			// IsRepeat is fixed to true, and Numbers starts null for the caller to fill.
			return new NumbGroupMatc_NumbType
			{
				IsRepeat = true,
				Numbers = null,
				ValueList = query
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static NumbGroupMatc_LottType GetNumbGroupMatcLottType(Type enumType, int leftMinValue, int leftMaxValue, int rightMinValue, int rightMaxValue)
		{
			// The left range supplies the candidate numbers and the right range supplies the
			// values.
			var numbGroupMatc_LottType = new NumbGroupMatc_LottType
			{
				NumberList = GetChoiceValueList(enumType, leftMinValue, leftMaxValue),
				ValueList = GetChoiceValueList(enumType, rightMinValue, rightMaxValue)
			};
			string tempStr = Enum.GetName(enumType, rightMinValue);
			numbGroupMatc_LottType.ValueList.ForEach(delegate(NarrowItemValue a)
			{
				// This inverts the defaults from GetChoiceValueList, so every value is selected
				// except the one named by the member whose underlying value is rightMinValue.
				a.IsSelect = !a.EName.ToString().Equals(tempStr);
			});
			return numbGroupMatc_LottType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CompoundMatc_NumbType GetCompoundMatcNumbType(Type enumType, int minValue, int maxValue)
		{
			var query = (from x in (from x in (from xx in Enum.GetNames(enumType)
						select new
						{
							xx,
							nameSp = Regex.Replace(xx, "[^\\d]*", "")
						}).Select(x => new
					{
						x,
						intValue = (x.nameSp.Length >= 1) ? int.Parse(x.nameSp) : int.MinValue
					})
					where x.intValue >= minValue && x.intValue <= maxValue
					select x).Select(x => (Enum)Enum.Parse(enumType, x.x.xx))
				let tempStr = Enum.GetName(enumType, maxValue)
				select new NarrowItemValue
				{
					// Only the member whose underlying value is maxValue starts selected, which is
					// the reverse of the NumbType group builder.
					IsSelect = tempStr.Equals(x.ToString()),
					EName = x
				}).ToList();
			return new CompoundMatc_NumbType
			{
				Number1 = null,
				Number2 = null,
				Number3 = null,
				Number4 = null,
				Number5 = null,
				ValueList = query
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CompoundMatc_LottType GetCompoundMatcLottType(Type enumType, int leftMinValue, int leftMaxValue, int rightMinValue, int rightMaxValue)
		{
			// Each of the five position lists comes from its own call, so they hold separate
			// NarrowItemValue objects and selecting an item in one list leaves the others
			// unchanged.
			var compoundMatc_LottType = new CompoundMatc_LottType
			{
				NumberList1 = GetChoiceValueList(enumType, leftMinValue, leftMaxValue),
				NumberList2 = GetChoiceValueList(enumType, leftMinValue, leftMaxValue),
				NumberList3 = GetChoiceValueList(enumType, leftMinValue, leftMaxValue),
				NumberList4 = GetChoiceValueList(enumType, leftMinValue, leftMaxValue),
				NumberList5 = GetChoiceValueList(enumType, leftMinValue, leftMaxValue),
				ValueList = GetChoiceValueList(enumType, rightMinValue, rightMaxValue)
			};
			string tempStr = Enum.GetName(enumType, rightMinValue);
			compoundMatc_LottType.ValueList.ForEach(delegate(NarrowItemValue a)
			{
				a.IsSelect = !a.EName.ToString().Equals(tempStr);
			});
			return compoundMatc_LottType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static SpanTailMatc GetSpanTailMatc(Type leftEnumType, int leftMaxItemCount, Type rightEnumType, int rightMinValue, int rightMaxValue)
		{
			List<Enum> list = (from x in Enum.GetNames(leftEnumType)
				select (Enum)Enum.Parse(leftEnumType, x)).ToList();
			// Drops members from the front until at most leftMaxItemCount remain, keeping the last
			// ones in GetNames order. For example, five members with a limit of 3 lose the first
			// two.
			while (list.Count > leftMaxItemCount)
			{
				list.RemoveAt(0);
			}
			// The right side uses the same digit-range filter as GetChoiceValueList, with nothing
			// preselected.
			var query = from x in (from x in (from xx in Enum.GetNames(rightEnumType)
						select new
						{
							xx,
							nameSp = Regex.Replace(xx, "[^\\d]*", "")
						}).Select(x => new
					{
						x,
						intValue = (x.nameSp.Length >= 1) ? int.Parse(x.nameSp) : int.MinValue
					})
					where x.intValue >= rightMinValue && x.intValue <= rightMaxValue
					select x).Select(x => (Enum)Enum.Parse(rightEnumType, x.x.xx))
				select new NarrowItemValue
				{
					IsSelect = false,
					EName = x
				};
			return new SpanTailMatc
			{
				IsSure = true,
				PositionList = list.Select(delegate(Enum a)
				{
					NarrowItemValue narrowItemValue = new NarrowItemValue();
					narrowItemValue.IsSelect = false;
					narrowItemValue.EName = a;
					return narrowItemValue;
				}).ToList(),
				ValueList = query.ToList()
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ConnectMatc GetConnectMatc(EGameTypeGroup eGameTypeGroup, int[] connectPositions, int lotteryCount, bool isSure = true)
		{
			// Callers pass one-based positions, and they are shifted to zero-based before
			// combining, so {1,3,5} becomes {0,2,4}.
			connectPositions = connectPositions.Select((int a) => a - 1).ToArray();
			ICpApi cpApi = new CpApi();
			// NarrowValue and ValueList start empty for later steps to fill, and IsGroup starts
			// false.
			return new ConnectMatc
			{
				IsSure = isSure,
				IsGroup = false,
				GameTypeGroup = eGameTypeGroup,
				LotteryCount = lotteryCount,
				ConnectPositions = cpApi.GetCombination(connectPositions, lotteryCount),
				NarrowValue = new List<string[]>(),
				ValueList = new List<NarrowItemValue>()
			};
		}

		/// <summary>
		/// This is the shared digit-range filter that the lottery-type builders call once per list.
		/// Every result starts unselected, and the list is materialized, so callers can change
		/// IsSelect on the items in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<NarrowItemValue> GetChoiceValueList(Type enumType, int minValue, int maxValue)
		{
			return (from x in (from x in (from xx in Enum.GetNames(enumType)
						select new
						{
							xx,
							nameSp = Regex.Replace(xx, "[^\\d]*", "")
						}).Select(x => new
					{
						x,
						intValue = (x.nameSp.Length >= 1) ? int.Parse(x.nameSp) : int.MinValue
					})
					where x.intValue >= minValue && x.intValue <= maxValue
					select x).Select(x => (Enum)Enum.Parse(enumType, x.x.xx))
				select new NarrowItemValue
				{
					IsSelect = false,
					EName = x
				}).ToList();
		}
	}
}
