/*
 * Holds one analysis record: a ChartLottNumber plus six ChartBindData values, each behind a plain
 * get/set property with no checks. No field is assigned here, so each reads as its type default
 * until a caller sets it. Clone returns a field-by-field copy of the whole record.
 */
using System;
using zenleNo.Classs;

namespace zenleNo.C11X5.Classs
{
    /// <summary>
    /// 组选分析
    /// </summary>
    public class CFitsAnaly : ICloneable
    {

        #region 一、变量区

        /// <summary>
        /// 分析号码
        /// </summary>
        private ChartLottNumber _LottNumb;
        /// <summary>
        /// 分析号码
        /// </summary>
        public ChartLottNumber LottNumb
        {
            get { return _LottNumb; }
            set { _LottNumb = value; }
        }
        private ChartBindData _LottNumbHash;

        public ChartBindData LottNumbHash
        {
            get { return _LottNumbHash; }
            set { _LottNumbHash = value; }
        }
        private ChartBindData _Spacing;
         /// <summary>
        /// 间隔
        /// </summary>
        public ChartBindData Spacing
        {
            get { return _Spacing; }
            set { _Spacing = value; }
        }
        private ChartBindData _SizeThan;

        public ChartBindData SizeThan
        {
            get { return _SizeThan; }
            set { _SizeThan = value; }
        }
        private ChartBindData _SingleDoubleThan;

        public ChartBindData SingleDoubleThan
        {
            get { return _SingleDoubleThan; }
            set { _SingleDoubleThan = value; }
        }
        private ChartBindData _PrimeNumberThan;

        public ChartBindData PrimeNumberThan
        {
            get { return _PrimeNumberThan; }
            set { _PrimeNumberThan = value; }
        }
        private ChartBindData _SumTial;

        public ChartBindData SumTial
        {
            get { return _SumTial; }
            set { _SumTial = value; }
        }

       
     
        #endregion

     

        #region ICloneable Members
        /// <summary>
        /// MemberwiseClone copies every field value into a new object of the same type. Fields that
        /// hold reference-type objects end up shared by both copies, so a change made to such an
        /// object through the clone also shows in the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
