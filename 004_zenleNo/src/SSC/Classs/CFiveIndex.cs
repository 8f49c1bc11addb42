/*
 * Holds one ChartLottNumber and five ChartBindData values in get/set properties, and offers a
 * shallow copy through ICloneable. It performs no calculation. GroupType and the three Size slots
 * only store what the caller assigns, and no property depends on another, so they can be set in
 * any order.
 */
using System;
using zenleNo.Classs;

namespace zenleNo.SSC.Classs
{
    /// <summary>
    /// 指标走势
    /// </summary>
    public class CFiveIndex : ICloneable
    {

        ChartLottNumber _LottNumb;
        /// <summary>
        /// 开奖号码
        /// </summary>
        public ChartLottNumber LottNumb
        {
            get { return _LottNumb; }
            set { _LottNumb = value; }
        }
        ChartBindData _LottNumbHash;
        /// <summary>
        /// 号码头尾
        /// </summary>
        public ChartBindData LottNumbHash
        {
            get { return _LottNumbHash; }
            set { _LottNumbHash = value; }
        }
        ChartBindData _GroupType;
        /// <summary>
        /// 组型走势
        /// </summary>
        public ChartBindData GroupType
        {
            get { return _GroupType; }
            set { _GroupType = value; }
        }
        /// <summary>
        /// ZoerSize, OneSize and TwoSize are three independent slots, and nothing here keeps them
        /// consistent with each other or with LottNumb.
        /// </summary>
        ChartBindData _ZoerSize;
        /// <summary>
        /// 几0几大
        /// </summary>
        public ChartBindData ZoerSize
        {
            get { return _ZoerSize; }
            set { _ZoerSize = value; }
        }
        ChartBindData _OneSize;
        /// <summary>
        /// 几1几大
        /// </summary>
        public ChartBindData OneSize
        {
            get { return _OneSize; }
            set { _OneSize = value; }
        }
        ChartBindData _TwoSize;
        /// <summary>
        /// 几2几大
        /// </summary>
        public ChartBindData TwoSize
        {
            get { return _TwoSize; }
            set { _TwoSize = value; }
        }
        /// <summary>
        /// 克隆复制
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Returns object, so callers cast the result back to CFiveIndex. Referenced field
            // objects are shared with the original, not duplicated.
            return this.MemberwiseClone();
        }
    }
}
