/*
 * Attaches one flag to the element it marks; the flag is set through the constructor and read back
 * via IsGroupNumberType.
 */
using System;

namespace zenleNo.Attributes
{
    /// <summary>
    /// 是否用号码来做分组的类型属性
    /// </summary>
    public class IsGroupNumberTypeAttribute : Attribute
    {
        /// <summary>
        /// With no AttributeUsage, the attribute may mark any target, once per target, and is
        /// inherited.
        /// </summary>
        private bool _IsGroupNumberType;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="remark">是否用号码来做分组的类型</param>
        public IsGroupNumberTypeAttribute(bool remark)
        {
            _IsGroupNumberType = remark;
        }
        /// <summary>
        /// 设置或读取是否用号码来做分组的类型
        /// </summary>
        public bool IsGroupNumberType
        {
            get { return _IsGroupNumberType; }
            set { _IsGroupNumberType = value; }
        }
    }
}
