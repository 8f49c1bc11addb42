using System;
using zenleNo.Classs;

namespace zenleNo.XY28.Classs
{
    /// <summary>
    /// 所有相温和统计的数据结果
    /// </summary>
    public class CAllSeeAnaly : ICloneable
    {
        /// <summary>
        /// 号码
        /// </summary>
        public ChartLottNumber LottNumb { get; set; }
        /// <summary>
        /// 数字除余三
        /// </summary>
        public ChartBindData LottSum { get; set; }
        /// <summary>
        /// 号码大小
        /// </summary>
        public ChartBindData SizeThan { get; set; }
        /// <summary>
        /// 单双比统计
        /// </summary>
        public ChartBindData SingleDoubleThan { get; set; }
        /// <summary>
        /// 边中比
        /// </summary>
        public ChartBindData MiddleThan { get; set; }
        /// <summary>
        /// 和尾大小
        /// </summary>
        public ChartBindData SumTailSizeThan { get; set; }
        /// <summary>
        /// 和值统计
        /// </summary>
        public ChartBindData SumTial { get; set; }
        /// <summary>
        /// 复制此对象
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone is shallow: the clone shares the same ChartLottNumber and
            // ChartBindData instances, so changing chart data through either object shows in both;
            // only replacing a property is independent.
            var k = this.MemberwiseClone();
            return k;
        }
    }

    /// <summary>
    /// 三个表的七点蓝分析结果项
    /// </summary>
    public class CThreeChartAnaly : ICloneable
    {
        /// <summary>
        /// 号码
        /// </summary>
        public ChartLottNumber LottNumb { get; set; }
        /// <summary>
        /// 号码哈希统计
        /// </summary>
        public ChartBindData LottNumbHash { get; set; }
        /// <summary>
        /// 分析结果A
        /// </summary>
        public ChartBindData NumbersA { get; set; }
        /// <summary>
        /// 分析结果B
        /// </summary>
        public ChartBindData NumbersB { get; set; }
        /// <summary>
        /// 分析结果C
        /// </summary>
        public ChartBindData NumbersC { get; set; }
        /// <summary>
        /// 复制此对象
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Shallow copy as above: LottNumb, LottNumbHash and NumbersA to NumbersC stay shared
            // with the source, so callers needing independent chart data must copy those objects
            // themselves.
            var k = this.MemberwiseClone();
            return k;
        }
    }

}
