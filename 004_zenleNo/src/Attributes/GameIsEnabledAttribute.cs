/*
 * Attribute holding one bool flag from its constructor. The property reads it back, and its setter
 * can replace the stored value.
 */
using System;

namespace zenleNo.Attributes
{
    public class GameIsEnabledAttribute : Attribute
    {

        private bool _GameIsEnabled;
        public GameIsEnabledAttribute(bool remark)

        {
            _GameIsEnabled = remark;

        }
        public bool GameIsEnabled
        {
            get { return _GameIsEnabled; }
            set { _GameIsEnabled = value; }
        }
    }
}
