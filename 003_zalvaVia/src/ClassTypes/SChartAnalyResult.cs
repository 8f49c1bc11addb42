/*
 * Holds the result of one chart analysis: a title, the first and last issue covered, how many
 * records were analysed, the points to plot and an error text. Each property only reads or writes
 * its backing field.
 */
using System.Collections.Generic;

namespace zalvaVia.ClassTypes
{
    /// <summary>
    /// 图表分析表结构
    /// </summary>
    public struct SChartAnalyResult
    {
        #region 字段...
        /// <summary>
        /// As a struct with no constructor, a default instance has null strings, a count of zero
        /// and a null list, so readers must check ResultData before iterating it.
        /// </summary>
        private string _Title;
        /// <summary>
        /// Both issue fields are text, so nothing here checks that the start comes before the last
        /// issue.
        /// </summary>
        private string _StartIssue;
        private string _LastIssue;
        private int _AnalyDataCount;
        /// <summary>
        /// A list is a reference type, so copying this struct copies only the reference; both
        /// copies then share the same point list and see each other's changes.
        /// </summary>
        private List<SChartResultData> _ResultData;
        private string _Error;
        #endregion

        #region 属性...
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return this._Title; }
            set { this._Title = value; }
        }
        /// <summary>
        /// 开始期号
        /// </summary>
        public string StartIssue
        {
            get { return this._StartIssue; }
            set { this._StartIssue = value; }
        }
        /// <summary>
        /// 最后期号
        /// </summary>
        public string LastIssue
        {
            get { return this._LastIssue; }
            set { this._LastIssue = value; }
        }
        /// <summary>
        /// 分析数据量
        /// </summary>
        public int AnalyDataCount
        {
            get { return this._AnalyDataCount; }
            set { this._AnalyDataCount = value; }
        }
        /// <summary>
        /// 数据结果
        /// </summary>
        public List<SChartResultData> ResultData
        {
            get { return this._ResultData; }
            set { this._ResultData = value; }
        }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string Error
        {
            get { return this._Error; }
            set { this._Error = value; }
        }
        #endregion
    }
}
