/*
 * Attaches one string to the element it marks; the string is passed to the constructor and exposed
 * as GameImgName.
 */
using System;

namespace zenleNo.Attributes
{
    /// <summary>
    /// 游戏图像名称属性
    /// </summary>
    public class GameImgNameAttribute : Attribute
    {
        private string _GameImgName;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="remark">游戏图像名称</param>
        public GameImgNameAttribute(string remark)
        {
            // A null argument is stored as is, so readers of GameImgName must handle null.
            _GameImgName = remark;
        }
        /// <summary>
        /// 设置或读取游戏图像路径
        /// </summary>
        public string GameImgName
        {
            get { return _GameImgName; }
            set { _GameImgName = value; }
        }
    }
}
