/*
 * Carries the settings of one formula as a plain bag of properties, each reading and writing its
 * own private field with no checks or side effects. Nothing is computed here, so a new instance
 * has null strings and zero integers until a caller sets them. CPlanDataContext holds one of these
 * as its current formula item.
 */
using System;
using System.Xml.Serialization;

namespace zenleNo.Classs
{
    /// <summary>
    /// 公式数据项
    /// </summary>
    public class CFormulaItem
    {
        private string _Guid;
        ///<summary>
        ///公式GUID
        /// </summary> 
        public string Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        private string _FormulaName;
        ///<summary>
        /// 公式名称
        /// </summary> 
        public string FormulaName
        {
            get { return _FormulaName; }
            set { _FormulaName = value; }
        }

        private int _FormulaCode;
        ///<summary>
        /// 公式编号
        /// </summary> 
        public int FormulaCode
        {
            get { return _FormulaCode; }
            set { _FormulaCode = value; }
        }

        /// <summary>
        /// Kept apart from StartIssue: writing either property leaves the other unchanged, so code
        /// that wants both in step must set both.
        /// </summary>
        private string _StartIssueCache;
        ///<summary>
        /// 缓存的起始期号
        /// </summary> 
        public string StartIssueCache
        {
            get { return _StartIssueCache; }
            set { _StartIssueCache = value; }
        }

        private string _StartIssue;
        ///<summary>
        /// 起始期号
        /// </summary> 
        public string StartIssue
        {
            get { return _StartIssue; }
            set { _StartIssue = value; }
        }

        /// <summary>
        /// The integer counts here accept any value, including zero or negative, because each
        /// setter stores exactly what it is given.
        /// </summary>
        private int _AnalyIssueCount;
        ///<summary>
        /// 统计期数
        /// </summary> 
        public int AnalyIssueCount
        {
            get { return _AnalyIssueCount; }
            set { _AnalyIssueCount = value; }
        }

        private int _CodeCount;
        ///<summary>
        /// 码数
        /// </summary> 
        public int CodeCount
        {
            get { return _CodeCount; }
            set { _CodeCount = value; }
        }

        private int _PlanCycle;
        ///<summary>
        /// 预测周期
        /// </summary>
        public int PlanCycle
        {
            get { return _PlanCycle; }
            set { _PlanCycle = value; }
        }

   }
}
