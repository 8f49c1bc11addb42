/*
 * Checks a mail address string and a 6-to-16 character string, and builds a horizontal WPF panel
 * of four randomly rotated digit TextBlocks. The digits shown in the panel are returned through an
 * out parameter as the expected answer. Both validators cast their object argument to string, so a
 * non-string argument throws InvalidCastException, while null simply fails validation. The
 * IsEmpty, GetLength and ConcatStrings helpers do that casting for the other methods.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Text.RegularExpressions;

namespace AppCaptcha
{
    /// <summary>
    /// 数値の0-9化と文字列の解析、スタックパネルの作成を行うクラス
    /// </summary>
    internal class CaptchaHelper
    {
        /// <summary>
        /// 文字列がメールアドレスであるかを判定します。
        /// </summary>
        /// <param name="objAddress">メールアドレスの文字列</param>
        /// <returns>引数のメールアドレスが正しければtrue</returns>
        internal static bool IsValidMailAddress(object objAddress)
        {
            Regex regexChk;  //正規表現クラス
            string[] strArr; //メールアドレスを分割した配列

            // 入力チェック
            if (string.IsNullOrEmpty((string)objAddress) == true)
            {
                // 入力文字列が空
                return false;
            }

            // The pattern comes from the localized string resource table, and the whole string
            // must match it before the '@' split below is reached.
            regexChk = new Regex(Localization.StringResources.ul14lCWEQV(488));

            // Lengths up to 30 pass; for example, a 31-character address is rejected here even if
            // it would match the pattern.
            if (((string)objAddress).Length > 30)
            {
                // メールアドレスの文字数が30文字より上の場合
                // メールアドレスの最大文字数を30文字と仮定する
                // 30文字を超える場合メールアドレスは無効
                return false;
            }

            // メールアドレス全体のチェック
            if (regexChk.Match((string)objAddress).Success)
            {
            }
            else
            {
                // 正規表現に一致しない場合
                return false;
            }

            // 「@」で分割
            strArr = ((string)objAddress).Split('@');

            // 「@」で分割した配列数が2以外
            if (strArr.Length != 2)
            {
                // 「@」が2つ以上ある、もしくは1つもない場合
                return false;
            }

            // strArr[0](「@」で分割された左側の文字列)のチェック
            // strArr[0]の文字数が5未満
            if (((string)strArr[0]).Length < 5)
            {
                // 左側のアドレスが文字数が少ない場合
                return false;
            }

            // 入力条件を満たしているので処理をすすめる
            return true;
        }

        /// <summary>
        /// 文字列がパスワードであるかを判定します。
        /// </summary>
        /// <param name="objPassword">パスワードの文字列</param>
        /// <returns>引数のパスワードが正しければtrue</returns>
        internal static bool IsValidUsername(object objPassword)
        {
            // パスワードの条件
            // 1.文字数は6以上16以下
            // 2.入力必須

            // 入力チェック
            if (IsEmpty(objPassword) == true)
            {
                // 入力文字列が空
                // パスワードを入力してください。
                return false;
            }

            // GetLength dereferences the string, so this relies on the empty check above having
            // already excluded null.
            if (GetLength(objPassword) < 6)
            {
                // パスワードの文字数が6文字を下回っている
                return false;
            }

            if (GetLength(objPassword) > 16)
            {
                // パスワードが16文字を超えている
                return false;
            }

            // 入力条件を満たしているので処理をすすめる
            return true;
        }

        /// <summary>
        /// Vista風のスタックパネルを生成し、その中にTextBlockを取り込みます
        /// </summary>
        /// <param name="result">取得する数値を表現した文字列</param>
        /// <returns>生成したスタックパネルを返します</returns>
        internal static StackPanel CreateCaptchaPanel(out string result)
        {
            // Starting from null works because string.Concat treats null as empty, so digits 7, 3,
            // 5, 2 build "7", "73", "735", then "7352".
            result = null;

            StackPanel stackPanel = new StackPanel();
            Random random = new Random();
            int number;

            for (int i = 0; i < 4; i++)
            {
                TextBlock textBlock = new TextBlock();
                textBlock.FontFamily = new FontFamily(Localization.StringResources.ul14lCWEQV(566));
                // Each digit is drawn independently, so repeats such as "1141" can occur.
                number = random.Next(0, 9);

                string text = number.ToString();

                textBlock.FontSize = 16;

                // A centre origin makes the rotation pivot around the middle of each glyph, so the
                // digit stays within its own 16-unit slot.
                textBlock.RenderTransformOrigin = new Point(0.5, 0.5);
                RotateTransform rotateTransform = new RotateTransform();
                // The angle is in degrees, and each digit gets its own tilt either side of
                // upright.
                rotateTransform.Angle = random.Next(-30, 30);
                textBlock.RenderTransform = rotateTransform;

                // A fixed width keeps the four digits evenly spaced whatever their rotation.
                textBlock.Width = 16;

                textBlock.Text = text;

                // Digits are appended in the same order the TextBlocks are added, so result reads
                // left to right as displayed.
                result = (string)ConcatStrings(result, text);

                stackPanel.Children.Add(textBlock);

                // Textのスタイル
                textBlock.Foreground = new SolidColorBrush(Colors.Black);

                // panelのスタイル
                stackPanel.Orientation = Orientation.Horizontal;

                // A left margin of 10 offsets the whole row of digits from its container.
                stackPanel.Margin = new Thickness(10, 0, 0, 0);
            }

            return stackPanel;
        }

        internal static bool IsEmpty(object value)
        {
            // Both null and "" count as empty, while a non-string argument throws on the cast.
            return string.IsNullOrEmpty((string)value);
        }

        internal static int GetLength(object value)
        {
            return ((string)value).Length;
        }

        internal static object ConcatStrings(object first, object second)
        {
            // A null operand is treated as empty, so two nulls give "".
            return string.Concat((string)first, (string)second);
        }
    }
}
