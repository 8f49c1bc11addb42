/*
 * Attribute holding one string passed to its constructor. The property returns it, and its setter
 * overwrites that same field.
 */
using System;

namespace zenleNo.Attributes
{
    public class AnalyPositionAttribute : Attribute
    {

        private string _AnalyPosition;
        public AnalyPositionAttribute(string remark)

        {
            _AnalyPosition = remark;

        }
        public string AnalyPosition
        {
            get { return _AnalyPosition; }
            set { _AnalyPosition = value; }
        }
    }
}
