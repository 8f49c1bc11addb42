namespace zenleNo.Enums
{
    /// <summary>
    /// 菜单事件类型选项
    /// </summary>
    public enum EMenuIndexTrendEvent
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
