namespace zenleNo.Enums
{
    /// <summary>
    /// 选中资料集合的做处理的选项类型
    /// </summary>
    public enum ENarrowResourHandleType
    {
        /// <summary>
        /// 无
        /// </summary>
        Null,

        /// <summary>
        /// 交集
        /// </summary>
        Intersect,

        /// <summary>
        /// 并集
        /// </summary>
        Union,

        /// <summary>
        /// 对集
        /// </summary>
        Mutex,

        /// <summary>
        /// B差集
        /// </summary>
        ExceptB,

        /// <summary>
        /// A差集
        /// </summary>
        ExceptA
    }
}
