using System;
using zenleNo.Classs;

namespace zenleNo.PK10.Classs
{
    /// <summary>
    ///  PK10配合分析
    /// </summary>
    public partial class CFitsAnaly : ICloneable
    {
        #region 变量

        /// <summary>
        /// 彩种号码
        /// </summary>
        private ChartLottNumber m_cLottNumber;

        /// <summary>
        /// 开奖号码哈希个数
        /// </summary>
        private ChartBindData m_cLottNumbHash;

        /// <summary>
        /// 间距
        /// </summary>
        private ChartBindData m_cSpacing;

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
        /// 龙虎和
        /// </summary>
        private ChartBindData m_cSumTial;

        #endregion 变量

        #region 属性

        /// <summary>
        /// 彩种号码
        /// </summary>
        public ChartLottNumber LottNumb { get { return this.m_cLottNumber; } set { this.m_cLottNumber = value; } }

        /// <summary>
        /// 开奖号码
        /// </summary>
        public ChartBindData LottNumbHash { get { return this.m_cLottNumbHash; } set { this.m_cLottNumbHash = value; } }

        /// <summary>
        /// 间距
        /// </summary>
        public ChartBindData Spacing { get { return this.m_cSpacing; } set { this.m_cSpacing = value; } }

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
        /// 龙虎合
        /// </summary>
        public ChartBindData SumTial { get { return this.m_cSumTial; } set { this.m_cSumTial = value; } }

        #endregion 属性

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CFitsAnaly()
        {
        }
        #endregion 构造函数

        #region 方法

        /// <summary>
        /// Shallow copy: the clone shares the same ChartLottNumber and ChartBindData instances as
        /// this object. Changing a series through either copy shows in both; only assigning a new
        /// instance to a property separates them.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion 方法
    }
}
