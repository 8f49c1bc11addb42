namespace zenleNo.Enums
{
    /// <summary>
    /// 数据库值
    /// </summary>
    public enum EDataSost
    {
        /// <summary>
        /// 数字值
        /// </summary>    
        Number,

        /// <summary>
        /// 冷热值
        /// </summary>
        ColdHeat
    }
}
