/*
 * Describes one number-analysis chart choice: the chart as an enum value, plus a nested struct
 * saying whether its sub-group is switched on and which group it is.
 */
using zenleNo.SSC.Enums;

namespace zalvaVia.ClassTypes
{
    /// <summary>
    /// 号码分析图表
    /// </summary>
    public struct SChoiceAnalyChart
    {
        #region 字段...
        private EChoiceAnalyChart _eType;
        /// <summary>
        /// GroupItem returns a copy of this nested struct, so writing chart.GroupItem.IsOpenGroup
        /// directly does not compile; build or copy an SChoiceAnalyChartGroup, change it, then
        /// assign it back.
        /// </summary>
        private SChoiceAnalyChartGroup _Group;
        #endregion

        #region 属性...
        /// <summary>
        /// 名称
        /// </summary>
        public EChoiceAnalyChart Name
        {
            get { return this._eType; }
            set { this._eType = value; }
        }
        /// <summary>
        /// 子分组结构
        /// </summary>
        public SChoiceAnalyChartGroup GroupItem
        {
            get { return this._Group; }
            set { this._Group = value; }
        }
        #endregion
    }

    /// <summary>
    /// 号码分析图表子分组结构
    /// </summary>
    public struct SChoiceAnalyChartGroup
    {
        #region 字段...
        /// <summary>
        /// False in a default instance, so a chart has its group switched off unless a caller sets
        /// it; GroupName then holds the enum's zero value.
        /// </summary>
        private bool _IsOpenGroup;
        private EChoiceAnalyChart_Group _EGroup;
        #endregion

        #region 属性...
        /// <summary>
        /// 是否开启
        /// </summary>
        public bool IsOpenGroup
        {
            get { return this._IsOpenGroup; }
            set { this._IsOpenGroup = value; }
        }
        /// <summary>
        /// 组名
        /// </summary>
        public EChoiceAnalyChart_Group GroupName
        {
            get { return this._EGroup; }
            set { this._EGroup = value; }
        }
        #endregion
    }

}
