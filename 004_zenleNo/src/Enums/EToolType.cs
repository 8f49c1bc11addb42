namespace zenleNo.Enums
{
    /// <summary>
    /// 工具菜单的选项
    /// </summary>
    public enum EToolType
    {
        /// <summary>
        /// 无
        /// </summary>
        Null,

        /// <summary>
        /// 计算器
        /// </summary>
        LotteryCalc,

        /// <summary>
        /// 推号计算器
        /// </summary>
        LotteryPushCalc,

        /// <summary>
        /// 概率计算模型
        /// </summary>
        LotteryProbaCalc,

        /// <summary>
        /// 拆分计算器
        /// </summary>
        LotterySplit,
    }
}
