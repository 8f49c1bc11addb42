namespace zenleNo.Enums
{
    /// <summary>
    /// 冷热分析的菜单事件类型选项
    /// </summary>
    public enum EMenuColdHeatEvent
    {
        /// <summary>
        /// 总数据量
        /// </summary>
        SumDataCount,

        /// <summary>
        /// 显示延期
        /// </summary>
        DelayDataCount,

        /// <summary>
        /// 资料排序
        /// </summary>
        DataSort,

        /// <summary>
        /// 图表形状
        /// </summary>
        ChartShape,

        /// <summary>
        /// 图表主题
        /// </summary>
        ChartTheme,

        /// <summary>
        /// 3D显示
        /// </summary>
        View3D,

        /// <summary>
        /// 显示数据位置 01234
        /// </summary>
        DisDataIndex
    }
}
