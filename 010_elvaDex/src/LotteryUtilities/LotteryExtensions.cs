/*
 * Picks chosen number positions out of each lottery draw and wraps reflection, regex,
 * string-length and int-parse calls in object-typed helpers. ProjectNumbers and
 * ProjectNumbersAndTrimIssue build new items that hold only the numbers at the given positions, in
 * the order the positions list gives. BuildAnalysis keeps the source numbers beside the picked
 * ones. The list methods catch every exception, so a bad position index ends the work early
 * instead of throwing. The wrappers cast their object arguments, so a wrong runtime type throws to
 * the caller unless a catch is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using zenleNo.Attributes;
using zenleNo.Classs;

namespace LotteryUtilities
{
    internal static class LotteryExtensions
    {
        /// <summary>
        /// For each draw, LottNumb becomes the values at the given positions: numbers [3,8,1,5]
        /// with positions [2,0] give [1,3]. The issue and open time are copied unchanged. If a
        /// position is out of range, the catch returns the items built so far, so the result can be
        /// shorter than the input with no sign of error.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static List<CLottDataItem> ProjectNumbers(
          this List<CLottDataItem> lottData,
          List<int> positions)
        {
            List<CLottDataItem> lottDataItemList = new List<CLottDataItem>();
            try
            {
                int index = 0;
                while (index < lottData.Count)
                {
                    List<int> list = positions.Select<int, int>(dr => lottData[index].LottNumb[dr]).ToList<int>();
                    lottDataItemList.Add(new CLottDataItem()
                    {
                        LottIssue = lottData[index].LottIssue,
                        LottNumb = list,
                        OpenTime = lottData[index].OpenTime
                    });
                    ++index;
                }
                return lottDataItemList;
            }
            catch (Exception)
            {
                return lottDataItemList;
            }
        }

        /// <summary>
        /// Does the same projection as ProjectNumbers and also trims each issue to its last
        /// issueLength characters: "1234567" with issueLength 3 gives "567".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CLottDataItem> ProjectNumbersAndTrimIssue(
          this List<CLottDataItem> lottData,
          List<int> positions,
          int issueLength)
        {
            List<CLottDataItem> lottDataItemList = new List<CLottDataItem>();
            try
            {
                string str = string.Empty;
                int index = 0;
                while (index < lottData.Count)
                {
                    List<int> list = positions.Select(dt => lottData[index].LottNumb[dt]).ToList<int>();
                    // The length check stops Substring from getting a negative start, so an issue
                    // shorter than issueLength is kept whole.
                    str = lottData[index].LottIssue.Length >= issueLength ? lottData[index].LottIssue.Substring(lottData[index].LottIssue.Length - issueLength, issueLength) : lottData[index].LottIssue;
                    lottDataItemList.Add(new CLottDataItem()
                    {
                        LottIssue = str,
                        LottNumb = list,
                        OpenTime = lottData[index].OpenTime
                    });
                    ++index;
                }
                return lottDataItemList;
            }
            catch (Exception)
            {
                return lottDataItemList;
            }
        }

        /// <summary>
        /// SourceLottNumb is the original list reference, not a copy. Any failure returns an empty
        /// list rather than a partial one, because ToList runs inside the try.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CLottAnalyData> BuildAnalysis(
          this List<CLottDataItem> lottData,
          List<int> positions)
        {
            try
            {
                return lottData.Select(a => new
                {
                    lottData = a,
                    positionNumbs = positions.Select(i => a.LottNumb[i]).ToList()
                }).Select(a => new CLottAnalyData()
                {
                    SourceLottIssue = a.lottData.LottIssue,
                    SourceLottNumb = a.lottData.LottNumb,
                    AnalyLottNumb = a.positionNumbs
                }).ToList();
            }
            catch (Exception)
            {
                return new List<CLottAnalyData>();
            }
        }

        /// <summary>
        /// Removes the pattern's matches, then keeps the last length characters and parses them. A
        /// non-numeric tail, an overflow or a non-string value gives -1. When length exceeds the
        /// text, Skip gets a negative count and keeps everything: "12345" with length 8 parses as
        /// 12345.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseTrailingInt(this object value, int length)
        {
            try
            {
                value = System.Text.RegularExpressions.Regex.Replace((string)value, Patterns.TextResources.e9BdBjhMTt(180), "");
                value = (object)new string(((IEnumerable<char>)value).Skip<char>(((string)value).Length - length).ToArray<char>());
                return int.Parse((string)value);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// When length is at least the string's length, the whole string comes back. A null value
        /// makes .Length throw, and the catch then returns null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string TakeLastChars(this object value, int length)
        {
            try
            {
                return new string(((IEnumerable<char>)value).Skip<char>(((string)value).Length - length).ToArray<char>());
            }
            catch (Exception)
            {
                return (string)value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMetadataToken(object member) => ((MemberInfo)member).MetadataToken;

        /// <summary>
        /// The attribute array comes back typed as object, so callers must cast it back to an
        /// array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCustomAttributesOf(
          object member,
          Type attributeType,
          bool inherit)
        {
            return (object)((MemberInfo)member).GetCustomAttributes(attributeType, inherit);
        }

        /// <summary>
        /// The argument must be a TipMessageAttribute, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTipMessage(object attribute) => (object)((TipMessageAttribute)attribute).TipMessage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RegexReplace(
          object input,
          object pattern,
          object replacement)
        {
            return (object)System.Text.RegularExpressions.Regex.Replace((string)input, (string)pattern, (string)replacement);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object value) => ((string)value).Length;

        /// <summary>
        /// Unlike ParseTrailingInt, this has no catch, so FormatException and OverflowException
        /// reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object value) => int.Parse((string)value);
    }
}
