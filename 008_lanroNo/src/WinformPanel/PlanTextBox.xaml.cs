/*
 * Wraps an inner text box so callers can append, clear and read its text through three methods
 * without touching the box itself.
 */
using System.Windows;
using System.Windows.Controls;

namespace lanroNo.WinformPanel
{
    /// <summary>
    /// PlanTextBox.xaml 的交互逻辑
    /// </summary>
    public partial class PlanTextBox : UserControl
    {
        public PlanTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 添加文字
        /// </summary>
        public void AppendText(string text)
        {
            // Adds after the existing text rather than replacing it; call ClearText first to start
            // fresh.
            this.InnerTextBox.AppendText(text);
        }

        /// <summary>
        /// 清除所有文本框内容
        /// </summary>
        public void ClearText()
        {
            this.InnerTextBox.Clear();
        }

        /// <summary>
        /// 获取文本框内容
        /// </summary>
        public string GetText()
        {
            return this.InnerTextBox.Text;
        }
    }
}
