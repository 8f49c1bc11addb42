/*
 * Attribute storing one string from its constructor in a private field, which the read-write
 * property both reads and replaces.
 */
using System;

namespace zenleNo.Attributes
{
    public class GameGroupAttribute : Attribute
    {

        private string _GameGroup;
        public GameGroupAttribute(string remark)

        {
            _GameGroup = remark;

        }
        public string GameGroup
        {
            get { return _GameGroup; }
            set { _GameGroup = value; }
        }
    }
}
