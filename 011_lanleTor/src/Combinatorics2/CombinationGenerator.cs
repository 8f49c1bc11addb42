/*
 * Builds combinations that take one element from each of up to five positions, in position order,
 * over the characters of strings, over string values or over ints. Options can drop combinations
 * that contain a repeated value and can pass the results to LotteryTrans converters. The
 * generating methods share one fixed five-level nested loop: at each level the partial combination
 * is added once the requested position count is reached, and deeper levels are skipped. The index,
 * letter and string-array methods feed placeholder "0" groups into the general generators. The two
 * parsing methods strip whitespace from the input text and cut it into fixed-width chunks. They
 * then build the product of the supplied values through CartesianProductFiltered and keep only the
 * arrays whose joined text matches a chunk.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using System.Runtime.CompilerServices;
using lanleTor.Lotterys;

/*
 * 顺逆序生成
 */

namespace Combinatorics2 {
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state; the wrapper methods build
    /// placeholder groups for the general generators, and the parsing methods reuse
    /// CartesianProductFiltered.
    /// </summary>
    internal class CombinationGenerator {
        #region 顺序生成
        /// <summary>
        /// 顺序
        /// </summary>
        /// <param name="arr">可选数字</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> CartesianProductStrings(List<string> arr) {
            // Null and empty entries are removed from the caller's own list before counting, so
            // they take no position; the caller sees its list shortened afterwards.
            arr.RemoveAll(a => string.IsNullOrEmpty(a));

            // 结果集
            List<string> result = new List<string>();

