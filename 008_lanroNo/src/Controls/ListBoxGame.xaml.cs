using System.Windows;
using System.Windows.Controls;

namespace lanroNo.Controls
{
    /// <summary>
    /// ListBoxGame.xaml の相互作用ロジック
    /// </summary>
    public partial class ListBoxGame : ListBox
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ListBoxGame" /> class.
        /// </summary>
        public ListBoxGame()
        {
            this.InitializeComponent();
        }

        #region ADD_COL_HANDLER
        public event RoutedEventHandler AddCollectionClick;

        private void MenuTitle_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.AddCollectionClick != null)
            {
                // The sender is the event's first argument and is the clicked item's data context,
                // not this control; a handler that casts it to the list gets null.
                this.AddCollectionClick((sender as TextBlock).DataContext, new RoutedEventArgs());
            }
        }
        #endregion
        #region ITEM_SELECTED
        public event RoutedEventHandler ItemSelectionChanged;

        /// <summary>
        /// Called when [selection changed].
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs" /> instance containing the event data.</param>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // Marks the selection change handled and skips the base call, so the standard
            // SelectionChanged event is not raised; clicks are reported through the two events
            // below instead.
            e.Handled = true;
        }

        private void MenuButtonPanel_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.ItemSelectionChanged != null)
            {
                // Raised on mouse-up over the item's panel. A click on the title fires the title
                // event first and then, as the event bubbles, this one as well.
                this.ItemSelectionChanged((sender as StackPanel).DataContext, new RoutedEventArgs());
            }
        }
        #endregion
    }
}
