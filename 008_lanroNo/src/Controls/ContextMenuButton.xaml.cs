namespace lanroNo.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    /// <summary>
    /// Interaction logic for ContextMenuButton.xaml
    /// </summary>
    public partial class ContextMenuButton : ToggleButton
    {
        /// <summary>
        /// Initializes a new instance of the ContextMenuButton class.
        /// </summary>
        public ContextMenuButton()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Attaches the context menu to this button, or switches to release clicks when there is none.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (this.ContextMenu != null)
            {
                // Anchors the menu to this button rather than the mouse position.
                this.ContextMenu.PlacementTarget = this;
                this.ContextMenu.Closed += this.OnContextMenuClosed;
            }
            else
            {
                // Release mode makes the button react when the mouse is released instead of on
                // press.
                this.ClickMode =
                ClickMode.Release;
            }
        }

        private void OnContextMenuClosed(object sender, RoutedEventArgs e)
        {
            // Unchecks the button however the menu was dismissed, keeping the toggle in step with
            // the menu.
            this.IsChecked =
            false;
        }

        protected override void OnContextMenuOpening(ContextMenuEventArgs e)
        {
            base.OnContextMenuOpening(e);
            // Marking the opening handled stops the default right-click menu, so the menu opens
            // only through a click.
            e.Handled =
            true;
        }

        protected override void OnContextMenuClosing(ContextMenuEventArgs e)
        {
            base.OnContextMenuClosing(e);
            this.IsChecked =
            false;
        }

        protected override void OnClick()
        {
            base.OnClick();
            // Opening follows the checked state, so a click that unchecks the button also closes
            // the menu; without a menu the click only toggles.
            if (this.ContextMenu != null)
            {
                this.ContextMenu.IsOpen =
                this.IsChecked == true;
            }
        }
    }
}
