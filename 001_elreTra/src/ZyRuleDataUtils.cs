/*
 * Removes a leading digit and as many trailing characters as that digit says, returning the input
 * unchanged when this fails.
 */
using System;

namespace elreTra
{
    class ZyRuleDataUtils
    {
        public static string subWord(string str)
        {
            int frist = 0;
            try
            {
                frist = int.Parse(str.Substring(0, 1));
                // For example, "3abcdef" gives length 7-3-1=3, so "abc".
                return str.Substring(1, str.Length - frist - 1);
            }
            catch (Exception)
            {

            }
            return str;
        }
    }
}
