/*
 * Stores one formula indicator: an identifier string, an integer formula code, the issue from
 * which it starts, and a display name, with no checks on any of them.
 */
using System;

namespace zalvaVia.ClassTypes
{
    /// <summary>
    /// 公式指标
    /// </summary>
    public struct SFormulaItem
    {
        #region 字段...
        /// <summary>
        /// Kept as a string, so any text is accepted and nothing here enforces uniqueness; in a
        /// default instance it is null.
        /// </summary>
        private string _Guid;
        private int _FormulaCode;
        /// <summary>
        /// Kept as text like the chart structs' issue fields, so no ordering or format of issues is
        /// checked here.
        /// </summary>
        private string _StartIssue;
        private string _FormulaName;
        #endregion

        #region 属性...
        /// <summary>
        /// 唯一值
        /// </summary>
        public string Guid
        {
            get { return this._Guid; }
            set { this._Guid = value; }
        }
        /// <summary>
        /// 公式代码
        /// </summary>
        public int FormulaCode
        {
            get { return this._FormulaCode; }
            set { this._FormulaCode = value; }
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
        /// 公式名称
        /// </summary>
        public string FormulaName
        {
            get { return this._FormulaName; }
            set { this._FormulaName = value; }
        }
        #endregion
    }
}
