/*
 * Extension helpers for the chart analyses. They read a TipMessage attribute off an enum value,
 * project lottery draws onto selected number positions, and take the trailing characters of a
 * string as text or as an integer. The projection methods build new CLottDataItem or
 * CLottAnalyData objects and do not modify the input list. All but ToTipMessage catch their own
 * exceptions and return a fallback instead: the items built so far, an empty list, -1, or the
 * input text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using zenleNo.Classs;
using zenleNo.Attributes;
using fSxStKlmqHyEdGRUYu;

namespace elvaDex
{
    internal static class ExtendedFun
    {
        /// <summary>
        /// 获取枚举提示信息.
        /// </summary>
        /// <param name="en">要转换的枚举.</param>
        /// <returns>返回字符串.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ToTipMessage(this Enum en)
        {
            string s = string.Empty;

            Type type = en.GetType();
            // The member is looked up by the enum's name. A value with no single named member,
            // such as a combination of flags or an undefined number, finds nothing and yields an
            // empty string.
            MemberInfo[] memInfo = type.GetMember(en.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {                    
                object[] attrs = memInfo[0].GetCustomAttributes(
                    typeof(TipMessageAttribute), false);

                // Only the first TipMessageAttribute declared on the member is read; inherited
                // attributes are not searched.
                if (attrs != null && attrs.Length > 0)
                {
                    TipMessageAttribute bla = ((TipMessageAttribute)attrs[0]);
                    s = bla.TipMessage;
                }
            }

            return s;
        }

        /// <summary>
        /// 格式化开奖数据.
        /// </summary>
        /// <param name="lottData">彩票数据集合</param>
        /// <param name="positions">位置集合</param>
        /// <returns>返回结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CLottDataItem> FormatLottData(
            this List<CLottDataItem> lottData,
            List<int> positions)
        {
            List<CLottDataItem> result = new List<CLottDataItem>();

            try
            {
                for (int i = 0; i < lottData.Count; )
                {
                    // ToList runs the lambda immediately, so it reads lottData[i] before i is
                    // incremented below. Numbers are taken in the order of positions, and an index
                    // past the end of a draw's numbers throws.
                    List<int> lottNumb = positions.Select(x => lottData[i].LottNumb[x]).ToList();
                    result.Add(new CLottDataItem()
                    {
                        LottIssue = lottData[i].LottIssue,
                        LottNumb = lottNumb,
                        OpenTime = lottData[i].OpenTime
                    });
                    i++;
                }

                return result;
            }
            catch (Exception ex)
            {
                // On failure the items already built are returned, so the result can be shorter
                // than lottData.
                return result;
            }
        }

        /// <summary>
        /// 格式化开奖数据.
        /// </summary>
        /// <param name="lottData">彩票数据集合</param>
        /// <param name="positions">位置集合</param>
        /// <param name="issueCount">彩票期数长度</param>
        /// <returns>返回结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CLottDataItem> FormatLottData(
            this List<CLottDataItem> lottData,
            List<int> positions,
            int issueCount)
        {
            List<CLottDataItem> result = new List<CLottDataItem>();

            try
            {
                string lottIssue = string.Empty;
                for (int i = 0; i < lottData.Count;)
                {
                    List<int> lottNumb = positions.Select(x => lottData[i].LottNumb[x]).ToList();

                    // Keeps only the last issueCount characters. For example, issue "A12345" with
                    // issueCount 3 becomes "345", while a shorter issue is kept whole.
                    lottIssue = lottData[i].LottIssue.Length >= issueCount ?
                        lottData[i].LottIssue.Substring(
                        lottData[i].LottIssue.Length - issueCount, issueCount) : lottData[i].LottIssue;

                    result.Add(new CLottDataItem()
                    {
                        LottIssue = lottIssue,
                        LottNumb = lottNumb,
                        OpenTime = lottData[i].OpenTime
                    });
                    i++;
                }

                return result;
            }
            catch (Exception ex)
            {
                return result;
            }
        }

        /// <summary>
        /// 获取分析数据.
        /// </summary>
        /// <param name="lottData">彩票数据集合</param>
        /// <param name="positions">位置集合</param>
        /// <returns>返回结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CLottAnalyData> GetAnalyLottData(
            this List<CLottDataItem> lottData,
            List<int> positions)
        {
            try
            {
                // Pairs each draw with its selected numbers and keeps the full issue and number
                // list alongside them.
                return lottData.Select(a => new { 
                                a,
                                positionNumbs = positions.Select(i => a.LottNumb[i]).ToList()
                            })
                            .Select(x => new CLottAnalyData()
                            {
                                SourceLottIssue = x.a.LottIssue,
                                SourceLottNumb = x.a.LottNumb,
                                AnalyLottNumb = x.positionNumbs
                            })
                            .ToList<CLottAnalyData>();
            }
            catch (Exception ex)
            {
                // ToList never completes on an exception, so no partial list is returned here,
                // unlike FormatLottData.
                return new List<CLottAnalyData>();
            }
        }

        /// <summary>
        /// 转换值位置的整数.
        /// </summary>
        /// <param name="text">文本</param>
        /// <param name="length">结束位置</param>
        /// <returns>返回结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToEndInt(this string text, int length)
        {
            try
            {
                text = System.Text.RegularExpressions.Regex.Replace(text, m4bpguG5abU260W8Ln.iAGT7PZUW(180), "");
                // Skip with a count below zero skips nothing, so a length longer than the text
                // keeps all of it. Example: "12345" with length 2 becomes "45" and parses to 45.
                text = new string(text.Skip(text.Length - length).ToArray<char>());
                return int.Parse(text);
            }
            catch (Exception ex)
            {
                // Any failure, including text that is empty or does not parse as an integer, gives
                // -1.
                return -1;
            }
        }

        /// <summary>
        /// 转换值位置的字符.
        /// </summary>
        /// <param name="text">文本</param>
        /// <param name="length">结束位置</param>
        /// <returns>返回结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ToEndStr(this string text, int length)
        {
            try
            {                
                // Uses the same tail rule as ToEndInt, without removing characters or parsing. A
                // length of zero or less gives an empty string.
                return new string(text.Skip(text.Length - length).ToArray<char>());
            }
            catch (Exception ex)
            {
                // For null text, text.Length throws and null is returned.
                return text;
            }
        }
    }
}
