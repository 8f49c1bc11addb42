/*
 * Carries one ChartLottNumber and five ChartBindData values, NumbersA through NumbersE, as plain
 * get/set properties with no checks, and supports duplication through ICloneable. It has the same
 * shape as the other holders in this namespace, each pairing LottNumb with its own set of
 * ChartBindData slots.
 */
using System;
using zenleNo.Classs;

namespace zenleNo.SSC.Classs
{
    /// <summary>
    /// 五星走势
    /// </summary>
    public class CFiveChart : ICloneable
    {
        /// <summary>
        /// This field stays unset until it is assigned, because no constructor fills it or the five
        /// position fields.
        /// </summary>
        ChartLottNumber _LottNumb;
        /// <summary>
        /// 开奖号码
        /// </summary>
        public ChartLottNumber LottNumb
        {
            get { return _LottNumb; }
            set { _LottNumb = value; }
        }
        ChartBindData _NumbersA;
        /// <summary>
        /// 万位
        /// </summary>
        public ChartBindData NumbersA
        {
            get { return _NumbersA; }
            set { _NumbersA = value; }
        }
        ChartBindData _NumbersB;
        /// <summary>
        /// 千位
        /// </summary>
        public ChartBindData NumbersB
        {
            get { return _NumbersB; }
            set { _NumbersB = value; }
        }
        ChartBindData _NumbersC;
        /// <summary>
        /// 百位
        /// </summary>
        public ChartBindData NumbersC
        {
            get { return _NumbersC; }
            set { _NumbersC = value; }
        }
        ChartBindData _NumbersD;
        /// <summary>
        /// 十位
        /// </summary>
        public ChartBindData NumbersD
        {
            get { return _NumbersD; }
            set { _NumbersD = value; }
        }
        ChartBindData _NumbersE;
        /// <summary>
        /// 个位
        /// </summary>
        public ChartBindData NumbersE
        {
            get { return _NumbersE; }
            set { _NumbersE = value; }
        }
        /// <summary>
        /// 克隆复制
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // This is a shallow copy: field values are copied, not the objects they may refer to.
            // Editing a shared ChartBindData through the clone therefore also shows in the
            // original.
            return this.MemberwiseClone();
        }
    }
}
