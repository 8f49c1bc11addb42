/*
 * Carries one record: an issue string, two integer lists and a list of text entries, each exposed
 * by a get/set property. The constructor creates all three lists empty, but the issue string stays
 * null until SourceLottIssue is set.
 */
using System.Collections.Generic;

namespace zenleNo.Classs
{
    /// <summary>
    /// 彩票开奖分析数据
    /// </summary>
    public class CLottAnalyData
    {
        #region 变量区
        string 来源彩票期号;
        List<int> 来源彩票数字;
        List<int> 分析彩票数字;
        List<string> _analyLottNumbTrans;
        #endregion
        #region 方法区
        #region 构造函数
        public CLottAnalyData()
        {
            来源彩票数字 = new List<int>();
            分析彩票数字 = new List<int>();
            this._analyLottNumbTrans = new List<string>();
        }
        #endregion
        #region 属性访问器
        /// <summary>
        /// 来源彩票期号
        /// </summary>
        public string SourceLottIssue
        {
            get { return 来源彩票期号; }
            set { 来源彩票期号 = value; }
        }
        /// <summary>
        /// 来源彩票数字
        /// </summary>
        public List<int> SourceLottNumb
        {
            get { return 来源彩票数字; }
            set { 来源彩票数字 = value; }
        }
        /// <summary>
        /// 分析彩票数字
        /// </summary>
        public List<int> AnalyLottNumb
        {
            get { return 分析彩票数字; }
            set { 分析彩票数字 = value; }
        }
        /// <summary>
        /// 分析彩票文本
        /// </summary>
        public List<string> AnalyLottNumbTrans
        {
            get
            {
                return this._analyLottNumbTrans;
            }

            // Assigning stores the caller's list itself, so later changes to it show through this
            // property, and assigning null makes the getter return null.
            set
            {
                this._analyLottNumbTrans = value;
            }
        }
        #endregion
        #endregion
    }
}
