/*
 * Turns raw lottery input into ticket lists, either by filtering BirthLottery.GetAllLottery
 * candidates on the digits at chosen positions or by cutting a raw string into tickets. The regex
 * path can pass its result to LotteryTrans.SingleToGroup for grouped output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace lanleTor.Lotterys
{
    class LotteryFormats
    {

        #region 彩票号码对比

        /// <summary>
        /// 根据条件过滤彩票号
        /// </summary>
        /// <param name="resourceNumb">条件</param>
        /// <param name="resourcePositon">位置</param>
        /// <param name="LotteryCount"></param>
        /// <returns></returns>
        internal static List<string> LotteryConnect(List<string> resourceNumb, List<int> resourcePositon, int LotteryCount)
        {
            // Only ticket lengths 1 to 5 are handled; empty conditions, empty positions or any
            // other length return an empty list.
            if (resourceNumb.Count <= 0 || resourcePositon.Count <= 0 || LotteryCount <= 0 || LotteryCount >= 6)
                return new List<string>();

            List<string> allLottery = BirthLottery.GetAllLottery(false, LotteryCount);

            // Lookup table indexed by condition value: "2" padded with one zero per position gives
            // 2×10^n slots (two positions give 200), which covers any n-digit value. Each
            // condition string is parsed to an int and its slot is set to 1.
            int[] lotteryBoolList = new int[int.Parse("2".PadRight(resourcePositon.Count + 1, '0'))];

            for (int i = 0; i < resourceNumb.Count; i++)
                lotteryBoolList[Convert.ToInt32(resourceNumb[i])] = 1;

            List<string> resList = new List<string>();

            string resString = null;

            for (int i = 0; i < allLottery.Count; i++)
            {
                resString = null;

                // The digits at the listed positions are joined in list order, so positions [0,2]
                // on "125" give "15". Tickets whose value is unmarked are set to null and removed
                // below, which edits the GetAllLottery list in place and returns it.
                for (int p = 0; p < resourcePositon.Count; p++)
                    resString = resString + allLottery[i].Substring(resourcePositon[p], 1);

                if (lotteryBoolList[Convert.ToInt32(resString)] != 1)
                    allLottery[i] = null;
            }

            allLottery.RemoveAll(a => a == null);
            return allLottery;
        }

        #endregion

        #region 根据正则格式化彩票号码
        /// <summary>
        ///  根据正则格式化彩票号码
        /// </summary>
        /// <param name="resourceValue"></param>
        /// <param name="itemLength"></param>
        /// <param name="backGroupNumber"></param>
        /// <returns></returns>
        internal static List<string> LotteryFormat(string resourceValue, int itemLength, bool backGroupNumber)
        {

            // Separators are all characters left after removing digits and commas. Commas
            // therefore stay inside tokens, and only tokens exactly itemLength long are kept.
            // Grouped output sorts each token's characters and drops duplicates; plain output
            // keeps duplicates and sorts the list.
            if (string.IsNullOrEmpty(resourceValue))
                return new List<string>();

            //获取分隔符的 非重复字符列表
            char[] splitChars = Regex.Replace(resourceValue, "[0-9,]", "").Distinct().ToArray();

            //格式化号码并安装每注长度过滤多余号码
            List<string> lotList = resourceValue.Split(splitChars).Where(a => a.Length == itemLength).ToList();

            resourceValue = null;

            //是否分组返回(否则返回单个号码)
            if (backGroupNumber)
                lotList = LotteryTrans.SingleToGroup(lotList);
            else
                lotList.Sort();

            //返回
            return lotList;
        }
        #endregion

        #region 根据固定规则格式化彩票
        /// <summary>
        /// 根据固定规则格式化彩票
        /// </summary>
        /// <param name="resourceNumb">资源</param>
        /// <param name="singleNumberLength">每注号码长度</param>
        /// <param name="numberCount">每注号码由几个数字组成</param>
        /// <param name="lotterySplitString">分隔符</param>
        /// <returns></returns>
        internal static List<string> LotteryFormat(string resourceNumb, int singleNumberLength, int numberCount, string lotterySplitString)
        {

            // Non-digits are stripped, the digits are cut into fixed-width chunks, and every
            // numberCount chunks become one ticket. For example, "12 34 56" with 2, 2 and ","
            // gives "12,34", and the unfinished "56" group is dropped.
            List<string> resList = new List<string>();

            //去除无效总和
            resourceNumb = Regex.Replace(resourceNumb, @"\D", "");

            List<string> lotList = new List<string>();

            //核心代码 符合规定注入的添加进集合 并且平铺加逗号(,)
            for (int i = 0; i < resourceNumb.Length / singleNumberLength; i++)
            {
                lotList.Add(resourceNumb.Substring(i * singleNumberLength, singleNumberLength));
                if (lotList.Count == numberCount)
                {
                    resList.Add(string.Join(lotterySplitString, lotList));
                    lotList.Clear();
                }
            }

            resourceNumb = null;

            return resList.Distinct().ToList();

        }


        #endregion
    }
}
