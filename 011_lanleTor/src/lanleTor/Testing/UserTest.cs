/*
 * Validates member e-mail and password strings against length and format rules, and builds a
 * four-digit verification code. GetTestCode builds the code as a horizontal row of rotated WPF
 * text blocks and returns the same digits through its out parameter, so the caller can check them
 * against what the user types.
 */
#region

using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

#endregion

namespace lanleTor.Testing
{
    internal class UserTest
    {
        /// <summary>
        /// 會員帳號E-mail測試
        /// </summary>
        /// <param name="value">會員帳號email</param>
        /// <returns>true為通過測試 | false為未通過測試</returns>
        internal static bool MailTest(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            // The pattern needs only one word character on each side of some '@'. The Split check
            // below also rejects values that have more than one '@'.
            var mailReg = new Regex(@"\w@\w");
            if (value.Length > 30 || !mailReg.Match(value).Success)
            {
                return false;
            }

            string[] str = value.Split('@');
            if (str.Length == 2)
            {
                if (str[0].Length < 5)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 會員密碼測試
        /// </summary>
        /// <param name="value">會員密碼字串</param>
        /// <returns>true為通過測試 | false為未通過測試</returns>
        internal static bool PasswordTest(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            // Both bounds are inclusive: lengths 6 through 16 pass, and the characters themselves
            // are not checked.
            if (value.Length < 6 || value.Length > 16)
            {
                return false;
            }

            return true;
        }

        internal static StackPanel GetTestCode(out string codeText)
        {
            // Starts as null, and string += treats null as empty, so four appends leave a
            // four-character code.
            codeText = null;

            var rd = new Random();
            var isp = new StackPanel();
            isp.Margin = new Thickness(10, 0, 0, 0);
            isp.Orientation = Orientation.Horizontal;

            for (var i = 0; i < 4; i++)
            {
                var tb = new TextBlock();
                tb.Foreground = new SolidColorBrush(Colors.Black);
                tb.FontFamily = new FontFamily("Velvenda Cooler");
                tb.FontSize = 16;
                tb.Width = 16;

                // Next(0, 9) excludes its upper bound, so each digit is 0 to 8.
                var n = rd.Next(0, 9).ToString();
                codeText += n;
                tb.Text = n;

                // Centering the origin makes each digit turn about its middle by an angle from -30
                // to 29 degrees.
                tb.RenderTransformOrigin = new Point(0.5, 0.5);
                var rt = new RotateTransform();
                rt.Angle = rd.Next(-30, 30);
                tb.RenderTransform = rt;
                isp.Children.Add(tb);
            }

            return isp;
        }
    }
}
