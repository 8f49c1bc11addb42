/*
 * Shows the shared App.IndexTrendProject object by making it the data context for this control's
 * XAML bindings.
 */
using System.Windows.Controls;
using zalvaVia;

namespace ixdaDex.ViewMenu
{
    public partial class IndexTrend : UserControl
    {
        public IndexTrend()
        {
            InitializeComponent();
            this.DataContext = App.IndexTrendProject;
        }
    }
}
