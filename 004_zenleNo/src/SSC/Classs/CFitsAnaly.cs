/*
 * Groups one ChartLottNumber and seven ChartBindData values behind plain get/set properties, and
 * lets callers duplicate the group through ICloneable. Nothing here computes, checks or links a
 * value. Whatever code assigns the properties decides what they hold, and the setters take any
 * value the type allows. Clone copies the fields one for one, so the copy is only as deep as the
 * field types make it.
 */
using zenleNo.Classs;
using System;

namespace zenleNo.SSC.Classs
{
    /// <summary>
    /// 分析统计
    /// </summary>
    public class CFitsAnaly : ICloneable
    {
        /// <summary>
        /// Like every backing field in this class, it keeps its type's default value until the
        /// setter runs, since no constructor assigns anything.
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
        ChartBindData _LottNumbHash;
        /// <summary>
        /// 开奖号码头尾
        /// </summary>
        public ChartBindData LottNumbHash
        {
            get { return _LottNumbHash; }
            set { _LottNumbHash = value; }
        }
        ChartBindData _Spacing;
        /// <summary>
        /// 间距
        /// </summary>
        public ChartBindData Spacing
        {
            get { return _Spacing; }
            set { _Spacing = value; }
        }
        ChartBindData _SizeThan;
        /// <summary>
        /// 大小比
        /// </summary>
        public ChartBindData SizeThan
        {
            get { return _SizeThan; }
            set { _SizeThan = value; }
        }
        ChartBindData _SingleDoubleThan;
        /// <summary>
        /// 单双比
        /// </summary>
        public ChartBindData SingleDoubleThan
        {
            get { return _SingleDoubleThan; }
            set { _SingleDoubleThan = value; }
        }
        ChartBindData _PrimeNumberThan;
        /// <summary>
        /// 质合比
        /// </summary>
        public ChartBindData PrimeNumberThan
        {
            get { return _PrimeNumberThan; }
            set { _PrimeNumberThan = value; }
        }
        ChartBindData _SumTial;
        /// <summary>
        /// 和尾
        /// </summary>
        public ChartBindData SumTial
        {
            get { return _SumTial; }
            set { _SumTial = value; }
        }
        ChartBindData _ThreeForm;
        /// <summary>
        /// 012路
        /// </summary>
        public ChartBindData ThreeForm
        {
            get { return _ThreeForm; }
            set { _ThreeForm = value; }
        }
        /// <summary>
        /// 克隆复制
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies each field value as it is, so if ChartBindData is a class,
            // the copy and the source share those objects. The result is typed object and needs a
            // cast back.
            return this.MemberwiseClone();
        }
    }
}
