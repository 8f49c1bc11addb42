/*
 * Extension helpers that read a TipMessageAttribute text from an enum value and reshape lists of
 * CLottDataItem draws by picking the numbers at chosen positions. The two FormatLottData overloads
 * build new items holding only the picked numbers, and the second also shortens each issue string
 * to its tail. GetAnalyLottData keeps each source draw beside its picked numbers. ToEndInt and
 * ToEndStr take the tail of a string. Each method catches its own exceptions and returns a
 * fallback instead of throwing.
 */
namespace dradaVia
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using zenleNo.Attributes;
    using zenleNo.Classs;
    using zenleNo.Enums;
    using System.Runtime.CompilerServices;

    internal static class ExtendedFun
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ToTipMessage(this Enum en)
        {
            // The lookup uses the value's name, so a value whose ToString is not a single member
            // name finds no member and the method returns string.Empty.
            MemberInfo[] memInfo = en.GetType().GetMember(en.ToString());
            if ((memInfo != null) && (memInfo.Length > 0))
            {
                var _ = memInfo[0].MetadataToken;
                // Inherited attributes are not searched, and only the first match is read.
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(TipMessageAttribute), false);
                if ((attrs != null) && (attrs.Length > 0))
                {
                    return ((TipMessageAttribute)attrs[0]).TipMessage;
                }
            }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CLottDataItem> FormatLottData(this List<CLottDataItem> lottData, List<int> positions)
        {
            // Items are added one by one, so a failure part way through (such as a position past
            // the end of a draw's LottNumb) returns the draws built before it. For example, with
            // three draws where the third has too few numbers, two items come back.
            var _data = new List<CLottDataItem>();
            try
            {
                for (var i = 0; i < lottData.Count; i++)
                {
                    // Numbers come out in the order of positions, and a repeated position repeats
                    // its number. ToList runs the projection at once, while i still refers to this
                    // draw.
                    var _selectNumt = positions.Select(a => lottData[i].LottNumb[a]).ToList();
                    _data.Add(new CLottDataItem
                    {
                        LottIssue = lottData[i].LottIssue,
                        LottNumb = _selectNumt,
                        OpenTime = lottData[i].OpenTime
                    });
                }
                return _data;
            }
            catch (Exception)
            {
                return _data;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CLottDataItem> FormatLottData(this List<CLottDataItem> lottData, List<int> positions, int issueCount)
        {
            var _data = new List<CLottDataItem>();
            try
            {
                string _issue = string.Empty;
                for (var i = 0; i < lottData.Count; i++)
                {
                    var _selectNumt = positions.Select(a => lottData[i].LottNumb[a]).ToList();
                    // Keeps the last issueCount characters: issue "1234567" with issueCount 3
                    // becomes "567", while an issue shorter than issueCount is kept whole.
                    _issue = lottData[i].LottIssue.Length >= issueCount ? lottData[i].LottIssue.Substring(lottData[i].LottIssue.Length - issueCount, issueCount) : lottData[i].LottIssue;
                    _data.Add(new CLottDataItem
                    {
                        LottIssue = _issue,
                        LottNumb = _selectNumt,
                        OpenTime = lottData[i].OpenTime
                    });
                }
                return _data;
            }
            catch (Exception)
            {

                return _data;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CLottAnalyData> GetAnalyLottData(this List<CLottDataItem> lottData, List<int> positions)
        {
            try
            {
                // Unlike FormatLottData, any failure discards every result and yields an empty
                // list. SourceLottNumb is the draw's own LottNumb list, not a copy.
                return lottData.Select(a => new { a, positionNumbs = positions.Select(i => a.LottNumb[i]).ToList() }).Select(z => new CLottAnalyData
                {
                    SourceLottIssue = z.a.LottIssue,
                    SourceLottNumb = z.a.LottNumb,
                    AnalyLottNumb = z.positionNumbs
                }).ToList();
            }
            catch (Exception)
            {
                return new List<CLottAnalyData>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToEndInt(this string text, int length)
        {
            try
            {
                // Dots survive the filter, and a remaining dot makes int.Parse fail, giving -1.
                text = Regex.Replace(text, "[^0-9.]", "");
                // Skip with a negative count skips nothing, so a string shorter than length is
                // kept whole. Example: "No.0123" with length 3 becomes ".0123", then "123", which
                // parses as 123.
                text = new string(text.Skip(text.Length - length).ToArray());
                return int.Parse(text);
            }
            catch (Exception)
            {
                // Also covers empty text after filtering and values too large for int.
                return -1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ToEndStr(this string text, int length)
        {
            try
            {
                // "ABCDE" with length 2 gives "DE"; with length 9 the whole string is returned.
                return new string(text.Skip(text.Length - length).ToArray());
            }
            catch (Exception)
            {
                return text;
            }
        }
    }
}
