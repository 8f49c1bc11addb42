/*
 * Binds this view to the shared App.AllSeeProject object; two click handlers each hand work to a
 * new ObvonexMeth through IObvonex, one passing the project's current choice.
 */
using System.Windows;
using System.Windows.Controls;
using elvaDex;
using zalvaVia;
using zenleNo.Structs;

namespace ixdaDex.ViewMenu
{
    public partial class AllSee : UserControl
    {
        public AllSee()
        {
            InitializeComponent();
            this.DataContext = App.AllSeeProject;
        }

        private void ForcastAnaly_Click(object sender, RoutedEventArgs e)
        {
            // The cast throws InvalidCastException unless App.AllSeeProject holds a MenuAllSee.
            ListViewChoiceItem lvFirst = ((MenuAllSee)App.AllSeeProject).NowChoiceAnalyType;
            ((IObvonex)new ObvonexMeth()).ClearUserForcastChart(lvFirst);
        }

        private void AllForcast_Click(object sender, RoutedEventArgs e)
        {
            ((IObvonex)new ObvonexMeth()).ClearAllUserForcastChart();
        }
    }
}
