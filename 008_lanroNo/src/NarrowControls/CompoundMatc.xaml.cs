/*
 * A WPF user control with a title, five matching text boxes and a value list. Setting
 * CompoundMatcType shows or hides matching panels, and ResetState, also run by the inner button's
 * click, clears all five boxes and selects the list item whose index equals that type.
 */
using System.Windows;
using System.Windows.Controls;

namespace lanroNo.NarrowControls {
    /// <summary>
    /// CompoundMatc.xaml 的交互逻辑
    /// </summary>
    public partial class CompoundMatc : UserControl {

        #region property

        string title = string.Empty;
        public string Title {
            get { return title; }
            // Writing the property also pushes the text to TB_Title, so the label follows each
            // change.
            set { title = value; TB_Title.Text = value; }
        }

        int compoundMatcType = 3;
        public int CompoundMatcType {

            get { return compoundMatcType; }
            set {
                #region set SubItem Visi !

                // Only 2, 4 and 5 touch the panels; any other value is just stored.
                switch (value) {
                    case 2:
                        P_Matc3.Visibility = Visibility.Collapsed;
                        TB_TipName.Text = "TipContinueMatching";
                        break;
                    case 4:
                        P_Matc4.Visibility = Visibility.Visible;
                        break;
                    case 5:
                        P_Matc4.Visibility = Visibility.Visible;
                        P_Matc5.Visibility = Visibility.Visible;
                        break;

                }
                #endregion
                compoundMatcType = value;
            }
        }



        #endregion

        #region initialize

        public CompoundMatc() {
            InitializeComponent();
        }

        private void b_InnerButton_BtnClick(object sender, RoutedEventArgs e) {
            ResetState();
        }


        #endregion

        #region method
        public void ResetState() {

            #region reset TB text

            TB_Matc1.Text = null;
            TB_Matc2.Text = null;
            TB_Matc3.Text = null;
            TB_Matc4.Text = null;
            TB_Matc5.Text = null;

            for (int i = 0; i < LB_ValueList.Items.Count; i++) {

                // ContainerFromItem gives null for items with no generated container, and those
                // are skipped.
                var lbi = LB_ValueList.ItemContainerGenerator.ContainerFromItem(LB_ValueList.Items[i]) as ListBoxItem;
                if (lbi != null) {
                    // The type doubles as an index: with the default 3, the fourth item is
                    // selected and every other realized item is cleared.
                    lbi.IsSelected = i == CompoundMatcType ? true : false;
                }
            }
            #endregion

        }
        #endregion
    }
}
