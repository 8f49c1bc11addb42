/*
 * Holds one file's application type, name, version and version note as plain strings, with no
 * parsing or checks.
 */
namespace zalvaVia.ClassTypes
{
    /// <summary>
    /// 文件信息数据结构
    /// </summary>
    public class FileInfoItem
    {
        #region 属性...
        /// <summary>
        /// 应用
        /// </summary>
        public string AppType { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public string FileVersion { get; set; }
        /// <summary>
        /// 版本备注
        /// </summary>
        public string FileTag { get; set; }
        #endregion

        #region 构造函数...
        /// <summary>
        /// Every string starts as empty rather than null, so a fresh item can be read or
        /// concatenated without null checks; the setters still accept null later.
        /// </summary>
        public FileInfoItem()
        {
            this.AppType = string.Empty;
            this.FileName = string.Empty;
            this.FileVersion = string.Empty;
            this.FileTag = string.Empty;
        }
        #endregion
    }
}
