/*
 * Turns a grid splitter into a collapse control for the two columns it separates, driven by two
 * toggle buttons taken from its template. OnApplyTemplate hooks both toggles' Click events. Each
 * handler sets the cursor and DragIncrement from its toggle's state, adjusts the other toggle, and
 * then passes the state to a method that rewrites the widths of columns 0 and 2 of the parent
 * Grid. The left column's pixel width is shared state: it is saved when a false state is applied
 * and reused when a null state restores the layout.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using StringTable;


namespace lanroNo.Controls
{
    /// <summary>
    /// 自动隐藏钉。
    /// </summary>
    public partial class MyGridSplitter : GridSplitter
    {
        /// <summary>
        /// Pixel width given back to column 0 in the null state. Column 0's ActualWidth replaces it
        /// whenever either apply method sees false, so a 350 px column gets 350 back instead of the
        /// constructor's 200.
        /// </summary>
        private double leftColumnWidth = 0;
        private ToggleButton leftToggle;
        private ToggleButton rightToggle;

        public MyGridSplitter()
        {
            leftColumnWidth = 200d;
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The casts assume both named parts exist as ToggleButtons. If a part is missing,
            // FindName yields null and the event subscription below throws.
            leftToggle = (ToggleButton)Template.FindName(ResourceKeys.CZBDiOlHhj(2936), this);
            rightToggle = (ToggleButton)Template.FindName(ResourceKeys.CZBDiOlHhj(2956), this);
            leftToggle.Click += LeftToggle_Click;
            rightToggle.Click += RightToggle_Click;
        }

        private void LeftToggle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (leftToggle.IsChecked.HasValue && leftToggle.IsChecked == false)
                {
                    this.Cursor = Cursors.Arrow;
                    // A mouse drag never reaches a DragIncrement of double.MaxValue, so the
                    // splitter stops resizing while a column is collapsed. The value 1 in the null
                    // branch restores pixel-by-pixel dragging.
                    DragIncrement = double.MaxValue;
                    // Setting IsChecked in code does not raise Click, so only the other toggle's
                    // display changes here. The column layout comes from ApplyLeftToggleState
                    // alone.
                    rightToggle.IsChecked = new bool?(true);
                }
                else if (!leftToggle.IsChecked.HasValue)
                {
                    this.Cursor = Cursors.SizeWE;
                    this.DragIncrement = 1;
                    rightToggle.IsChecked = null;
                }
                else if (leftToggle.IsChecked == true)
                {
                    this.Cursor = Cursors.Arrow;
                    DragIncrement = double.MaxValue;
                }
                // Runs after the branches so the widths follow whatever state the click left the
                // toggle in.
                ApplyLeftToggleState(leftToggle.IsChecked);
            }
            catch (Exception) { }
        }

        private void RightToggle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (rightToggle.IsChecked.HasValue && rightToggle.IsChecked == false)
                {
                    this.Cursor = Cursors.Arrow;
                    DragIncrement = double.MaxValue;
                    leftToggle.IsChecked = new bool?(true);
                }
                else if (!rightToggle.IsChecked.HasValue)
                {
                    this.Cursor = Cursors.SizeWE;
                    DragIncrement = 1;
                    leftToggle.IsChecked = null;
                }
                else if (rightToggle.IsChecked == true)
                {
                    this.Cursor = Cursors.Arrow;
                    DragIncrement = double.MaxValue;
                }
                ApplyRightToggleState(rightToggle.IsChecked);
            }
            catch (Exception) { }
        }

        private void ApplyLeftToggleState(bool? state)
        {
            // Assumes the parent is a Grid with at least three columns, with the splitter between
            // columns 0 and 2. Otherwise the cast or the indexer throws, and the click handler's
            // catch discards the exception.
            Grid parentGrid = (Grid)this.Parent;
            ColumnDefinition leftColumn = parentGrid.ColumnDefinitions[0];
            ColumnDefinition rightColumn = parentGrid.ColumnDefinitions[2];
            if (state == false)
            {
                // Read before the width becomes zero, because ActualWidth would report 0
                // afterwards and the restore would lose the old size.
                leftColumnWidth = leftColumn.ActualWidth;
                leftColumn.Width = new GridLength(0, GridUnitType.Pixel);
                rightColumn.Width = new GridLength(1, GridUnitType.Star);
                return;
            }

            if (state == null)
            {
                // The null state gives the left column a fixed pixel width and lets the right
                // column take the remaining space.
                leftColumn.Width = new GridLength(leftColumnWidth, GridUnitType.Pixel);
                rightColumn.Width = new GridLength(1, GridUnitType.Star);
                return;
            }

            if (state == true)
            {
                leftColumn.Width = new GridLength(1, GridUnitType.Star);
                rightColumn.Width = new GridLength(0, GridUnitType.Pixel);
            }
        }

        private void ApplyRightToggleState(bool? state)
        {
            Grid parentGrid = (Grid)this.Parent;
            ColumnDefinition leftColumn = parentGrid.ColumnDefinitions[0];
            ColumnDefinition rightColumn = parentGrid.ColumnDefinitions[2];
            // Mirrors ApplyLeftToggleState with true and false swapped: true collapses the left
            // column, and false collapses the right one.
            if (state == true)
            {
                leftColumn.Width = new GridLength(0, GridUnitType.Pixel);
                rightColumn.Width = new GridLength(1, GridUnitType.Star);
                return;
            }

            if (state == null)
            {
                leftColumn.Width = new GridLength(leftColumnWidth, GridUnitType.Pixel);
                rightColumn.Width = new GridLength(1, GridUnitType.Star);
                return;
            }

            if (state == false)
            {
                // The left width is saved even though the left column becomes star-sized here, so
                // a later null state restores that width.
                leftColumnWidth = leftColumn.ActualWidth;
                leftColumn.Width = new GridLength(1, GridUnitType.Star);
                rightColumn.Width = new GridLength(0, GridUnitType.Pixel);
            }
        }
    }
}
