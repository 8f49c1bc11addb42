using System;

using zenleNo.Classs;

namespace zenleNo.K3.Classs
{
    /// <summary>
    /// 分析图表统计数据类
    /// </summary>
    public class CThreeChart : ICloneable
    {
        /// <summary>
        /// 开奖号码
        /// </summary>
        public ChartLottNumber LottNumb { get; set; }
        /// <summary>
        /// 和值统计数据
        /// </summary>
        public ChartBindData NumbersA { get; set; }
        /// <summary>
        /// 大小统计数据
        /// </summary>
        public ChartBindData NumbersB { get; set; }
        /// <summary>
        /// 奇偶统计数据
        /// </summary>
        public ChartBindData NumbersC { get; set; }

        #region 副本
        /// <summary>
        /// 浅拷贝
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            //调用 MemberwiseClone 方法复制当前对象
            return this.MemberwiseClone(); ;
        }
        #endregion

        #region CThreeChart -  方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public CThreeChart()
        {
            // Every chart part is created here, so a new chart never holds nulls. Clone is
            // shallow: a copy shares these four objects with the original, so changing the data
            // inside one changes it in the other.
            this.LottNumb = new ChartLottNumber();
            this.NumbersA = new ChartBindData();
            this.NumbersB = new ChartBindData();
            this.NumbersC = new ChartBindData();
        }
        #endregion
    }
}
