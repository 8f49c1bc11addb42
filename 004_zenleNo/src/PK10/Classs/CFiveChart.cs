using System;
using zenleNo.Classs;

namespace zenleNo.PK10.Classs
{
    /// <summary>
    ///  PK10五方图
    /// </summary>
    public partial class CFiveChart : ICloneable
    {
        #region 变量

        /// <summary>
        /// 彩种号码
        /// </summary>
        private ChartLottNumber m_cLottNumber;

        /// <summary>
        /// A组
        /// </summary>
        private ChartBindData m_cA;

        /// <summary>
        /// B组
        /// </summary>
        private ChartBindData m_cB;

        /// <summary>
        /// C组
        /// </summary>
        private ChartBindData m_cC;

        /// <summary>
        /// D组
        /// </summary>
        private ChartBindData m_cD;

        /// <summary>
        /// E组
        /// </summary>
        private ChartBindData m_cE;

        #endregion 变量

        #region 属性

        /// <summary>
        /// 彩种号码
        /// </summary>
        public ChartLottNumber LottNumb { get { return this.m_cLottNumber; } set { this.m_cLottNumber = value; } }

        /// <summary>
        /// A组
        /// </summary>
        public ChartBindData NumbersA { get { return this.m_cA; } set { this.m_cA = value; } }

        /// <summary>
        /// B组
        /// </summary>
        public ChartBindData NumbersB { get { return this.m_cB; } set { this.m_cB = value; } }

        /// <summary>
        /// C组
        /// </summary>
        public ChartBindData NumbersC { get { return this.m_cC; } set { this.m_cC = value; } }

        /// <summary>
        /// D组
        /// </summary>
        public ChartBindData NumbersD { get { return this.m_cD; } set { this.m_cD = value; } }

        /// <summary>
        /// E组
        /// </summary>
        public ChartBindData NumbersE { get { return this.m_cE; } set { this.m_cE = value; } }

        #endregion 属性

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CFiveChart()
        {
        }
        #endregion 构造函数

        #region 方法

        /// <summary>
        /// The copy shares its ChartLottNumber and all five group series with this instance. To
        /// edit one group independently, replace that property with a new object instead of
        /// changing the shared one.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion 方法
    }
}