            // 检验个数是否超过五位
            if (arr.Count >= 1 && arr.Count <= 5) {
                // With zero or more than five strings nothing is generated and an empty list is
                // returned. Example: ["12","ab"] gives "1a","1b","2a","2b". Repeated characters
                // inside a string are not merged, so "11" yields duplicate results.
                int count = arr.Count;

                string first = arr[0];
                for (int i1 = 0; i1 < first.Length; i1++) {
                    char c1 = first[i1];
                    if (count == 1) {
                        result.Add(c1.ToString());
                        continue;
                    }

                    string second = arr[1];
                    for (int i2 = 0; i2 < second.Length; i2++) {
                        char c2 = second[i2];
                        if (count == 2) {
                            result.Add((string)(c1.ToString() + c2));
                            continue;
                        }

                        string third = arr[2];
                        for (int i3 = 0; i3 < third.Length; i3++) {
                            char c3 = third[i3];
                            if (count == 3) {
                                result.Add((string)(c1.ToString() + c2 + c3));
                                continue;
                            }

                            string fourth = arr[3];
                            for (int i4 = 0; i4 < fourth.Length; i4++) {
                                char c4 = fourth[i4];
                                if (count == 4) {
                                    result.Add((string)(c1.ToString() + c2 + c3 + c4));
                                    continue;
                                }

                                string fifth = arr[4];
                                for (int i5 = 0; i5 < fifth.Length; i5++) {
                                    char c5 = fifth[i5];
                                    result.Add((string)(c1.ToString() + c2 + c3 + c4 + c5));
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region 首尾逆
        /// <summary>
        /// 一个首尾逆
        /// </summary>
        /// <param name="reverse">是否首尾逆</param>
        /// <param name="len">生成个数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<int[]> GenerateIndexCombinations(bool reverse, int len) {
            // With reverse set, len groups of "0" go through FilterDistinctCombinations, which for
            // len 1 to 5 builds the single string of len zeros and hands it to
            // LotteryTrans.SingleToGroup; each character of the returned strings is then parsed as
            // a one-digit int.
            if (reverse) {
                List<string> groups = Enumerable.Range(0, len).Select(a => "0").ToList();
                groups = FilterDistinctCombinations(reverse, groups);
                // Only the value arrays are returned, and int.Parse needs every character to be a
                // decimal digit.
                return groups.Select(a => new { key = a, value = a.Select(x => int.Parse(x.ToString())).ToArray() }).Select(a => a.value).ToList();
            }

            List<int[]> result = new List<int[]>();

            // 待生成的数据集
            List<List<int>> digits = Enumerable.Range(0, len).Select(a => "0").Select(a => a.ToList().Select(b => int.Parse(b.ToString())).ToList()).ToList();

            // 检验个数是否超过五位
            if (digits.Count <= 5) {
                // Without reverse, every position holds only the digit 0, so for len 1 to 5 the
                // loops produce exactly one array of len zeros, e.g. len 3 gives [0,0,0]; a len
                // above five returns an empty list.
                int count = digits.Count;

                foreach (int d1 in digits[0]) {
                    if (count == 1) {
                        result.Add(new int[] { d1 });
                        continue;
                    }

                    foreach (int d2 in digits[1]) {
                        if (count == 2) {
                            result.Add(new int[] { d1, d2 });
                            continue;
                        }

                        foreach (int d3 in digits[2]) {
                            if (count == 3) {
                                result.Add(new int[] { d1, d2, d3 });
                                continue;
                            }

                            foreach (int d4 in digits[3]) {
                                if (count == 4) {
                                    result.Add(new int[] { d1, d2, d3, d4 });
                                    continue;
                                }

                                foreach (int d5 in digits[4]) {
                                    result.Add(new int[] { d1, d2, d3, d4, d5 });
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 一个首尾逆
        /// </summary>
        /// <param name="reverse">是否首尾逆</param>
        /// <param name="len">生成个数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> GenerateLetterCombinations(bool reverse, int len) {
            // For len 1 to 5 without reverse, the result is the one string of len zeros, e.g.
            // "000" for len 3; with reverse, that string is handed on to
            // LotteryTrans.SingleToGroup.
            List<string> groups = Enumerable.Range(0, len).Select(a => "0").ToList();
            return FilterDistinctCombinations(reverse, groups);
        }
        #endregion

        #region 多个首尾逆
        /// <summary>
        /// 多个首位逆
        /// </summary>
        /// <param name="reverse">顺逆</param>
        /// <param name="groups">可选字符组</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> FilterDistinctCombinations(bool reverse, List<string> groups) {
            // Each group is reduced to its distinct non-whitespace characters, and a group left
            // empty is dropped, which shifts later groups into earlier positions. Example: ["1 2
            // 2", "  ", "ab"] becomes ['1','2'] and ['a','b'].
            List<List<char>> charGroups = new List<List<char>>();
            foreach (string group in groups) {
                string trimmed = Regex.Replace(group, "\\s+", "");
                List<char> chars = trimmed.Distinct().Select(a => a).ToList();
                if (chars.Count >= 1) {
                    charGroups.Add(chars);
                }
            }

            // 结果集
            List<string> result = new List<string>();

            // 检验个数是否超过五位
            if (charGroups.Count >= 1 && charGroups.Count <= 5) {
                // Builds the same nested product as CartesianProductStrings over the cleaned
                // groups, so ['1','2'] and ['a','b'] give "1a","1b","2a","2b"; fewer than one or
                // more than five non-empty groups give an empty list.
                int i = charGroups.Count;

                foreach (char c1 in charGroups[0]) {
                    if (i == 1) {
                        result.Add(c1.ToString());
                        continue;
                    }

                    foreach (char c2 in charGroups[1]) {
                        if (i == 2) {
                            result.Add((string)(c1.ToString() + c2));
                            continue;
                        }

                        foreach (char c3 in charGroups[2]) {
                            if (i == 3) {
                                result.Add((string)(c1.ToString() + c2 + c3));
                                continue;
                            }

                            foreach (char c4 in charGroups[3]) {
                                if (i == 4) {
                                    result.Add((string)(c1.ToString() + c2 + c3 + c4));
                                    continue;
                                }

                                foreach (char c5 in charGroups[4]) {
                                    result.Add((string)(c1.ToString() + c2 + c3 + c4 + c5));
                                }
                            }
                        }
                    }
                }
            }

            // 是否需要多一位首尾逆
            if (reverse) {
                // The conversion runs once, on the whole finished product list.
                return LotteryTrans.SingleToGroup(result);
            }

            return result;
        }
        #endregion

        #region 万能顺序集合生成
        /// <summary>
        /// 万能顺序集合生成
        /// </summary>
        /// <param name="count">个数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string[]> GenerateStringArrays(int count) {
            // Creates count groups of eight "0" strings, which BuildUniqueArrays pads to "00"
            // before its distinct filter; since all values are equal, a count of 1 yields eight
            // copies of ["00"].
            return BuildUniqueArrays(Enumerable.Range(0, count).Select(a => "0,0,0,0,0,0,0,0".Split(',')).ToList());
        }

        /// <summary>
        /// 万能顺序集合生成
        /// </summary>
        /// <param name="arr">[['000','111','222']]</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string[]> BuildUniqueArrays(List<string[]> arr) {
            // 待生成的数据
            List<List<string>> groups = arr.Select(a => a.Select(b => b.PadLeft(2, '0')).ToList()).ToList();

            // 结果集
            List<string[]> result = new List<string[]>();

            // 检验个数是否超过五位
            if (groups.Count <= 5) {
                // Values are left-padded to two characters before the product, so "5" becomes "05"
                // while "123" stays unchanged. Arrays are then kept only when all their values
                // differ, compared after padding, so "1" and "01" count as equal. Example:
                // [["1","2"],["2","3"]] gives ["01","02"], ["01","03"] and ["02","03"], and drops
                // ["02","02"].
                int count = groups.Count;

                foreach (string s1 in groups[0]) {
                    if (count == 1) {
                        result.Add(new string[] { s1 });
                        continue;
                    }

                    foreach (string s2 in groups[1]) {
                        if (count == 2) {
                            result.Add(new string[] { s1, s2 });
                            continue;
                        }

                        foreach (string s3 in groups[2]) {
                            if (count == 3) {
                                result.Add(new string[] { s1, s2, s3 });
                                continue;
                            }

                            foreach (string s4 in groups[3]) {
                                if (count == 4) {
                                    result.Add(new string[] { s1, s2, s3, s4 });
                                    continue;
                                }

                                foreach (string s5 in groups[4]) {
                                    result.Add(new string[] { s1, s2, s3, s4, s5 });
                                }
                            }
                        }
                    }
                }
            }

            // 筛选掉含有重复值的
            int valueLength = arr.Count;

            // 返回结果值
            return result.Where(a => a.Distinct().Count() == valueLength).ToList();
        }
        #endregion

        #region 万能混乱集合生成
        /// <summary>
        /// 万能混乱集合生成
        /// </summary>
        /// <param name="arr">[['000','111','222']]</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string[]> CartesianProductFiltered(bool distinct, bool reverse, List<string[]> arr) {

            // arr must hold one to five value arrays, one per position, or nothing is generated;
            // values are used as given, without padding or trimming.
            int count = arr.Count;

            // 结果集
            List<string[]> result = new List<string[]>();

            // 检验个数是否超过五位
            if (count >= 1 && count <= 5) {

                // The loops nest in position order, so the first position varies slowest:
                // [["a","b"],["c","d"]] gives [a,c], [a,d], [b,c], [b,d].
                foreach (string s1 in arr[0]) {
                    if (count == 1) {
                        result.Add(new string[] { s1 });
                        continue;
                    }

                    foreach (string s2 in arr[1]) {
                        if (count == 2) {
                            result.Add(new string[] { s1, s2 });
                            continue;
                        }

                        foreach (string s3 in arr[2]) {
                            if (count == 3) {
                                result.Add(new string[] { s1, s2, s3 });
                                continue;
                            }

                            foreach (string s4 in arr[3]) {
                                if (count == 4) {
                                    result.Add(new string[] { s1, s2, s3, s4 });
                                    continue;
                                }

                                foreach (string s5 in arr[4]) {
                                    result.Add(new string[] { s1, s2, s3, s4, s5 });
                                }
                            }
                        }
                    }
                }
            }

            // 筛选掉含有重复值的
            if (distinct) {
                // With distinct set, an array survives only if its number of different values
                // equals the number of positions, so [a,a] is removed.
                result = result.Where(a => a.Distinct().Count() == count).ToList();
            }

            // 是否需要多一位首尾逆
            if (reverse) {
                // SingleToGroup receives the already filtered list, so arrays with repeated values
                // never reach it when distinct is set.
                return LotteryTrans.SingleToGroup(result);
            }

            return result;
        }

        /// <summary>
        /// 万能混乱集合生成
        /// </summary>
        /// <param name="arr">[['000','111','222']]</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<int[]> CartesianProductIntFiltered(bool distinct, bool reverse, List<int[]> arr) {

            // Integer counterpart of CartesianProductFiltered, with the same one-to-five position
            // limit, nesting order and filters; [[1,2],[2,3]] with distinct gives [1,2], [1,3],
            // [2,3].
            int count = arr.Count;

            // 结果集
            List<int[]> result = new List<int[]>();

            // 检验个数是否超过五位
            if (count >= 1 && count <= 5) {

                foreach (int n1 in arr[0]) {
                    if (count == 1) {
                        result.Add(new int[] { n1 });
                        continue;
                    }

                    foreach (int n2 in arr[1]) {
                        if (count == 2) {
                            result.Add(new int[] { n1, n2 });
                            continue;
                        }

                        foreach (int n3 in arr[2]) {
                            if (count == 3) {
                                result.Add(new int[] { n1, n2, n3 });
                                continue;
                            }

                            foreach (int n4 in arr[3]) {
                                if (count == 4) {
                                    result.Add(new int[] { n1, n2, n3, n4 });
                                    continue;
                                }

                                foreach (int n5 in arr[4]) {
                                    result.Add(new int[] { n1, n2, n3, n4, n5 });
                                }
                            }
                        }
                    }
                }
            }

            // 筛选掉含有重复值的
            if (distinct) {
                result = result.Where(a => a.Distinct().Count() == count).ToList();
            }

            // 是否需要多一位首尾逆
            if (reverse) {
                // The conversion runs on the result after the distinct filter.
                return LotteryTrans.SingleToGroup(result);
            }

            return result;
        }
        #endregion

        #region 双挑
        /// <summary>
        /// 双挑
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string[]> ParseStringCombinations(object input, bool doubleDigit, List<string[]> arr) {
            // 接收的数据结构
            List<string[]> result = new List<string[]>();

            // The input object is cast to string, so it must be a string or null; null or empty
            // input, or a position count outside one to five, returns an empty list.
            int count = arr.Count;
            if (!string.IsNullOrEmpty((string)input) && count >= 1 && count <= 5) {
                input = Regex.Replace((string)input, "\\s+", "");
                // doubleDigit makes each position two characters wide instead of one, and one
                // chunk holds one value for every position.
                int singleNumberLength = doubleDigit ? 2 : 1;
                int chunkLength = count * singleNumberLength;
                string tempStr = string.Empty;

                // 输入拆分出的组合
                List<string[]> tempList = new List<string[]>();
                string[] resArr = new string[0];

                // Only whole chunks are read, and leftover characters at the end are ignored.
                // Example: with two single-digit positions, input "13 24 5" becomes "13245", which
                // splits into "13" and "24" while "5" is dropped.
                for (int i = 0; i < ((string)input).Length / chunkLength; i++) {

                    tempStr = ((string)input).Substring(i * chunkLength, chunkLength);
                    // Each chunk is cut into count pieces of singleNumberLength characters, e.g.
                    // "13" becomes ["1","3"].
                    resArr = Enumerable.Range(0, count).Select(s => ((string)tempStr).Substring(s * singleNumberLength, singleNumberLength)).ToArray();
                    tempList.Add(resArr);
                }

                // doubleDigit is also passed as the distinct flag, so in two-digit mode product
                // arrays with repeated values are removed before matching.
                result = CartesianProductFiltered(doubleDigit, false, arr);

                // 只保留输入中出现过的组合
                var tempDic = new Dictionary<string, int>();
                // The dictionary serves as a set of joined chunks, so repeated chunks in the input
                // collapse to one key.
                tempList.ForEach(a => tempDic[(string)string.Concat(a)] = 0);
                // Product arrays are matched by their joined text, so the result follows product
                // order, not input order: with [["1","2"],["3","4"]] and chunks "24","13" the
                // result is [1,3], [2,4]. Chunks that no product array spells out are ignored.
                result.RemoveAll(a => !tempDic.Keys.Contains((string)string.Concat(a)));
            }

            // 返回结果
            return result;
        }
        #endregion

        #region 数字挑
        /// <summary>
        /// 数字挑
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string[]> ParseStringCombinationsAlt(object input, bool doubleDigit, bool reverse, List<string[]> arr) {
            // 接收的数据结构
            List<string[]> result = new List<string[]>();

            // Parses and matches the same way as ParseStringCombinations; null or empty input, or
            // a count outside one to five, gives an empty list.
            int count = arr.Count;
            if (!string.IsNullOrEmpty((string)input) && count >= 1 && count <= 5) {
                input = Regex.Replace((string)input, "\\s+", "");
                int singleNumberLength = doubleDigit ? 2 : 1;
                int chunkLength = count * singleNumberLength;
                string tempStr = string.Empty;

                // 输入拆分出的组合
                List<string[]> tempList = new List<string[]>();
                string[] resArr = new string[0];

                // The input is split into whole chunks of count times the piece width, and a
                // trailing partial chunk is dropped.
                for (int i = 0; i < ((string)input).Length / chunkLength; i++) {

                    tempStr = ((string)input).Substring(i * chunkLength, chunkLength);
                    resArr = Enumerable.Range(0, count).Select(s => ((string)tempStr).Substring(s * singleNumberLength, singleNumberLength)).ToArray();
                    tempList.Add(resArr);
                }

                // 是否需要多一位首尾逆
                if (reverse) {
                    // With reverse set, the parsed chunks go through LotteryTrans.GroupToSingle
                    // before matching, so the product is filtered against its output rather than
                    // the raw chunks; the product itself is built without reverse.
                    tempList = LotteryTrans.GroupToSingle(tempList);
                }

                // As in ParseStringCombinations, doubleDigit also serves as the distinct flag
                // here.
                result = CartesianProductFiltered(doubleDigit, false, arr);

                // 只保留输入中出现过的组合
                var tempDic = new Dictionary<string, int>();
                tempList.ForEach(a => tempDic[(string)string.Concat(a)] = 0);
                // Only product arrays whose joined values equal some parsed chunk are kept, in
                // product order.
                result.RemoveAll(a => !tempDic.Keys.Contains((string)string.Concat(a)));
            }

            // 返回结果
            return result;
        }
        #endregion
    }
}
