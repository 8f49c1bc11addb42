/*
 * Attribute carrying one string given to its constructor, read back and replaceable through the
 * matching read-write property.
 */
using System;

namespace zenleNo.Attributes
{
    public class TipMessageAttribute : Attribute
    {
        private string _TipMessage;
        public TipMessageAttribute(string remark)

        {
            _TipMessage = remark;

        }
        public string TipMessage
        {
            get { return _TipMessage; }
            set { _TipMessage = value; }
        }
    }
}
