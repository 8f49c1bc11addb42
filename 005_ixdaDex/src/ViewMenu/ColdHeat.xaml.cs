/*
 * Shows the shared App.ColdHeatProject object by making it the data context for this control's
 * XAML bindings.
 */
using System.Windows.Controls;
using zalvaVia;

namespace ixdaDex.ViewMenu
{
    public partial class ColdHeat : UserControl
    {
        public ColdHeat()
        {
            InitializeComponent();
            this.DataContext = App.ColdHeatProject;
        }
    }
}
