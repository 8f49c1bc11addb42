using zalvaVia;

namespace ixdaDex.ViewPlanTest
{
    /// <summary>
    /// Details of one test bet (opened by a double click in TestTemplate): its draws and results.
    /// </summary>
    public partial class BettingDetails : lanroNo.HelpWindow.HelpWindow
    {
        public BettingDetails(CBettingItem bettingItem)
        {
            InitializeComponent();
            DG_BettingInfo.ItemsSource = bettingItem.BettingTestInfo;
        }
    }
}
