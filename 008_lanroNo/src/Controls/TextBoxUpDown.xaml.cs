/*
 * Implements a numeric text box whose text is reduced to digits and clamped between MinValue and
 * MaxValue. The text is explicitly pushed to the bound source in two places: when the left mouse
 * button is released on a repeat button after the up or down handlers changed the number, and when
 * Enter is pressed after typing. lastText holds the text last pushed, or the text present when
 * focus arrived, and the Enter handler, Check and the LostFocus handler compare against it to skip
 * unchanged text. The isNumberUp flag carries state from the click handlers to the mouse-up
 * handler, which clears it for the next press.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace lanroNo.Controls
{
    /// <summary>
    /// TextBoxUpDown.xaml 的交互逻辑
    /// </summary>
    public partial class TextBoxUpDown : TextBox
    {
        // 存储上一次文本框的正确值
        string lastText;
        // 按键区改变了数值为true, 已到达界限为false, 无操作为null
        bool? isNumberUp = null;

        // 数值最大值
        public int MaxValue
        {
            get { return (int)this.GetValue(MaxValueProperty); }
            set { this.SetValue(MaxValueProperty, value); }
        }

        // 数值最小值
        public int MinValue
        {
            get { return (int)this.GetValue(MinValueProperty); }
            set { this.SetValue(MinValueProperty, value); }
        }

        // 数值最大值依赖属性
        public static DependencyProperty MaxValueProperty = DependencyProperty.Register(
            "MaxValue",
            typeof(int),
            typeof(TextBoxUpDown),
            new FrameworkPropertyMetadata(int.MaxValue)
            );


        // 数值最小值依赖属性
        public static DependencyProperty MinValueProperty = DependencyProperty.Register(
            "MinValue",
            typeof(int),
            typeof(TextBoxUpDown),
            new FrameworkPropertyMetadata(0)
            );

        public TextBoxUpDown()
        {
            this.InitializeComponent();
            this.lastText = string.Empty;

            // Typing is filtered before it reaches the text, and focus changes record and re-check
            // the value; Enter also commits the text from within the key handler.
            this.PreviewKeyDown += textBoxUpDown_PreviewKeyDown;
            this.GotFocus += textBoxUpDown_GotFocus;
            this.LostFocus += textBoxUpDown_LostFocus;
        }

        /// <summary>
        /// 数量增加操作
        /// 数值加一, 如果已到最大值则不变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void up_Click(object sender, RoutedEventArgs e)
        {
            // Zero is only an initial value, because Int32TryParse always assigns it, to MinValue
            // on failure, so the else branch writes MinValue. At the limit, isNumberUp becomes
            // false only if it is still null, so a held repeat press that already changed the
            // number keeps true and is still committed on mouse up.
            int value = 0;
            // 转成数字才能给val赋值
            if (this.Int32TryParse(this.Text, out value))
            {
                // 如果当前数值小于最大值, 则加1
                if (value < this.MaxValue)
                {
                    // Writes the cleaned, incremented number, e.g. text "a9" parses as 9 and
                    // becomes "10"; because value is below MaxValue here, the addition cannot
                    // overflow.
                    this.Text = (value + 1).ToString();
                    // 数值已改变
                    this.isNumberUp = true;
                }
                else
                {
                    // 已到最大值, 数值未改变
                    if (this.isNumberUp == null)
                    {
                        // 到达界限
                        this.isNumberUp = false;
                    }
                }
            }
            else
            {
                // 转换出问题则取最小值
                this.Text = value.ToString();
            }
        }

        /// <summary>
        /// 数量减小操作
        /// 数值减一, 如果已到最小值则不变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void down_Click(object sender, RoutedEventArgs e)
        {
            // Mirrors up_Click with MinValue as the limit; a failed parse also writes MinValue.
            int value = 0;
            // 转成数字才能给val赋值
            if (this.Int32TryParse(this.Text, out value))
            {
                // 如果当前数值大于最小值, 则减1
                if (value > this.MinValue)
                {
                    // Because value is above MinValue here, the result never drops below MinValue.
                    this.Text = (value - 1).ToString();
                    // 数值已改变
                    this.isNumberUp = true;
                }
                else
                {
                    // 已到最小值, 数值未改变
                    if (this.isNumberUp == null)
                    {
                        // 到达界限
                        this.isNumberUp = false;
                    }
                }
            }
            else
            {
                // 转换出问题则取最小值
                this.Text = value.ToString();
            }
        }

        /// <summary>
        /// 处理按键区的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RepeatButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // 如果按键区改变了数值
            if (this.isNumberUp == true)
            {
                // 更改源
                var expression = this.GetBindingExpression(TextBox.TextProperty);
                // Without a binding on Text there is nothing to push, so lastText is also left as
                // it was.
                if (expression != null)
                {
                    this.lastText = this.Text; // 设置文本框的正确值
                    expression.UpdateSource();
                }
            }

            // Cleared on every release so the next press starts with no recorded change; a press
            // that only hit the limit leaves false, which is treated the same as null.
            this.isNumberUp = null;
        }

        /// <summary>
        /// 当为文本框聚焦时, 按键处理
        /// 1. 按下enter则检查数值并更新源
        /// 2. 只允许数字键, 方向键, 删除键和退格键, 其余按键被屏蔽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxUpDown_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The numeric Key value is used for the range tests below, which rely on D0 to D9,
            // NumPad0 to NumPad9 and Left, Up, Right, Down each being consecutive in the enum.
            int value = (int)e.Key;

            // 按下enter, 检查数值并更新源
            if (e.Key == Key.Return)
            {
                var expression = this.GetBindingExpression(TextBox.TextProperty);
                // Enter with no binding, or with text equal to lastText, changes nothing but is
                // still marked handled.
                if (expression != null && !this.Text.Equals(this.lastText))
                {
                    // Check runs before lastText is set because it compares the text with the old
                    // lastText; clamping first means the source receives the clamped value.
                    this.Check(); // 检查文本值
                    this.lastText = this.Text; // 设置文本框的正确值
                    expression.UpdateSource();
                }

                // 设置handled属性, 阻止上传至父控件再次响应return键
                e.Handled = true;
            }
            else if (e.Key == Key.Delete)
            {
                // 允许该按键
            }
            else if (e.Key == Key.Back)
            {
                // 允许该按键
            }
            else if (value >= (int)Key.D0 && value <= (int)Key.D9)
            {
                // 键盘数字, 允许该按键
            }
            else if (value >= (int)Key.NumPad0 && value <= (int)Key.NumPad9)
            {
                // 数字区数字, 允许该按键
            }
            else if (value >= (int)Key.Left && value <= (int)Key.Down)
            {
                // 方向键区域, 允许该按键
            }
            else
            {
                // 屏蔽其他按键
                e.Handled = true;
            }
        }

        /// <summary>
        /// 当聚焦至文本框时, 记录文本框当前的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void textBoxUpDown_GotFocus(object sender, RoutedEventArgs e)
        {
            // Gives Check and the Enter handler a baseline, so leaving the box without editing
            // skips re-checking.
            this.lastText = this.Text;
        }

        /// <summary>
        /// 检查文本合法性(是否是数值), 并限制在最小值和最大值之间
        /// </summary>
        private void Check()
        {
            // 文本未改变则无需检查
            if (!this.Text.Equals(this.lastText))
            {
                // 检查文本值
                int _val = int.MaxValue;
                // Example with MinValue 0 and MaxValue 100: "250" becomes "100", "0x12" becomes
                // "12", and "abc" fails to parse and becomes "0".
                if (this.Int32TryParse(this.Text, out _val))
                {
                    // 为最小值或最大值界限操作
                    if (_val < this.MinValue)
                    {
                        this.Text = this.MinValue.ToString(); // 强制设置文本框值
                    }
                    else if (_val > this.MaxValue)
                    {
                        this.Text = this.MaxValue.ToString(); // 强制设置文本框值
                    }
                    else
                    {
                        this.Text = _val.ToString(); // 去除非数字字符后的值
                    }
                }
                else
                {
                    // _val here is MinValue, set by Int32TryParse on failure, not its int.MaxValue
                    // initial value.
                    this.Text = _val.ToString(); // 转换失败时为最小值
                }
            }
        }

        /// <summary>
        /// 文本框失去焦点时的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxUpDown_LostFocus(object sender, RoutedEventArgs e)
        {
            // 如果文本框值不是正确的值, 并且是文本框自身失去焦点
            if (!this.Text.Equals(this.lastText))
            {
                // LostFocus bubbles, so this test ignores focus leaving an element inside the
                // control. Check only corrects the text; it neither sets lastText nor calls
                // UpdateSource.
                if (e.OriginalSource == this)
                {
                    // 再次检查
                    this.Check();
                }
            }
        }

        // 处理是否包含数字, 失败时val为最小值
        private Boolean Int32TryParse(string text, out int val)
        {
            bool result = false;
            // Set first so that every false return, including when int.Parse throws, leaves val at
            // MinValue.
            val = this.MinValue;
            try
            {
                // 是否是数字文本
                if (!string.IsNullOrEmpty(text))
                {
                    // 去除非数字字符
                    text = Regex.Replace(text,@"[^\d]+","");
                    if (!string.IsNullOrEmpty(text))
                    {
                        // After stripping, only digits remain, so a minus sign is lost ("-5" gives
                        // 5) and separated digits join ("1 2" gives 12); a digit run too large for
                        // int throws OverflowException, which is caught below.
                        val = int.Parse(text);
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ){
                result = false;
            }
            return result;
        }
    }
}
