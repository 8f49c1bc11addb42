/*
 * A numeric text box that blocks key presses other than digits, arrow keys, Backspace and Delete.
 * The numpad decimal key is also allowed when IsDouble is true. On losing focus, the text is
 * parsed, clamped to MinValue..MaxValue and written back. Parsing keeps only digits, minus and
 * period, and falls back to MinValue when nothing parseable remains. When IsDouble is false, the
 * clamped value is shown as an integer.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using lanleTor;

namespace lanroNo.Controls {
    /// <summary>
    /// TextBoxNumber.xaml の相互作用ロジック
    /// </summary>
    public partial class TextBoxNumber : TextBox {
        public static DependencyProperty MaxValueProperty;
        public static DependencyProperty MinValueProperty;

        public TextBoxNumber() {
            InitializeComponent();
            this.PreviewKeyDown += new KeyEventHandler(this.TextBoxNumber_PreviewKeyDown);
            this.LostFocus += new RoutedEventHandler(this.control_LostFocus);
        }

        /// <summary>
        /// Defaults are double.MaxValue for MaxValue and 0 for MinValue, so negative input is
        /// raised to 0 unless MinValue is changed.
        /// </summary>
        static TextBoxNumber() {
            // Dependency Proeprty 作成
            TextBoxNumber.MaxValueProperty =
                 DependencyProperty.Register("MaxValue", typeof(double), typeof(TextBoxNumber), new FrameworkPropertyMetadata((System.Double.MaxValue)));
            TextBoxNumber.MinValueProperty =
                 DependencyProperty.Register("MinValue", typeof(double), typeof(TextBoxNumber), new FrameworkPropertyMetadata((double)0));
        }
        // 大きい値
        public double MaxValue {
            get { return (double)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        // 小さい値
        public double MinValue {
            get { return (double)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }
        // 整数型のみか否か、整数型のみの場合、"."は入力できない
        private bool isDouble = false;
        public bool IsDouble {
            get { return isDouble; }
            set { isDouble = value; }
        }
        /// <summary>
        /// テキストボックスのキー入力のイベント
        /// </summary>
        private void TextBoxNumber_PreviewKeyDown(object sender, KeyEventArgs e) {

            // 数字以外(カーソルキー, 数字キー, Numpadキー)
            if (!((e.Key >= Key.Left && e.Key <= Key.Down)
                || (e.Key >= Key.D0 && e.Key <= Key.D9)
                || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))) {

                // BackspaceKey or Delete
                if ((e.Key != Key.Back && e.Key != Key.Delete)) {

                    // 小数点処理(小数入力を許可する場合のみ入力可)
                    if (e.Key == Key.Decimal && this.isDouble == true) {
                        // Returning without setting Handled lets the numpad decimal key through;
                        // the main-keyboard period key is still blocked.
                        return;
                    }

                    e.Handled = true;
                }

            }
        }
        /// <summary>
        /// コントロールLostFocusイベント
        /// </summary>
        private void control_LostFocus(object sender, RoutedEventArgs e) {
            double value;

            value = this.StringToDouble(this.Text);

            // With MinValue 0 and MaxValue 100, "150" becomes 100 and "-5" becomes 0.
            if (value < this.MinValue) {
                value = this.MinValue;
            } else if (value > this.MaxValue) {
                value = this.MaxValue;
            }

            // テキストボックス入力値を更新する
            this.Text = (isDouble == true) ? value.ToString() : ((int)Math.Max(int.MinValue, Math.Min(int.MaxValue, value))).ToString();
        }
        /// <summary>
        /// double型へ変換する
        /// </summary>
        private double StringToDouble(string value) {
            double d;

            try {
                string temp;
                // Filtering turns "12a3" into "123" before parsing.
                temp = this.ConvertStringToNum(value, "-0123456789.");
                if (string.IsNullOrEmpty(temp)) {
                    // Text with no digits, minus or period falls back to MinValue rather than
                    // zero.
                    return this.MinValue;
                }
                else if (double.TryParse(temp, out d)) {
                    return d;
                }
            } catch (Exception) {
                // do nothing
            }

            // Reached when TryParse rejects the filtered text, such as "1-2".
            return this.MinValue;
        }

        /// <summary>
        /// 数字以外の文字を削除する
        /// </summary>
        private String ConvertStringToNum(string value, String pattern) {
            if (String.IsNullOrEmpty(value)) {
                return null;
            }
            String retainValue = pattern;

            // Returns null for null or empty input, which the caller treats like text with nothing
            // left after filtering.
            return new string(value.Where(c => retainValue.Contains(c)).ToArray<char>());
        }
    }
}
