using System;
using zenleNo.Classs;

namespace zenleNo.LHC.Classs
{
    /// <summary>
    /// 特尾一肖分析
    /// </summary>
    public partial class CTwhSeeAnaly : ICloneable
    {
        #region 变量

        /// <summary>
        /// 彩种号码
        /// </summary>
        private ChartLottNumber m_cLottNumber;

        /// <summary>
        /// 特码头数
        /// </summary>
        private ChartBindData m_cHeader;

        /// <summary>
        /// 特码尾数
        /// </summary>
        private ChartBindData m_cTail;

        /// <summary>
        /// 生肖合数
        /// </summary>
        private ChartBindData m_cSum;

        /// <summary>
        /// 平分尾数
        /// </summary>
        private ChartBindData m_cSplit;
        #endregion 变量

        #region 属性

        /// <summary>
        /// 彩种号码
        /// </summary>
        public ChartLottNumber LottNumb { get { return this.m_cLottNumber; } set { this.m_cLottNumber = value; } }

        /// <summary>
        /// 特码头数
        /// </summary>
        public ChartBindData Header { get { return this.m_cHeader; } set { this.m_cHeader = value; } }

        /// <summary>
        /// 特码尾数
        /// </summary>
        public ChartBindData Tail { get { return this.m_cTail; } set { this.m_cTail = value; } }

        /// <summary>
        /// 生肖合数
        /// </summary>
        public ChartBindData Sum { get { return this.m_cSum; } set { this.m_cSum = value; } }

        /// <summary>
        /// 平分尾数
        /// </summary>
        public ChartBindData Split { get { return this.m_cSplit; } set { this.m_cSplit = value; } }

        #endregion 属性

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CTwhSeeAnaly()
        {
        }
        #endregion 构造函数

        #region 方法

        /// <summary>
        /// The clone shares all five chart objects with the original. Editing a series on either
        /// instance changes it for both, while assigning a property changes only that instance.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion 方法
    }
}
