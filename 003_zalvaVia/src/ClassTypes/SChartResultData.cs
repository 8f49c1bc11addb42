/*
 * One plotted point of an analysis chart: a text label for the X axis, an integer Y value, and a
 * separate text label for that value.
 */
namespace zalvaVia.ClassTypes
{
    /// <summary>
    /// 分析结果数据表结构
    /// </summary>
    public struct SChartResultData
    {
        #region 字段...
        private string _XLabel;        
        /// <summary>
        /// The value is an int, and YLabel is independent text, so the label shown need not match
        /// the number stored here.
        /// </summary>
        private int _YValue;
        private string _YLabel;
        #endregion

        #region 属性
        /// <summary>
        /// X轴值标签
        /// </summary>
        public string XLabel
        {
            get { return this._XLabel; }
            set { this._XLabel = value; }
        }
        /// <summary>
        /// Y轴值
        /// </summary>
        public int YValue
        {
            get { return this._YValue; }
            set { this._YValue = value; }
        }
        /// <summary>
        /// Y轴值标签
        /// </summary>
        public string YLabel
        {
            get { return this._YLabel; }
            set { this._YLabel = value; }
        }
        #endregion
    }
}
