/*
 * Attribute that carries one string: the constructor sets it, and the property reads or replaces
 * it. Without AttributeUsage, it may mark any target.
 */
using System;

namespace zenleNo.Attributes
{
    public class AnalyDefaultSetUpAttribute : Attribute
    {

        private string _AnalyDefaultSetUp;
        public AnalyDefaultSetUpAttribute(string remark)

        {
            _AnalyDefaultSetUp = remark;

        }
        public string AnalyDefaultSetUp
        {
            get { return _AnalyDefaultSetUp; }
            set { _AnalyDefaultSetUp = value; }
        }
    }
}
