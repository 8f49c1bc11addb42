using System;
using zenleNo.Classs;

namespace zenleNo.PK10.Classs
{
    /// <summary>
    /// PK10定位分析
    /// </summary>
    public partial class CPositionAnaly : ICloneable
    {
        #region 变量

        /// <summary>
        /// 彩种号码
        /// </summary>
        private ChartLottNumber m_cLottNumber;

        /// <summary>
        /// 开奖号码定位
        /// </summary>
        private ChartBindData m_cPositionNumber;

        /// <summary>
        /// 大小比
        /// </summary>
        private ChartBindData m_cSizeThan;

        /// <summary>
        /// 单双比
        /// </summary>
        private ChartBindData m_cSingleDoubleThan;

        /// <summary>
        /// 质合比
        /// </summary>
        private ChartBindData m_cPrimeNumberThan;

        /// <summary>
        /// 123路
        /// </summary>
        private ChartBindData m_cOneTwoThreeRoad;

        /// <summary>
        /// 除4多数
        /// </summary>
        private ChartBindData m_cDivisFourMore;

        /// <summary>
        /// 除5多数
        /// </summary>
        private ChartBindData m_cDivisFiveMore;

        /// <summary>
        /// 区间比
        /// </summary>
        private ChartBindData m_cNumberRange;

        #endregion 变量

        #region 属性

        /// <summary>
        /// 彩种号码
        /// </summary>
        public ChartLottNumber LottNumb { get { return this.m_cLottNumber; } set { this.m_cLottNumber = value; } }

        /// <summary>
        /// 开奖号码定位
        /// </summary>
        public ChartBindData PositonNumber { get { return this.m_cPositionNumber; } set { this.m_cPositionNumber = value; } }

        /// <summary>
        /// 大小比
        /// </summary>
        public ChartBindData SizeThan { get { return this.m_cSizeThan; } set { this.m_cSizeThan = value; } }

        /// <summary>
        /// 单双比
        /// </summary>
        public ChartBindData SingleDoubleThan { get { return this.m_cSingleDoubleThan; } set { this.m_cSingleDoubleThan = value; } }

        /// <summary>
        /// 质合比
        /// </summary>
        public ChartBindData PrimeNumberThan { get { return this.m_cPrimeNumberThan; } set { this.m_cPrimeNumberThan = value; } }

        /// <summary>
        /// 123路
        /// </summary>
        public ChartBindData OneTwoThreeRoad { get { return this.m_cOneTwoThreeRoad; } set { this.m_cOneTwoThreeRoad = value; } }

        /// <summary>
        /// 除4多数
        /// </summary>
        public ChartBindData DivisFourMore { get { return this.m_cDivisFourMore; } set { this.m_cDivisFourMore = value; } }

        /// <summary>
        /// 除5多数
        /// </summary>
        public ChartBindData DivisFiveMore { get { return this.m_cDivisFiveMore; } set { this.m_cDivisFiveMore = value; } }

        /// <summary>
        /// 区间比
        /// </summary>
        public ChartBindData NumberRange { get { return this.m_cNumberRange; } set { this.m_cNumberRange = value; } }

        #endregion 属性

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CPositionAnaly()
        {
        }
        #endregion 构造函数

        #region 方法

        /// <summary>
        /// Clone gives a new CPositionAnaly that points to the same nine objects as the original.
        /// Changes made through one instance's series are seen by the other. Callers that need
        /// separate data must assign fresh ChartBindData objects to the copy.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion 方法
    }
}
