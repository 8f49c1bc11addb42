/*
 * Holds one row of an index formula's output as text fields. Because it is a struct, it is copied
 * on assignment, so setting a property on a copy, such as an element read out of a List, leaves
 * the stored value unchanged. A default instance has every string null.
 */
using System;

namespace zenleNo.Classs
{
    /// <summary>
    /// 指标公式执行的结果
    /// </summary>
    public struct IndexFormulaResult
    {
        private string _Guid;
        public string Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }


        private string _IssueSection;
        /// <summary>
        /// 期号
        /// </summary>
        public string IssueSection
        {
            get { return _IssueSection; }
            set { _IssueSection = value; }
        }

        private string _IndexValue;
        /// <summary>
        /// 指标数值
        /// </summary>
        public string IndexValue
        {
            get { return _IndexValue; }
            set { _IndexValue = value; }
        }

        private string _WinResult;
        /// <summary>
        /// 开奖结果
        /// </summary>
        public string WinResult
        {
            get { return _WinResult; }
            set { _WinResult = value; }
        }

        /// <summary>
        /// Stored as one string here, unlike the list of strings that CPlanData keeps for its
        /// forecast values.
        /// </summary>
        private string _ForecastValue;
        /// <summary>
        /// 预测数据
        /// </summary>
        public string ForecastValue
        {
            get { return _ForecastValue; }
            set { _ForecastValue = value; }
        }





    }
}
