/*
 * Raises DeleteItem when a button inside a combo box item is clicked, passing the enclosing
 * ComboBoxItem as sender; the item itself stays in the list for handlers to deal with.
 */
using System.Windows;
using System.Windows.Controls;
using lanleTor;

namespace lanroNo.Controls {
    /// <summary>
    /// ComboBoxDel.xaml の相互作用ロジック
    /// </summary>
    public partial class ComboBoxDel : ComboBox {
        public event RoutedEventHandler DeleteItem;
        public ComboBoxDel() {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            ICpApi cpApi = new CpApi();

            ComboBoxItem cbi = cpApi.FindVisualParent<ComboBoxItem>((Button)sender);

            // 物理的な削除を行う事が目的ではないので、イベント処理だけ実施する
            if (DeleteItem != null) {
                // Subscribers receive the item, not the clicked button, as sender.
                DeleteItem(cbi, new RoutedEventArgs());
            }
        }
    }
}
