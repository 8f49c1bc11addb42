/*
 * Holds one drawn number together with several chart data objects, one per analysis column. The
 * constructor sets nothing, so every property starts null until a caller assigns it.
 */
using System;
using zenleNo.Classs;

namespace zenleNo.C11X5.Classs
{
    //11选5号码分布类
    public class CPositionAnaly : ICloneable
    {
        /*! 属性
        *---------------------------------------*/
        public ChartLottNumber LottNumb { get; set; }

        public ChartBindData PositonNumber { get; set; }

        public ChartBindData SizeThan { get; set; }

        public ChartBindData SingleDoubleThan { get; set; }

        public ChartBindData PrimeNumberThan { get; set; }

        public ChartBindData OneTwoThreeRoad { get; set; }

        public ChartBindData DivisFourMore { get; set; }

        public ChartBindData DivisFiveMore { get; set; }

        public ChartBindData NumberRange { get; set; }

        /*! ICloneable接口
         * ---------------------------*/
        /// <summary>
        /// 浅拷贝
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies references only, so a clone shares the same chart data
            // objects with its source, and a change made through either copy shows in both.
            return this.MemberwiseClone();
        }

        /*! 构造函数
         *-----------------------------------*/
        public CPositionAnaly()
        { }
    }
}
