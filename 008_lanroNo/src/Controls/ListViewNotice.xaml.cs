/*
 * A ListView with a template header text and a notice panel that is shown only while the list has
 * no items. The panel is looked up and its visibility set when the template is applied.
 * OnItemsChanged then keeps that visibility in step as items are added or removed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Collections.Specialized;

namespace lanroNo.Controls
{
    /// <summary>
    /// ListViewNotice.xaml 的交互逻辑
    /// </summary>
    public partial class ListViewNotice : ListView
    {
        private string MyHeaderName = string.Empty;
        public string HeaderName
        {
            get { return MyHeaderName; }
            set { MyHeaderName = value; }
        }

        public ListViewNotice()
        {
            InitializeComponent();
        }

        
        /// <summary>
        /// Stays null until a template containing a StackPanel named NoticePanel is applied.
        /// </summary>
        private StackPanel NoticePanel;
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            object headerNameObject = this.Template.FindName("HeaderName", this);
            if (headerNameObject != null && headerNameObject is TextBlock)
            {
                (headerNameObject as TextBlock).Text = HeaderName;
            }

            object noticePanelObject = this.Template.FindName("NoticePanel", this);
            if (noticePanelObject != null && noticePanelObject is StackPanel)
            {
                NoticePanel = noticePanelObject as StackPanel;
                // Zero items shows the panel; one or more collapses it.
                NoticePanel.Visibility = Items.Count <= 0 ? Visibility.Visible : Visibility.Collapsed;
            }
        }


        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);

            // Item changes that happen before the template supplies the panel are skipped here.
            if (NoticePanel != null)
            {
                // Runs on item changes; the initial visibility is set when the template is applied.
                NoticePanel.Visibility = Items.Count <= 0 ?  Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
