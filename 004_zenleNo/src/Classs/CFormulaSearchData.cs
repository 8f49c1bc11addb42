/*
 * Holds the inputs and data for one formula search as plain fields behind get/set properties, with
 * no logic of its own. The constructor creates the list of CLottAnalyData records empty, so
 * LottAnalyData is non-null unless a caller assigns null through its setter. AllLottNumb is a
 * public field with no initializer and stays null until a caller sets it. The two Enum-typed
 * properties accept a value of any enum type, so nothing here ties them to the EGameType value.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using zenleNo.Enums;

namespace zenleNo.Classs
{
    public class CFormulaSearchData
    {
        #region 变量区
        EGameType 彩种类型;
        Enum 玩法类型;
        Enum 玩法;
        /// <summary>
        /// The setter replaces the list reference rather than copying items, so changes the caller
        /// later makes to its list are seen here.
        /// </summary>
        List<CLottAnalyData> 历史开奖分析数据;
        public List<string> AllLottNumb;
        int _searchCode;
        int 码数;
        int 期数;
        /// <summary>
        /// Exposed through IsSure and defaults to false; nothing in this class sets or reads it.
        /// </summary>
        bool 是否准确;
        #endregion
        #region 方法区
        #region 构造函数
        public CFormulaSearchData()
        {
            this.历史开奖分析数据 = new List<CLottAnalyData>();
        }
        #endregion
        #region 属性访问器
        /// <summary>
        /// 彩种类型
        /// </summary>
        public EGameType LottType
        {
            get { return this.彩种类型; }
            set { this.彩种类型 = value; }
        }
        /// <summary>
        /// 玩法类型
        /// </summary>
        public Enum ChoiceItemGroup
        {
            get { return this.玩法类型; }
            set { this.玩法类型 = value; }
        }
        /// <summary>
        /// 玩法
        /// </summary>
        public Enum ChoiceItemName
        {
            get { return this.玩法; }
            set { this.玩法 = value; }
        }
        /// <summary>
        /// 历史开奖分析数据
        /// </summary>
        public List<CLottAnalyData> LottAnalyData
        {
            get { return this.历史开奖分析数据; }
            set { this.历史开奖分析数据 = value; }
        }
        /// <summary>
        /// 搜索值
        /// </summary>
        public int SearchCode
        {
            get { return this._searchCode; }
            set { this._searchCode = value; }
        }
        /// <summary>
        /// 码数
        /// </summary>
        public int CodeCount
        {
            get { return this.码数; }
            set { this.码数 = value; }
        }
        /// <summary>
        /// 期数
        /// </summary>
        public int PlanCycle
        {
            get { return this.期数; }
            set { this.期数 = value; }
        }
        /// <summary>
        /// 是否准确
        /// </summary>
        public bool IsSure
        {
            get { return this.是否准确; }
            set { this.是否准确 = value; }
        }
        #endregion
        #endregion
    }
}
