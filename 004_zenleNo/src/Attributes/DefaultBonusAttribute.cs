/*
 * Attaches one double to the element it marks, which is read back via DefaultBonus after a
 * reflection lookup.
 */
using System;

namespace zenleNo.Attributes
{
    /// <summary>
    /// 默认的一号奖金属性
    /// </summary>
    public class DefaultBonusAttribute : Attribute
    {
        private double _DefaultBonus;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="remark">默认的一号奖金</param>
        public DefaultBonusAttribute(double remark)
        {
            // The value is stored unchecked, so zero or negative values are kept as given.
            _DefaultBonus = remark;
        }
        /// <summary>
        /// 设置或读取模式默认的一号奖金
        /// </summary>
        public double DefaultBonus
        {
            get { return _DefaultBonus; }
            set { _DefaultBonus = value; }
        }
    }
}
