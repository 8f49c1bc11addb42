/*
 * Attribute wrapping one string: the constructor stores it, and the property gets or overwrites
 * that same backing field.
 */
using System;

namespace zenleNo.Attributes
{
    public class GameTimeAttribute : Attribute
    {

        private string _GameTime;
        public GameTimeAttribute(string remark)

        {
            _GameTime = remark;

        }
        public string GameTime
        {
            get { return _GameTime; }
            set { _GameTime = value; }
        }
    }
}
