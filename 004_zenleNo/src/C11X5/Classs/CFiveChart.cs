/*
 * Holds one trend record: a ChartLottNumber and five ChartBindData values, NumbersA through
 * NumbersE, each exposed by an unchecked get/set property. Only the number field gets an instance
 * when the object is built. The five data fields keep their type default until assigned. Clone
 * returns a field-by-field copy.
 */
using System;
using zenleNo.Classs;

namespace zenleNo.C11X5.Classs
{
    /// <summary>
    /// 五星走势
    /// </summary>
    public class CFiveChart : ICloneable
    {

        #region 一、变量区

        /// <summary>
        /// 分析号码
        /// </summary>
        private ChartLottNumber _LottNumb = new ChartLottNumber();
        /// <summary>
        /// 分析号码
        /// </summary>
        public ChartLottNumber LottNumb
        {
            get { return _LottNumb; }
            set { _LottNumb = value; }
        }
        /// <summary>
        /// Unlike _LottNumb, which is created with the object, this field and the other four data
        /// fields are never initialized here, so they hold their type default until set.
        /// </summary>
        private ChartBindData _NumbersA;
        /// <summary>
        /// 走势
        /// </summary>
        public ChartBindData NumbersA
        {
            get { return _NumbersA; }
            set { _NumbersA = value; }
        }
        private ChartBindData _NumbersB;
        /// <summary>
        /// 走势
        /// </summary>
        public ChartBindData NumbersB
        {
            get { return _NumbersB; }
            set { _NumbersB = value; }
        }
        private ChartBindData _NumbersC;
        /// <summary>
        /// 走势
        /// </summary>
        public ChartBindData NumbersC
        {
            get { return _NumbersC; }
            set { _NumbersC = value; }
        }
        private ChartBindData _NumbersD;
        /// <summary>
        /// 走势
        /// </summary>
        public ChartBindData NumbersD
        {
            get { return _NumbersD; }
            set { _NumbersD = value; }
        }
        private ChartBindData _NumbersE;
        /// <summary>
        /// 走势
        /// </summary>
        public ChartBindData NumbersE
        {
            get { return _NumbersE; }
            set { _NumbersE = value; }
        }


     
        #endregion

       

        #region ICloneable Members
        /// <summary>
        /// Field-by-field copy. The ChartLottNumber made at construction is not rebuilt, so when it
        /// is a class, the clone and the original share the same instance.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion


    }
}
