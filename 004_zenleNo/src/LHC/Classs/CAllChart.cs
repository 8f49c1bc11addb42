/*
 * Holds the number data and the drawn-number count data for a Mark Six trend chart behind plain
 * get/set properties, which do no checks, and gives a shallow copy through ICloneable.
 */
using System;
using zenleNo.Classs;

namespace zenleNo.LHC.Classs
{
    /// <summary>
    /// 六合彩号码走势图
    /// </summary>
    public partial class CAllChart : ICloneable
    {
        #region 变量

        /// <summary>
        /// 玩法内容线表
        /// </summary>
        private ChartLottNumber m_cLottNumber;

        /// <summary>
        /// 开奖号码个数
        /// </summary>
        private ChartBindData m_cLottNumbHash;

        #endregion 变量

        #region 属性

        /// <summary>
        /// 玩法内容线表
        /// </summary>
        public ChartLottNumber LottNumb { get { return this.m_cLottNumber; } set { this.m_cLottNumber = value; } }

        /// <summary>
        /// 开奖号码个数
        /// </summary>
        public ChartBindData LottNumbHash { get { return this.m_cLottNumbHash; } set { this.m_cLottNumbHash = value; } }

        #endregion 属性

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CAllChart()
        {
        }
        #endregion 构造函数

        #region 方法

        /// <summary>
        /// Returns object as ICloneable requires, so callers must cast the result back to
        /// CAllChart.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies each field as-is instead of cloning what it holds, so
            // assigning a property on the copy leaves the original unchanged.
            return this.MemberwiseClone();
        }

        #endregion 方法
    }
}
