/*
 * Converts between grouped tickets (a set of digits in any order) and single tickets (one fixed
 * order) and builds full number spaces for tickets of 1 to 5 digits. Grouping sorts each ticket's
 * elements and removes duplicates. Ungrouping expands each ticket into every permutation with a
 * private pair of routines: InsertValue grows permutations one element at a time, and Arrange
 * flattens them. The digit-string overloads then mark each permutation in an array indexed by its
 * numeric value, so the output comes back in ascending order. GetCombination walks index tuples in
 * lexicographic order to list every k-of-n selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace lanleTor.Lotterys
{
    class LotteryTrans
    {
        #region 单式转复式

        /// <summary>
        /// Each ticket's elements are sorted with the default string comparer and joined with "|"
        /// into a key, so {"3","1"} and {"1","3"} share the key "1|3" and only one survives.
        /// </summary>
        internal static List<string[]> SingleToGroup(List<string[]> values)
        {

            //转序列
            List<List<string>> toslist = values.Select(a => a.ToList()).ToList();

            //字符串集合
            List<string> toString = new List<string>();

            //数字号码排序并转字符串
            for (int i = 0; i < toslist.Count; i++)
            {
                toslist[i].Sort();
                toString.Add(string.Join("|", toslist[i]));
            }

            //以字符串去重
            return toString.Distinct().Select(s => s.Split('|')).ToList();

        }

        /// <summary>
        /// Same as the string version, but elements are sorted numerically and the surviving keys
        /// are parsed back to int arrays.
        /// </summary>
        internal static List<int[]> SingleToGroup(List<int[]> values)
        {
            List<List<int>> toslist = values.Select(a => a.ToList()).ToList();

            //字符串集合
            List<string> toString = new List<string>();

            //数字号码排序并转字符串
            for (int i = 0; i < toslist.Count; i++)
            {
                toslist[i].Sort();
                toString.Add(string.Join("|", toslist[i]));
            }

            return toString.Distinct().Select(s => new { list = s.Split('|'), }).Select(o => o.list.Select(c => int.Parse(c)).ToArray()).ToList();
        }
        #endregion

        #region 复式转单式
        /// <summary>
        /// 复式转单式
        /// </summary>
        /// <param name="value">参考示例：[1,2,3,4] 或 [[1,2,3,4],[1,2,3,4],[1,2,3,4],[1,2,3,4]]</param>
        /// <returns></returns>
        internal static List<string[]> GroupToSingle(List<string[]> value)
        {
            // Concatenates the permutations of every input ticket; an empty input list gives an
            // empty result.
            List<string[]> data = new List<string[]>();

            if (value.Count >= 1)
                for (int i = 0; i < value.Count; i++)
                    data = data.Concat(Arrange(value[i])).ToList();

            return data;

        }


        /// <summary>
        /// 基于单个复式字符串列表排列组合
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private static List<string[]> Arrange(string[] values)
        {
            // Elements are fed to InsertValue one at a time, so n elements yield n! permutations.
            // Only rows holding all values.Length items are kept, which means an empty array
            // produces no rows.
            ArrayList list = new ArrayList();

            for (int i = 0; i < values.Length; i++)
                list = InsertValue(values[i], list);

            List<string[]> reslist = new List<string[]>();
            List<string> arrtemp = new List<string>();

            for (int i = 0; i < list.Count; i++)
            {
                arrtemp.Clear();
                ArrayList al = (ArrayList)list[i];
                for (int j = 0; j < al.Count; j++)
                    arrtemp.Add((string)al[j]);

                if (arrtemp.Count == values.Length)
                    reslist.Add(arrtemp.ToArray());
            }

            return reslist;
        }

        /// <summary>
        /// For each existing permutation, the new value is inserted at every slot from 0 to its
        /// length. For example, [["1"]] plus "2" becomes [["2","1"],["1","2"]]. On the first call,
        /// the empty list itself receives the value and is wrapped as the single row.
        /// </summary>
        private static ArrayList InsertValue(string str, ArrayList list)
        {
            int temCount = list.Count;
            ArrayList resArray = new ArrayList();

            if (list.Count > 0)
            {
                int itemLenght = ((ArrayList)list[0]).Count;
                for (int i = 0; i < temCount; i++)
                {
                    for (int j = 0; j < itemLenght + 1; j++)
                    {
                        ArrayList temp = new ArrayList((ArrayList)list[i]);

                        temp.Insert(j, str);
                        resArray.Add(temp);
                    }
                }
            }
            else
            {
                int itemLenght = 0;
                list.Add(str);
                resArray.Add(list);
            }
            return resArray;
        }
        #endregion

        #region 数组分组

        /// <summary>
        /// Each string's characters are sorted and duplicates dropped, so "321" and "123" both
        /// become "123".
        /// </summary>
        internal static List<string> SingleToGroup(List<string> value)
        {
            List<List<char>> splitVal = value.Select(s => s.ToList()).ToList();

            //增加排序

            List<string> toString = new List<string>();

            for (int i = 0; i < splitVal.Count; i++)
            {
                splitVal[i].Sort();
                toString.Add(string.Concat(splitVal[i]));
            }

            toString = toString.Distinct().ToList();

            return toString;
        }

        /// <summary>
        /// Each value is first normalised into sorted, distinct groups. Every permutation is then
        /// parsed to an int and flagged in a 10^lotteryCount table, and flagged indexes are written
        /// back zero-padded. For example, "12" with lotteryCount 2 gives "12" and "21"; "01" parses
        /// to 1 and returns as "01".
        /// </summary>
        internal static List<string> GroupToSingle(List<string> value, int lotteryCount)
        {
            List<string> dataString = new List<string>();

            if (value.Count >= 1)
            {
                //主要作用是替换字符串并排序 去除逗号 得到单式
                value = SingleToGroup(value);

                List<List<int>> splitVal = value.Select(s => Arrange(s)).ToList();


                // The table size is chosen by lotteryCount, which must be 1 to 5. Each value is
                // expected to hold at most lotteryCount digits so its permutations index inside
                // the table.
                int[] intArray = new int[new int[] { 10, 100, 1000, 10000, 100000 }[lotteryCount - 1]];

                for (int i = 0; i < splitVal.Count; i++)
                    for (int j = 0; j < splitVal[i].Count; j++)
                        intArray[splitVal[i][j]] = 1;

                for (int i = 0; i < intArray.Length; i++)
                    if (intArray[i] == 1)
                        dataString.Add(i.ToString().PadLeft(lotteryCount, '0'));
            }
            return dataString;
        }

        /// <summary>
        /// Same marking as GroupToSingle, but returns the 0/1 table itself. An empty input returns
        /// an empty array.
        /// </summary>
        internal static int[] GroupToSingleIndex(List<string> value, int lotteryCount)
        {
            int[] item = new int[0];

            if (value.Count >= 1)
            {
                //主要作用是替换字符串并排序 去除逗号 得到单式
                value = SingleToGroup(value);

                List<List<int>> splitVal = value.Select(s => Arrange(s)).ToList();

                item = new int[new int[] { 10, 100, 1000, 10000, 100000 }[lotteryCount - 1]];

                for (int i = 0; i < splitVal.Count; i++)
                    for (int j = 0; j < splitVal[i].Count; j++)
                        item[splitVal[i][j]] = 1;

            }

            return item;
        }


        /// <summary>
        /// 基于复式字符串排列组合
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static List<int> Arrange(string str)
        {
            // Each character is fed to InsertValue, and each resulting permutation is parsed as an
            // int. Leading zeros are lost, so "05" yields 5 and 50.
            ArrayList list = new ArrayList();

            List<char> sourceList = str.ToList();
            for (int i = 0; i < sourceList.Count; i++)
                list = InsertValue(sourceList[i], list);

            List<int> reslist = new List<int>();
            List<char> arrtemp = new List<char>();

            for (int i = 0; i < list.Count; i++)
            {
                arrtemp.Clear();
                ArrayList al = (ArrayList)list[i];
                for (int j = 0; j < al.Count; j++)
                    arrtemp.Add((char)al[j]);

                reslist.Add(int.Parse(string.Concat(arrtemp)));
            }

            // Repeated characters make identical permutations: "112" gives 6 rows but only 112,
            // 121 and 211 remain after Distinct.
            if (sourceList.Distinct().Count() < str.Length)
                return reslist.Distinct().ToList();
            else
                return reslist;
        }

        /// <summary>
        /// The char counterpart of the insertion routine above, used by the digit-string Arrange.
        /// </summary>
        private static ArrayList InsertValue(char str, ArrayList list)
        {
            int temCount = list.Count;
            ArrayList resArray = new ArrayList();

            if (list.Count > 0)
            {
                int itemLenght = ((ArrayList)list[0]).Count;
                for (int i = 0; i < temCount; i++)
                {
                    for (int j = 0; j < itemLenght + 1; j++)
                    {
                        ArrayList temp = new ArrayList((ArrayList)list[i]);

                        temp.Insert(j, str);
                        resArray.Add(temp);
                    }
                }
            }
            else
            {
                int itemLenght = 0;
                list.Add(str);
                resArray.Add(list);
            }
            return resArray;
        }

        #endregion

        /// <summary>
        /// Nested loops over digits 0–9 build every tuple of LotteryCount digits, up to five
        /// levels. Each tuple is sorted and concatenated without removing duplicates, so two digits
        /// give 100 strings, with "12" appearing for both (1,2) and (2,1).
        /// </summary>
        internal static List<string> GetAllLotterySort(int LotteryCount)
        {
            List<List<int>> res = new List<List<int>>();

            var originList = Enumerable.Range(0, LotteryCount).Select(q => "0123456789").Select(f => f.Select(r => int.Parse(r.ToString())).ToList()).ToList();

            int count = originList.Count;

            foreach (var q in originList[0])
            {
                if (count == 1)
                    res.Add(new List<int>() { q });
                else
                {
                    foreach (var w in originList[1])
                    {
                        if (count == 2)
                            res.Add(new List<int>() { q, w, });
                        else
                        {
                            foreach (var e in originList[2])
                            {
                                if (count == 3)
                                    res.Add(new List<int>() { q, w, e });
                                else
                                {
                                    foreach (var r in originList[3])
                                    {
                                        if (count == 4)
                                            res.Add(new List<int>() { q, w, e, r });
                                        else
                                        {
                                            foreach (var t in originList[4])
                                                res.Add(new List<int>() { q, w, e, r, t });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            res.ForEach(a => a.Sort());

            return res.Select(a => string.Concat(a)).ToList();
        }

        /// <summary>
        /// Sums every LotteryCount-digit tuple with the same nesting. Two digits give 100 sums.
        /// </summary>
        internal static List<int> GetAllLotterySum(bool isGroupNumb, int LotteryCount)
        {
            List<int> res = new List<int>();
            var originList = Enumerable.Range(0, LotteryCount).Select(q => "0123456789").Select(f => f.Select(r => int.Parse(r.ToString())).ToList()).ToList();

            int count = originList.Count;

            foreach (var q in originList[0])
            {
                if (count == 1)
                    res.Add(q);
                else
                {
                    foreach (var w in originList[1])
                    {
                        if (count == 2)
                            res.Add(q + w);
                        else
                        {
                            foreach (var e in originList[2])
                            {
                                if (count == 3)
                                    res.Add(q + w + e);
                                else
                                {
                                    foreach (var r in originList[3])
                                    {
                                        if (count == 4)
                                            res.Add(q + w + e + r);
                                        else
                                        {
                                            foreach (var t in originList[4])
                                                res.Add(q + w + e + r + t);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Grouped mode keeps each sum once; two digits then give the 19 values 0 to 18.
            if (isGroupNumb)
                return res.Distinct().ToList();

            return res;
        }


        #region 获取组合（java）
        /// <summary>
        /// Description: 从一个数组里选择出几个数字形成的组合
        /// @param listValue 我们要从中选择数字的数组
        /// @param count     我们选择的数字的数目
        /// @return           数组定义的选择方式下所有组合的list 
        /// </summary>
        internal static List<int[]> GetCombination(int[] listValue, int count)
        {
            // A count outside 1 to listValue.Length skips the loop and returns an empty list.
            if (count >= 1 && count <= listValue.Length)
            {
                List<int[]> res = new List<int[]>();

                int numLength = listValue.Length;
                //数组初始化位置标记  
                int[] posMark = new int[count];
                //标记组合成的最小单元数组的最后一位  
                int lastposMark = count - 1;
                //初始化标记位置  
                for (int i = 0; i < count; i++)
                    posMark[i] = i;
                // posMark holds ascending indexes into listValue. The last index advances until it
                // hits the end; then the rightmost index that can still move is bumped and the
                // indexes after it are reset to consecutive values. With four values and count 2,
                // this gives [0,1],[0,2],[0,3],[1,2],[1,3],[2,3]. It stops when every index is
                // packed against the end, after C(n,count) rows.
                while (true)
                {

                    int[] valueArray = new int[count];
                    for (int i = 0; i < valueArray.Length; i++)
                        valueArray[i] = listValue[posMark[i]];

                    //组合保存
                    res.Add(valueArray);

                    //游标左移循环次数
                    if (posMark[lastposMark] < numLength - 1)
                        posMark[lastposMark]++;
                    else
                    {
                        //游标右移循环次数
                        int lateIndex = lastposMark;
                        while (lateIndex > 0 && posMark[lateIndex - 1] == posMark[lateIndex] - 1)
                            lateIndex--;

                        //判断是否完成组合
                        if (lateIndex == 0)
                            return res;

                        //标志位数组下移一位
                        posMark[lateIndex - 1]++;

                        //往回增加的情况下 跳过重复
                        for (int j = lateIndex; j < count; j++)
                            posMark[j] = posMark[j - 1] + 1;
                    }
                }
            }
            return new List<int[]>();

        }

        /// <summary>
        /// String-valued twin of the int GetCombination, with the same cursor walk and range check.
        /// </summary>
        internal static List<string[]> GetCombination(string[] listValue, int count)
        {
            if (count >= 1 && count <= listValue.Length)
            {
                List<string[]> res = new List<string[]>();

                int numLength = listValue.Length;
                //数组初始化位置标记  
                int[] posMark = new int[count];
                //标记组合成的最小单元数组的最后一位  
                int lastposMark = count - 1;
                //初始化标记位置  
                for (int i = 0; i < count; i++)
                    posMark[i] = i;
                while (true)
                {

                    string[] valueArray = new string[count];
                    for (int i = 0; i < valueArray.Length; i++)
                        valueArray[i] = listValue[posMark[i]];


                    res.Add(valueArray);

                    if (posMark[lastposMark] < numLength - 1)
                        posMark[lastposMark]++;
                    else
                    {
                        int lateIndex = lastposMark;
                        // Moves left past indexes that sit immediately before their right
                        // neighbour; reaching 0 means the last combination was already added.
                        while (lateIndex > 0 && posMark[lateIndex - 1] == posMark[lateIndex] - 1)
                            lateIndex--;

                        if (lateIndex == 0)
                            return res;

                        posMark[lateIndex - 1]++;

                        for (int j = lateIndex; j < count; j++)
                            posMark[j] = posMark[j - 1] + 1;
                    }
                }
            }
            return new List<string[]>();
        }
        #endregion
    }
}
