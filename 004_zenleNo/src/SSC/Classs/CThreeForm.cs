/*
 * Bundles one ChartLottNumber with ten ChartBindData values, Form123 through Form245, as plain
 * get/set properties, and supports shallow duplication through ICloneable. The ten digit suffixes
 * are exactly the ten ascending three-digit picks from 1 to 5, each appearing once, though the
 * properties are declared out of numeric order. No logic links the properties, so they can be
 * assigned in any order, and unset ones keep their default.
 */
using System;
using zenleNo.Classs;

namespace zenleNo.SSC.Classs
{
    /// <summary>
    /// 三行走势
    /// </summary>
    public class CThreeForm : ICloneable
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
        /// <summary>
        /// Each Form field is independent storage and nothing derives it from LottNumb, so callers
        /// must fill every one they intend to read.
        /// </summary>
        ChartBindData _Form123;
        /// <summary>
        /// 123分析
        /// </summary>
        public ChartBindData Form123
        {
            get { return _Form123; }
            set { _Form123 = value; }
        }
        ChartBindData _Form234;
        /// <summary>
        /// 234分析
        /// </summary>
        public ChartBindData Form234
        {
            get { return _Form234; }
            set { _Form234 = value; }
        }
        ChartBindData _Form345;
        /// <summary>
        /// 345分析
        /// </summary>
        public ChartBindData Form345
        {
            get { return _Form345; }
            set { _Form345 = value; }
        }
        ChartBindData _Form124;
        /// <summary>
        /// 124分析
        /// </summary>
        public ChartBindData Form124
        {
            get { return _Form124; }
            set { _Form124 = value; }
        }
        ChartBindData _Form125;
        /// <summary>
        /// 125分析
        /// </summary>
        public ChartBindData Form125
        {
            get { return _Form125; }
            set { _Form125 = value; }
        }
        ChartBindData _Form134;
        /// <summary>
        /// 134分析
        /// </summary>
        public ChartBindData Form134
        {
            get { return _Form134; }
            set { _Form134 = value; }
        }
        ChartBindData _Form135;
        /// <summary>
        /// 135分析
        /// </summary>
        public ChartBindData Form135
        {
            get { return _Form135; }
            set { _Form135 = value; }
        }
        ChartBindData _Form145;
        /// <summary>
        /// 145分析
        /// </summary>
        public ChartBindData Form145
        {
            get { return _Form145; }
            set { _Form145 = value; }
        }
        ChartBindData _Form235;
        /// <summary>
        /// 235分析
        /// </summary>
        public ChartBindData Form235
        {
            get { return _Form235; }
            set { _Form235 = value; }
        }
        /// <summary>
        /// Form245 completes the ten picks, so any further three-digit suffix from 1 to 5 would
        /// repeat one already declared.
        /// </summary>
        ChartBindData _Form245;
        /// <summary>
        /// 245分析
        /// </summary>
        public ChartBindData Form245
        {
            get { return _Form245; }
            set { _Form245 = value; }
        }
        /// <summary>
        /// 克隆复制
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies all eleven field values at once, so adding a field needs no
            // change here. The copy still shares any referenced objects with the source.
            return this.MemberwiseClone();
        }
    }
}
