namespace zenleNo.Enums
{
    /// <summary>
    /// 搜索项
    /// </summary>
    public enum EPlanSearchOption
    {
        /// <summary>
        /// 等于
        /// </summary>
        Equal,

        /// <summary>
        /// 小于等于
        /// </summary>
        SmallAndEqual,

        /// <summary>
        /// 大于等于
        /// </summary>
        BigAndEqual,

        /// <summary>
        /// 全部
        /// </summary>
        ALL
    }
}
