/*
 * Scores candidate number combinations against the narrowing conditions a user has picked. Each
 * condition method reads the selected options of its condition object and returns with no effect
 * when nothing is selected. Otherwise it adds one to nonCorrectTime and adds one to
 * NarrowResult[k] for every combination k in ZhiHe (or ZhiHeStrings) that meets the condition.
 * NarrowResult is indexed in step with ZhiHe and ZhiHeStrings, so they must hold the same
 * combinations in the same order, and NarrowResult must be at least as long. IsOrdered and Detnum
 * are helpers that each classify a single combination without touching the shared state.
 */
using zenleNo;
using zenleNo.Classs;
using zenleNo.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NarrowPatternMatching
{
    internal class NarrowMatcher
    {
        private object narrowSource;
        /// <summary>
        /// Candidate combinations; index k here matches NarrowResult[k] and ZhiHeStrings[k].
        /// </summary>
        private List<int[]> ZhiHe;
        /// <summary>
        /// The same combinations as strings, compared by their concatenated text in NarrowConnect.
        /// </summary>
        private List<string[]> ZhiHeStrings;
        private object narrowState;
        /// <summary>
        /// Counts the conditions actually applied: one per call that got past its empty-selection
        /// checks.
        /// </summary>
        private int nonCorrectTime;
        /// <summary>
        /// Per-combination tally of how many applied conditions each combination met.
        /// </summary>
        private int[] NarrowResult;

        /// <summary>
        ///     按整组号码收缩
        /// </summary>
        /// <param name="a"></param>
        private void NarrowConnect(ConnectMatc a)
        {
            if (a.NarrowValue.Count < 1)
                return;

            nonCorrectTime++;

            // Keys are the concatenated group text; a duplicate group overwrites its earlier
            // index, and the stored index is never read.
            var keys = new Dictionary<string, int>();

            for (var o = 0; o < a.NarrowValue.Count; o++)
                keys[string.Concat(a.NarrowValue[o])] = o;

            for (var k = 0; k < ZhiHeStrings.Count; k++)
            {
                // A combination is counted when its presence among the groups equals IsSure, so
                // with IsSure false every combination not listed is counted.
                if (keys.Keys.Contains(string.Concat(ZhiHeStrings[k])) != a.IsSure)
                {
                    continue;
                }
                NarrowResult[k]++;
            }
        }

        /// <summary>
        ///     判断号码是否升序(123)或降序(321)
        /// </summary>
        /// <param name="a"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        private bool IsOrdered(int[] a, int order)
        {
            // 123 requires a non-decreasing run whose first value is below the last, so [1,2,2,3]
            // passes and [2,2] fails; 321 is the mirror case, and any other order returns false.
            // First and Last throw on an empty array.
            if (order == 123)
            {
                if (a.First() >= a.Last())
                    return false;

                for (var o = 0; o < a.Length - 1; o++)
                    if (a[o] > a[o + 1])
                        return false;

                return true;
            }

            if (order != 321)
                return false;

            if (a.First() <= a.Last())
                return false;

            for (var k = 0; k < a.Length - 1; k++)
                if (a[k] < a[k + 1])
                    return false;

            return true;
        }

        /// <summary>
        ///     计算连号类型
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private int Detnum(int[] a)
        {
            // Duplicates are removed so a repeated value cannot enter lianHao twice.
            var zhiShou = a.Distinct().ToArray();
            var lianHao = new List<int>();

            // Collects each distinct value that has another value exactly one above or below it.
            for (var by = 0; by < zhiShou.Length; by++)
                for (var d = 0; d < zhiShou.Length; d++)
                {
                    var diff = zhiShou[by] - zhiShou[d];

                    if (diff == 1 || diff == -1)
                    {
                        lianHao.Add(zhiShou[by]);
                        break;
                    }
                }

            if (lianHao.Count <= 1)
                return 0;

            var middleCount = 0;

            // A middle value has both of its neighbours present. For example, [3,4,5,9] gives
            // lianHao 3,4,5 with only 4 as a middle, so the result is 3; [1,2,5,6] has no middle
            // and gives 2.
            for (var s = 0; s < lianHao.Count; s++)
            {
                var neighbours = 0;

                for (var n = 0; n < lianHao.Count; n++)
                {
                    var diff = lianHao[s] - lianHao[n];

                    if (diff == 1 || diff == -1)
                        neighbours++;
                }

                if (neighbours >= 2)
                    middleCount++;
            }

            // Zero middles, or more than three, fall through to 2.
            switch (middleCount)
            {
                case 3:
                    return 5;
                case 2:
                    return 4;
                case 1:
                    return 3;
            }

            return 2;
        }

        /// <summary>
        ///     收缩指定名次的数字
        /// </summary>
        /// <param name="a"></param>
        /// <param name="i"></param>
        private void NarrowNumber(NarrowItem a, int i)
        {
            // Each selected option's description text is parsed as an integer, so non-numeric text
            // makes int.Parse throw.
            var temp = a.ValueList.Where(q => q.IsSelect).Select(q => int.Parse(q.EName.ToDescription())).ToList();

            if (temp.Count < 1)
                return;

            nonCorrectTime++;

            for (var k = 0; k < ZhiHe.Count; k++)
                if (temp.Contains(ZhiHe[k][i]) == a.IsSure)
                    NarrowResult[k]++;
        }

        #region 收缩号码数
        /// <summary>
        ///     PK10 五球收缩号码数
        /// </summary>
        /// <param name="a"></param>
        private void NarrowNumberCount_PK10_5(NarrowItem a)
        {
            var Bv1 = a.ValueList.Where(q => q.IsSelect).Select(q => int.Parse(q.EName.ToDescription())).ToList();

            if (Bv1.Count < 1)
                return;

            nonCorrectTime++;

            for (var k = 0; k < ZhiHe.Count; k++)
            {
                // Counts the combination when "contains at least one selected number" equals
                // IsSure.
                if ((Bv1.Count(q => ZhiHe[k].Contains(q)) >= 1) != a.IsSure)
                {
                    continue;
                }
                NarrowResult[k]++;
            }
        }
        #endregion 收缩号码数

        /// <summary>
        ///     按号码组的命中个数收缩
        /// </summary>
        /// <param name="a"></param>
        private void NarrowPeiLuoByNumberGroup(NumbGroupMatc_LottType a)
        {
            var numbers = a.NumberList.Where(q => q.IsSelect).Select(q => int.Parse(q.EName.ToDescription())).ToList();
            var counts = a.ValueList.Where(q => q.IsSelect).Select(q => int.Parse(q.EName.ToDescription())).ToList();

            if (numbers.Count < 1)
                return;

            if (counts.Count < 1)
                return;

            nonCorrectTime++;

            for (var k = 0; k < ZhiHe.Count; k++)
            {
                // For example, numbers {1,2,3} against combination [2,3,7] give 2 hits, and the
                // combination is counted only if 2 is a selected count; IsSure plays no part here.
                if (!counts.Contains(numbers.Count(q => ZhiHe[k].Contains(q))))
                {
                    continue;
                }
                NarrowResult[k]++;
            }
        }

        /// <summary>
        ///     按前两名的命中个数收缩
        /// </summary>
        /// <param name="a"></param>
        private void NarrowPeiLuoByCompoundMatc(CompoundMatc_LottType a)
        {
            var Bv1 = a.NumberList1.Where(q => q.IsSelect).Select(q => int.Parse(q.EName.ToDescription())).ToList();
            var Bv2 = a.NumberList2.Where(q => q.IsSelect).Select(q => int.Parse(q.EName.ToDescription())).ToList();
            var hits = a.ValueList.Where(q => q.IsSelect).Select(q => int.Parse(q.EName.ToDescription())).ToList();

            // Goes on if either list has a selection; an empty list simply never matches its
            // position.
            if (Bv1.Count + Bv2.Count < 1)
                return;

            if (hits.Count < 1)
                return;

            nonCorrectTime++;

            for (var k = 0; k < ZhiHe.Count; k++)
            {
                // The hit count is 0, 1 or 2: the first position is checked against NumberList1
                // and the second against NumberList2.
                var count = (Bv1.Contains(ZhiHe[k][0]) ? 1 : 0) + (Bv2.Contains(ZhiHe[k][1]) ? 1 : 0);

                if (!hits.Contains(count))
                {
                    continue;
                }
                NarrowResult[k]++;
            }
        }
    }
}
