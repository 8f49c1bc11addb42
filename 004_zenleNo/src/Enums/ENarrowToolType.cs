namespace zenleNo.Enums
{
    /// <summary>
    /// 快捷菜单选项
    /// </summary>
    public enum ENarrowToolType
    {
        /// <summary>
        /// 无
        /// </summary>
        Null,

        /// <summary>
        /// 时时彩-快捷2D复选模型
        /// </summary>
        Narrow2D_SSC,

        /// <summary>
        /// 时时彩-快捷3D复选模型
        /// </summary>
        Narrow3D_SSC,

        /// <summary>
        /// 时时彩-快捷4D复选模型
        /// </summary>
        Narrow4D_SSC,

        /// <summary>
        /// 时时彩-快捷5D复选模型
        /// </summary>
        Narrow5D_SSC,

        /// <summary>
        /// 时时乐-快捷2D复选模型
        /// </summary>
        Narrow2D_SSL,

        /// <summary>
        /// 时时乐-快捷3D复选模型
        /// </summary>
        Narrow3D_SSL,

        /// <summary>
        /// PK10-快捷2D复选模型
        /// </summary>
        Narrow2D_PK10,

        /// <summary>
        /// PK10-快捷3D复选模型
        /// </summary>
        Narrow3D_PK10,

        /// <summary>
        /// PK10-快捷4D复选模型
        /// </summary>
        Narrow4D_PK10,

        /// <summary>
        /// PK10-快捷5D复选模型
        /// </summary>
        Narrow5D_PK10,

        /// <summary>
        /// 11X5-快捷2D复选模型
        /// </summary>
        Narrow2D_11X5,

        /// <summary>
        /// 11X5-快捷3D复选模型
        /// </summary>
        Narrow3D_11X5,

        /// <summary>
        /// 11X5-快捷4D复选模型
        /// </summary>
        Narrow4D_11X5,

        /// <summary>
        /// 11X5-快捷5D复选模型
        /// </summary>
        Narrow5D_11X5,

        /// <summary>
        /// 快乐十分-快捷2D复杂模型
        /// </summary>
        Narrow2D_KL10,

        /// <summary>
        /// 快乐十分-快捷3D复杂模型
        /// </summary>
        Narrow3D_KL10,

        /// <summary>
        /// 快三-快捷3D复杂模型
        /// </summary>
        Narrow3D_K3
    }
}
