/*
 * Supplies the seeding and number picking that PlanBuilder.BuildPlans relies on. ComputeSeed turns
 * a search code and issue digits into a seed, and PickRandomNumbers draws from a Random built with
 * that seed. Alongside these are option comparisons and win or loss streak counts over plan lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using zenleNo.Enums;

namespace PlanMath
{
    class NumberHelpers
    {
        /// <summary>
        /// 随机的取得指定数量的号码
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> PickRandomNumbers(List<string> allNumbers, object random/*Random*/, int count)
        {
            List<string> ForecastValue = new List<string>();
            var totallots = allNumbers.ToArray();
            // Shuffles in place: each step picks among the untaken slots, moves the last untaken
            // value into the picked slot and shrinks the range, so no value is chosen twice.
            // allNumbers must be non-empty, because the first pick indexes the array.
            int arrayLength = totallots.Length - 1;
            do
            {
                int rand = ((Random)random).Next(0, arrayLength + 1);
                ForecastValue.Insert(0, totallots[rand].ToString());
                totallots[rand] = totallots[arrayLength];
                arrayLength--;
            } while (ForecastValue.Count < totallots.Length);
            ForecastValue = ForecastValue.Take(count).ToList();
            // This is string order, so "10" precedes "2" unless the values share a fixed width.
            ForecastValue.Sort();
            return ForecastValue;
        }

        /// <summary>
        /// 判断哪些是符合条件的
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CompareByOption(zenleNo.Enums.EPlanSearchOption option, int target, double value)
        {
            switch (option)
            {
                case EPlanSearchOption.等于:
                    // 小于 and 大于 include equality, so a value equal to target passes all three
                    // options. An unknown option passes nothing.
                    return value == target;
                case EPlanSearchOption.小于:
                    return value <= target;
                case EPlanSearchOption.大于:
                    return value >= target;
                default:
                    return false;
            }
        }


        /// <summary>
        /// 计算连续一致连赢，连输多少次
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LongestWinStreak(List<zenleNo.Classs.CPlanData> planDatas, bool isWin)
        {
            int MaxContin = 0;
            int Continuity = 0;
            for (int i1 = 0; i1 < planDatas.Count; i1++)
            {
                var s1 = planDatas[i1].IsWin;
                var s2 = isWin;
                // A null IsWin never matches, so a pending plan breaks a run. Example with isWin
                // true over [true, true, false, true]: the false records 2, the last run is 1, and
                // 2 is returned.
                if (s1 == s2 && s1.HasValue)
                {
                    Continuity++;
                }
                else
                {
                    MaxContin = Continuity > MaxContin ? Continuity : MaxContin;
                    Continuity = 0;
                }
            }
            return MaxContin;
        }
        /// <summary>
        /// 计算当前连续一致的结果
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CurrentStreak(List<zenleNo.Classs.CPlanData> planDatas, bool isWin)
        {
            int MaxContin = 0;
            // Starts one before the end, so the final entry is skipped; in lists from BuildPlans
            // that entry is the still-open plan. Counting stops at the first differing or null
            // entry, so [false, true, true, pending] with isWin true gives 2.
            for (int i1 = planDatas.Count - 2; i1 > -1; i1--)
            {
                var s1 = planDatas[i1].IsWin;
                var s2 = isWin;
                if (s1 ==s2 && s1.HasValue)
                {
                    MaxContin++;
                }
                else
                {
                    break;
                }
            }
            return MaxContin;
        }

        /// <summary>
        /// 过大的数字，保留后几位
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeSeed(int code, int issueNumber)
        {
            // The product is taken in long so it cannot overflow. Above int.MaxValue only its last
            // nine decimal digits are kept: 123456 × 98765 = 12193131840 becomes 193131840. Nine
            // digits always fit in an int.
            long result1 = (long)code * (long)issueNumber;
            if (result1 <= int.MaxValue)
                return (int)result1;
            string result2 = result1.ToString();
            return ParseInt(SubstringOf(result2, GetLength(result2) - 9, 9));
        }

        /// <summary>
        /// ComputeSeed uses these wrappers for string length, Substring and int.Parse. Each one
        /// casts its object argument to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }
    }
}
