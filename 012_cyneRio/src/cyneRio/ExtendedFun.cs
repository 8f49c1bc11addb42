/*
 * Extension helpers that turn draw records into analysis records holding the elements at chosen
 * positions, take the trailing digits or characters of a string, and join a sequence with a
 * separator. The conversion and trailing-part helpers catch every exception and return a fallback
 * instead: an empty list, -1, or the input text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace cyneRio
{
    /// <summary>
    /// 扩展方法类
    /// </summary>
    static class ExtendedFun
    {
        /// <summary>
        /// 开奖数据转换为用于保存分析结果开奖数据
        /// </summary>
        /// <param name="lottData">开奖数据集</param>
        /// <param name="positions">分析位置</param>
        /// <returns>返回开奖分析数据集</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CLottAnalyData> GetAnalyLottData(this List<CLottDataItem> lottData, List<int> positions)
        {
            // Any exception, such as a position beyond a record's LottNumb, discards the whole
            // result and yields an empty list rather than a partial one.
            try
            {
                // Each record's AnalyLottNumb takes LottNumb elements in the order positions lists
                // them, so positions [2, 0] gives the third element and then the first.
                return lottData.Select(a =>
                    new
                    {
                        a.LottIssue,
                        a.LottNumb,
                        b = positions.Select(i => a.LottNumb[i]).ToList()
                    }
                )
                .Select(a => new CLottAnalyData() { SourceLottIssue = a.LottIssue, SourceLottNumb = a.LottNumb, AnalyLottNumb = a.b })
                .ToList();
            }
            catch (System.Exception ex)
            {
                return new List<CLottAnalyData>();
            }
        }

        /// <summary>
        /// 获取字符串结束数字
        /// 结果异常时返回-1
        /// </summary>
        /// <param name="text">目标文本</param>
        /// <param name="length">取后几位</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToEndInt(this string text, int length)
        {
            try
            {
                // Every non-digit is stripped first, so "A12-B34" becomes "1234"; null text throws
                // here and ends in the -1 fallback.
                text = Regex.Replace(text, @"\D", "");
                // Skip with a negative count removes nothing, so a length longer than the digit
                // run keeps all digits; "1234" with length 2 gives "34".
                text = new string(text.Skip(text.Length - length).ToArray());

                // Parsing drops leading zeros, so "07" gives 7; an empty digit string or a value
                // beyond int range throws and returns -1.
                return int.Parse(text);
            }
            catch (System.Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// 获取字符串结束字符串
        /// 结果异常时返回原文本
        /// </summary>
        /// <param name="text">目标文本</param>
        /// <param name="length">取后几位</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ToEndStr(this string text, int length)
        {
            try
            {
                // Same trailing cut without digit filtering: "ABCDE" with length 3 gives "CDE",
                // and a length past the text returns it whole.
                return new string(text.Skip(text.Length - length).ToArray());
            }
            catch (System.Exception)
            {
                return text;
            }
        }

        /// <summary>
        /// 以分隔符连接各项
        /// </summary>
        internal static string ToJoinString<T>(this IEnumerable<T> values, string separator)
        {
            return string.Join(separator, values);
        }
    }
}
