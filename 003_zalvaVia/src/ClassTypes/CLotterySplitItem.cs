/*
 * Plain data holder for one number category: an id, how many numbers each combination uses, and a
 * list of those combinations as string arrays.
 */
using System.Collections.Generic;

namespace zalvaVia.ClassTypes
{
    public class CLotterySplitItem
    {
        /// <summary>
        /// 号码分类的id，为了和数据库比对
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 分类玩法是几个数字组合
        /// </summary>
        public int NumberCount { get; set; }
        /// <summary>
        /// 该分类所产生的玩法结果集
        /// </summary>
        public List<string[]> NumberList { get; set; }

        /// <summary>
        /// NumberList stays null here, so it must be assigned before any combination is added.
        /// </summary>
        public CLotterySplitItem()
        {

        }
    }
}
