/*
 * Builds every combination of candidate digits or numbers across up to five positions, and filters
 * those combinations against past draws. Each generator walks the positions with up to five nested
 * loops. A loop adds the finished combination at the depth equal to the position count, so deeper
 * positions are never read, and more than five positions give an empty list. The string and int
 * GetAllLottery and GetAllIntLottery overloads build full 0–9 position lists and pass them to the
 * list-taking overloads. The LotteryFormat methods slice a raw draw string into tuples, then keep
 * only the combinations from GetLotteryNumberList that appear among those tuples.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

#endregion

namespace lanleTor.Lotterys
{
    internal class BirthLottery
    {
        /// <summary>
        /// 取得區位號碼群組子集合
        /// </summary>
        /// <param name="positionList">區位集合</param>
        /// <returns>區位號碼群資料</returns>
        internal static List<string> GetValueGroup(List<string> positionList)
        {
            // RemoveAll acts on the caller's own list, so null and empty entries are removed from
            // it for the caller too, and the positions that remain are the ones combined.
            positionList.RemoveAll(i => string.IsNullOrEmpty(i));
            var groupNumber = new List<string>();
            // The characters of each position string are used as they are, with no digit filtering
            // or de-duplication. For example, ["12", "", "3"] becomes ["12", "3"] and yields "13"
            // and "23".
            if (positionList.Count <= 5)
            {
                var count = positionList.Count;
                string pos1 = positionList[0];
                for (var x1 = 0; x1 < pos1.Length; x1++)
                {
                    char num1 = pos1[x1];
                    // With one position, each character is a result by itself. The continue skips
                    // the deeper loops, so positionList[1] is never read; each deeper level
                    // repeats this check against its own count.
                    if (count == 1)
                    {
                        groupNumber.Add(num1.ToString());
                        continue;
                    }

                    string pos2 = positionList[1];
                    for (var x2 = 0; x2 < pos2.Length; x2++)
                    {
                        char num2 = pos2[x2];
                        if (count == 2)
                        {
                            groupNumber.Add(num1 + num2.ToString());
                            continue;
                        }

                        string pos3 = positionList[2];
                        for (var x3 = 0; x3 < pos3.Length; x3++)
                        {
                            char num3 = pos3[x3];
                            if (count == 3)
                            {
                                groupNumber.Add(num1 + num2.ToString() + num3.ToString());
                                continue;
                            }

                            string pos4 = positionList[3];
                            for (var x4 = 0; x4 < pos4.Length; x4++)
                            {
                                char num4 = pos4[x4];
                                if (count == 4)
                                {
                                    groupNumber.Add(num1 + num2.ToString() + num3.ToString() + num4.ToString());
                                    continue;
                                }

                                string pos5 = positionList[4];
                                for (var x5 = 0; x5 < pos5.Length; x5++)
                                {
                                    char num5 = pos5[x5];
                                    groupNumber.Add(num1 + num2.ToString() + num3.ToString() + num4.ToString() +
                                        num5.ToString());
                                }
                            }
                        }
                    }
                }
            }

            return groupNumber;
        }

        /// <summary>
        /// 取得所有的數字集合  [數字型] 
        /// </summary>
        /// <param name="isGroupNumb">是否為2個號碼群</param>
        /// <param name="LotteryCount">位數</param>
        /// <returns>所有的數字匯集</returns>
        internal static List<int[]> GetAllIntLottery(bool isGroupNumb, int LotteryCount)
        {
            // The group branch builds string combinations through GetAllLottery and converts each
            // character to an int, so "123" becomes [1, 2, 3].
            if (isGroupNumb)
            {
                var positionList = Enumerable.Range(0, LotteryCount).Select(i => "0123456789").ToList();
                List<string> groupNumber = GetAllLottery(isGroupNumb, positionList);
                return groupNumber.Select(i => new { str = i, arr = i.Select(x => int.Parse(x.ToString())).ToArray() })
                    .Select(i => i.arr).ToList();
            }
            else
            {
                var result = new List<int[]>();
                // Each position gets its own list of 0–9, so LotteryCount n gives 10^n arrays in
                // ascending order. For example, 2 gives 100 arrays, from [0, 0] to [9, 9].
                var list = Enumerable.Range(0, LotteryCount).Select(i => new List<int>()
                {
                    0, 1, 2, 3, 4, 5, 6, 7, 8, 9
                }).ToList();

                // A LotteryCount above 5 skips the loops and returns an empty list.
                if (list.Count <= 5)
                {
                    var count = list.Count;
                    foreach (var num1 in list[0])
                    {
                        if (count == 1)
                        {
                            result.Add(new int[] { num1 });
                            continue;
                        }

                        foreach (var num2 in list[1])
                        {
                            if (count == 2)
                            {
                                result.Add(new int[] { num1, num2 });
                                continue;
                            }

                            foreach (var num3 in list[2])
                            {
                                if (count == 3)
                                {
                                    result.Add(new int[] { num1, num2, num3 });
                                    continue;
                                }

                                foreach (var num4 in list[3])
                                {
                                    if (count == 4)
                                    {
                                        result.Add(new int[] { num1, num2, num3, num4 });
                                        continue;
                                    }

                                    foreach (var num5 in list[4])
                                    {
                                        result.Add(new int[] { num1, num2, num3, num4, num5 });
                                    }
                                }
                            }
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// 取得所有的數字集合 [字串型]
        /// </summary>
        /// <param name="LotteryCount">位數</param>
        /// <returns>所有的數字匯集</returns>
        internal static List<string> GetAllLottery(bool isGroupNumb, int LotteryCount)
        {
            // Every position is the full string "0123456789", so the list-taking overload sees
            // each digit once per position.
            var positionList = Enumerable.Range(0, LotteryCount).Select(i => "0123456789").ToList();
            return GetAllLottery(isGroupNumb, positionList);
        }

        /// <summary>
        /// 取得若干區塊號碼的排列情況
        /// </summary>
        /// <param name="positionList">啟用列表</param>
        /// <returns>列表</returns>
        internal static List<string> GetAllLottery(bool isGroupNumb, List<string> positionList)
        {
            // Each position string is reduced to its distinct digit characters, so "1,2,2" gives
            // ['1', '2']. Positions with no digits are dropped, which lowers the count used by the
            // loops below.
            var pList = positionList.Select(i => new
                    {
                        str = i,
                        charList = Regex.Replace(i, @"[^0-9]", "").Distinct().ToList()
                    })
                .Where(i => i.charList.Count >= 1).Select(i => i.charList).ToList();

            var result = new List<string>();

            // The count comes from the filtered list, not from positionList, so a dropped position
            // shortens every result string.
            if (pList.Count <= 5)
            {
                var count = pList.Count;
                foreach (var num1 in pList[0])
                {
                    if (count == 1)
                    {
                        result.Add(num1.ToString());
                        continue;
                    }

                    foreach (var num2 in pList[1])
                    {
                        if (count == 2)
                        {
                            result.Add(num1 + num2.ToString());
                            continue;
                        }

                        foreach (var num3 in pList[2])
                        {
                            if (count == 3)
                            {
                                result.Add(num1 + num2.ToString() + num3.ToString());
                                continue;
                            }

                            foreach (var num4 in pList[3])
                            {
                                if (count == 4)
                                {
                                    result.Add(num1 + num2.ToString() + num3.ToString() + num4.ToString());
                                    continue;
                                }

                                foreach (var num5 in pList[4])
                                {
                                    result.Add(num1 + num2.ToString() + num3.ToString() + num4.ToString() +
                                        num5.ToString());
                                }
                            }
                        }
                    }
                }
            }

            // Only when isGroupNumb is set is the combined list passed through
            // LotteryTrans.SingleToGroup; otherwise the raw ordered combinations are returned.
            return isGroupNumb ? LotteryTrans.SingleToGroup(result) : result;
        }

        /// <summary>
        /// 取得所有的數字集合 [ 字串陣列型 ]
        /// </summary>
        /// <param name="LotteryCount">位數</param>
        /// <returns>所有的數字匯集</returns>
        internal static List<string[]> GetAllLottery(int LotteryCount)
        {
            // Split(',') yields one element per digit for each position.
            var positionList = Enumerable.Range(0, LotteryCount).Select(i => "0,1,2,3,4,5,6,7,8,9".Split(',')).ToList();
            // Each position holds the ten one-character strings "0" to "9", which the overload
            // below pads to "00" to "09".
            return GetAllLottery(positionList);
        }

        /// <summary>
        /// 取得若干區塊號碼的排列情況
        /// </summary>
        /// <param name="positionList">啟用列表</param>
        /// <returns>列表</returns>
        internal static List<string[]> GetAllLottery(List<string[]> positionList)
        {
            // Each entry is padded to two characters with a leading zero, so "7" becomes "07"
            // while "12" stays as it is. That makes "7" and "07" equal when repeats are checked
            // below.
            List<List<string>> pList =
                positionList.Select(i => new { str = i, charList = i.Select(x => x.PadLeft(2, '0')).ToList() })
                    .Select(i => i.charList).ToList();

            var result = new List<string[]>();

            // More than five positions leave result empty, and the filter below then returns an
            // empty list as well.
            if (pList.Count <= 5)
            {
                var count = pList.Count;
                foreach (var pos1 in pList[0])
                {
                    if (count == 1)
                    {
                        result.Add(new string[] { pos1 });
                        continue;
                    }

                    foreach (var pos2 in pList[1])
                    {
                        if (count == 2)
                        {
                            result.Add(new string[] { pos1, pos2 });
                            continue;
                        }

                        foreach (var pos3 in pList[2])
                        {
                            if (count == 3)
                            {
                                result.Add(new string[] { pos1, pos2, pos3 });
                                continue;
                            }

                            foreach (var pos4 in pList[3])
                            {
                                if (count == 4)
                                {
                                    result.Add(new string[] { pos1, pos2, pos3, pos4 });
                                    continue;
                                }

                                foreach (var pos5 in pList[4])
                                {
                                    result.Add(new string[] { pos1, pos2, pos3, pos4, pos5 });
                                }
                            }
                        }
                    }
                }
            }

            // Only arrays with all-distinct values are kept. With two positions of "00" to "09",
            // the 100 pairs drop to 90 once the ten pairs like ["03", "03"] are removed.
            int valueLength = positionList.Count;
            return result.Where(i => i.Distinct().Count() == valueLength).ToList(); // 避免開出重複號碼
        }

        /// <summary>
        /// 取得社區位置號碼列表
        /// </summary>
        /// <param name="isLotto">是否為玩彩券</param>
        /// <param name="isGroupNumb">是否為連碼號碼</param>
        /// <param name="positionNumbers">字串型號碼陣列</param>
        /// <returns>區位號碼列表</returns>
        internal static List<string[]> GetLotteryNumberList(bool isLotto, bool isGroupNumb,
            List<string[]> positionNumbers)
        {
            var lotteryNumbers = new List<string[]>();
            // Values are combined exactly as given, with no padding or digit filtering. A count
            // outside 1–5 yields an empty list before the filter and group steps.
            var count = positionNumbers.Count;
            if (count >= 1 & count <= 5)
            {
                foreach (var num1 in positionNumbers[0])
                {
                    if (count == 1)
                    {
                        lotteryNumbers.Add(new string[] { num1 });
                        continue;
                    }

                    foreach (var num2 in positionNumbers[1])
                    {
                        if (count == 2)
                        {
                            lotteryNumbers.Add(new string[] { num1, num2 });
                            continue;
                        }

                        foreach (var num3 in positionNumbers[2])
                        {
                            if (count == 3)
                            {
                                lotteryNumbers.Add(new string[] { num1, num2, num3 });
                                continue;
                            }

                            foreach (var num4 in positionNumbers[3])
                            {
                                if (count == 4)
                                {
                                    lotteryNumbers.Add(new string[] { num1, num2, num3, num4 });
                                    continue;
                                }

                                foreach (var num5 in positionNumbers[4])
                                {
                                    lotteryNumbers.Add(new string[] { num1, num2, num3, num4, num5 });
                                }
                            }
                        }
                    }
                }
            }

            // For lotto the repeated-value tuples are removed. For example, positions ["01", "02"]
            // and ["01", "03"] give 01-03, 02-01 and 02-03, while 01-01 is dropped.
            if (isLotto)
            {
                lotteryNumbers
                    = lotteryNumbers.Where(i => i.Distinct().Count() == count).ToList(); // 避免開出重複號碼
            }

            // The group conversion runs after the lotto filter, so LotteryTrans.SingleToGroup
            // receives only the tuples that survived it.
            return isGroupNumb ? LotteryTrans.SingleToGroup(lotteryNumbers) : lotteryNumbers;
        }

        /// <summary>
        /// 取得社區位置號碼列表
        /// </summary>
        /// <param name="isLotto">是否為玩彩券</param>
        /// <param name="isGroupNumb">是否為連碼號碼</param>
        /// <param name="positionNumbers">數值型號碼陣列</param>
        /// <returns>區位號碼列表</returns>
        internal static List<int[]> GetLotteryNumberList(bool isLotto, bool isGroupNumb, List<int[]> positionNumbers)
        {
            // Same nesting, lotto filter and group step as the string overload, applied to int
            // values.
            var lotteryNumbers = new List<int[]>();
            var count = positionNumbers.Count;
            if (count >= 1 & count <= 5)
            {
                foreach (var num1 in positionNumbers[0])
                {
                    if (count == 1)
                    {
                        lotteryNumbers.Add(new int[] { num1 });
                        continue;
                    }

                    foreach (var num2 in positionNumbers[1])
                    {
                        if (count == 2)
                        {
                            lotteryNumbers.Add(new int[] { num1, num2 });
                            continue;
                        }

                        foreach (var num3 in positionNumbers[2])
                        {
                            if (count == 3)
                            {
                                lotteryNumbers.Add(new int[] { num1, num2, num3 });
                                continue;
                            }

                            foreach (var num4 in positionNumbers[3])
                            {
                                if (count == 4)
                                {
                                    lotteryNumbers.Add(new int[] { num1, num2, num3, num4 });
                                    continue;
                                }

                                foreach (var num5 in positionNumbers[4])
                                {
                                    lotteryNumbers.Add(new int[] { num1, num2, num3, num4, num5 });
                                }
                            }
                        }
                    }
                }
            }

            // Distinct compares the int values, so [5, 5, 1] is dropped when isLotto is set.
            if (isLotto)
            {
                lotteryNumbers
                    = lotteryNumbers.Where(i => i.Distinct().Count() == count).ToList(); // 避免開出重複號碼
            }

            return isGroupNumb ? LotteryTrans.SingleToGroup(lotteryNumbers) : lotteryNumbers;
        }

        /// <summary>
        /// 號碼格式化 - 只保留已開過之號碼
        /// </summary>
        /// <param name="resourceValue">原始號碼(字串型)</param>
        /// <param name="isLotto">是否為玩彩券</param>
        /// <param name="positionNumbers">欲開出科碼列表(字串型)</param>
        /// <returns>已完成區位號碼列表</returns>
        internal static List<string[]> LotteryFormat(string resourceValue, bool isLotto,
            List<string[]> positionNumbers)
        {
            var result = new List<string[]>();
            var count = positionNumbers.Count;
            // An empty source string or a position count outside 1–5 returns an empty list without
            // any parsing.
            if (!string.IsNullOrEmpty(resourceValue) && count >= 1 & count <= 5)
            {
                var resourceValueList = new List<string[]>();
                // Separators are stripped first, so "01,02,03 04 05 06" becomes "010203040506".
                resourceValue = Regex.Replace(resourceValue, @"[^0-9]", "");
                // Lotto numbers take two characters each and other games take one. With isLotto
                // and three positions, each draw spans 6 characters.
                var singleNumberLength = isLotto ? 2 : 1;
                var length = count * singleNumberLength;
                string tempStr = string.Empty;
                string[] tempArray = new string[] { };
                // Integer division drops a trailing partial draw. For example, 14 digits with
                // length 6 yield two draws, and the last 2 digits are ignored.
                for (var i = 0; i < resourceValue.Length / length; i++)
                {
                    tempStr = resourceValue.Substring(i * length, length);
                    tempArray = Enumerable.Range(0, count)
                        .Select(s => tempStr.Substring(s * singleNumberLength, singleNumberLength)).ToArray();
                    resourceValueList.Add(tempArray);
                }

                // Candidates are built without the group conversion, but with the lotto filter, so
                // repeated-value tuples can never match a draw.
                result = GetLotteryNumberList(isLotto, false, positionNumbers);
                var tempDic = new Dictionary<string, int>();
                // The dictionary serves only as a set of concatenated draw keys, so repeated draws
                // collapse into one key. A candidate stays only if its concatenation equals one of
                // these keys.
                resourceValueList.ForEach(a => { tempDic[string.Concat(a)] = 0; });

                // 剃除未出現於原始號碼中的組合
                result.RemoveAll(a => !tempDic.Keys.Contains(string.Concat(a)));
            }

            return result;
        }

        /// <summary>
        /// 號碼格式化 - 只保留已開過之號碼
        /// </summary>
        /// <param name="resourceValue">原始號碼(字串型)</param>
        /// <param name="isLotto">是否為玩彩券</param>
        /// <param name="isGroupNumb">是否為連碼號碼類</param>
        /// <param name="positionNumbers">欲開出科碼列表(字串型)</param>
        /// <returns>已完成區位號碼列表</returns>
        internal static List<string[]> LotteryFormat(string resourceValue, bool isLotto,
            bool isGroupNumb, List<string[]> positionNumbers)
        {
            // Same slicing and matching as the overload above, except that the parsed draws can
            // first be converted by LotteryTrans.GroupToSingle.
            var result = new List<string[]>();
            var count = positionNumbers.Count;
            if (!string.IsNullOrEmpty(resourceValue) && count >= 1 & count <= 5)
            {
                var resourceValueList = new List<string[]>();
                resourceValue = Regex.Replace(resourceValue, @"[^0-9]", "");
                var singleNumberLength = isLotto ? 2 : 1;
                var length = count * singleNumberLength;
                string tempStr = string.Empty;
                string[] tempArray = new string[] { };
                for (var i = 0; i < resourceValue.Length / length; i++)
                {
                    tempStr = resourceValue.Substring(i * length, length);
                    tempArray = Enumerable.Range(0, count)
                        .Select(s => tempStr.Substring(s * singleNumberLength, singleNumberLength)).ToArray();
                    resourceValueList.Add(tempArray);
                }

                if (isGroupNumb) // 假設為連碼類號碼，代表要先正規化原始號碼
                {
                    resourceValueList = LotteryTrans.GroupToSingle(resourceValueList);
                }

                // Candidates are always built in single form, isGroupNumb false, so that they can
                // be compared with the draws after the conversion above.
                result = GetLotteryNumberList(isLotto, false, positionNumbers);
                var tempDic = new Dictionary<string, int>();
                resourceValueList.ForEach(a => { tempDic[string.Concat(a)] = 0; });

                // 剃除未出現於原始號碼中的組合
                result.RemoveAll(a => !tempDic.Keys.Contains(string.Concat(a)));
            }

            return result;
        }
    }
}
