/*
 * Stateless helpers for plan searches: a shuffled pick of codes, a bound check, win and miss
 * streak counters over tested plan entries, and a seed made from two codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Classs;
using zenleNo.Enums;

namespace cyneRio.PlanFormula
{
    internal static class SearchHelper
    {
        // 获取随机号码

        internal static List<string> GetRandomNumb(List<string> allLottNumb, Random random, int codeCount)
        {
            List<string> items = new List<string>();

            string[] tmpArray = allLottNumb.ToArray();

            // This is a Fisher-Yates shuffle. Each pass picks an index among the first selectCount
            // + 1 slots and refills that slot with the last unused value, so every code is taken
            // exactly once.
            int selectCount = tmpArray.Length - 1;

            // 使用Knuth-Fisher-Yates算法生成

            do
            {
                int selectIndex = random.Next(0, selectCount + 1);

                items.Insert(0, tmpArray[selectIndex]);

                tmpArray[selectIndex] = tmpArray[selectCount];

                selectCount--;

            } while (items.Count < tmpArray.Length);

            // After the full shuffle, the first codeCount picks are kept and sorted as strings.
            items = items.Take(codeCount).ToList();

            items.Sort();

            return items;
        }

        // 检查餘數值是否符合

        internal static bool GetRemainder(EPlanSearchOption eOption, int setUpValue, double testValue)
        {
            // Any option other than the three listed returns false. SmallAndEqual with a bound of
            // 3 accepts 2.5 and rejects 4.
            switch (eOption)
            {
                case EPlanSearchOption.Equal:
                    if (testValue != setUpValue)
                    {
                        return false;
                    }
                    break;
                case EPlanSearchOption.SmallAndEqual:

                    if (!(testValue <= setUpValue))
                    {
                        return false;
                    }

                    break;
                case EPlanSearchOption.BigAndEqual:

                    if (!(testValue >= setUpValue))
                    {
                        return false;
                    }

                    break;
                default:
                    return false;
            }

            return true;
        }

        // 获取方案内中(非中)的最大连中(错)期数
        // isRight | true: 连中, false: 连错

        internal static int GetMaxCycle(this List<CPlanData> searchResultItem, bool isRight)
        {
            int maxCycle = 0;
            int cycle = 0;

            for (int i = 0; i < searchResultItem.Count; i++)
            {
                if (searchResultItem[i].IsWin == isRight)
                {
                    cycle += 1;
                }
                else
                {
                    // maxCycle is updated only when a run breaks. A null IsWin equals neither true
                    // nor false, so it also ends a run.
                    maxCycle = cycle > maxCycle ? cycle : maxCycle;

                    cycle = 0;
                }
            }

            return maxCycle;
        }

        // 获取方案内中(非中)的当前连中(错)期数
        // isRight | true: 连中, false: 连错

        internal static int GetNowCycle(this List<CPlanData> searchResultItem, bool isRight)
        {
            int cycle = 0;

            // The newest entry is skipped, and counting stops at the first mismatch: true, true,
            // false, true, pending with isRight true gives 1.
            for (int i = searchResultItem.Count - 2; i > -1; i--)
            {
                if (searchResultItem[i].IsWin == isRight)
                {
                    cycle += 1;
                }
                else
                {
                    break;
                }
            }

            return cycle;
        }

        internal static int GetRandomSeed(int searchCode, int addCode)
        {
            // The product is computed in long. Above int.MaxValue only its last nine digits are
            // kept, so 50000 * 50000 = 2500000000 becomes 500000000.
            long ll = (long)searchCode * (long)addCode;

            if (ll > int.MaxValue)
            {
                string itstr = ll.ToString();
                return int.Parse(itstr.Substring(itstr.Length - 9, 9));
            }
            else
            {
                return (int)ll;
            }
        }
    }
}
