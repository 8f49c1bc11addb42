/*
 * Shows the shared App.IndexSumProject object by making it the data context for this control's
 * XAML bindings.
 */
using System.Windows.Controls;
using elvaDex;
using zalvaVia;

namespace ixdaDex.ViewMenu
{
    public partial class IndexSum : UserControl
    {
        public IndexSum()
        {
            InitializeComponent();
            this.DataContext = App.IndexSumProject;
        }
    }
}
