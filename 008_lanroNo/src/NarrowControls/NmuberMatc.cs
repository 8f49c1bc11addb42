using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
using System.Runtime.CompilerServices;

namespace lanroNo.NarrowControls
{
    public class NmuberMatc : UserControl, IComponentConnector
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NmuberMatc()
        {
            InitializeComponent();
        }

        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return _title; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { _title = value; SetTitleText(TB_Title, value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnRest_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.ResetState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetState()
        {
            SetNumbersText(this.TB_Numbers, "");
            this.BT_IsSure.IsChecked = true;
            for (int index = 0; index < GetViewCount(GetItems(this.LB_ValueList)); index++)
            {
                object container = GetContainerFromItem(GetItemContainerGenerator(this.LB_ValueList), GetItemAt(GetItems(this.LB_ValueList), index));
                if (container != null)
                    SetItemSelected(container as ListBoxItem, index != 0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerNonUserCode()]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Uri resourceLocator = new Uri(StringTable.ResourceKeys.CZBDiOlHhj(1848), UriKind.Relative);
            LoadXamlComponent(this, resourceLocator);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode()]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.control = (NmuberMatc)target;
                    return;
                case 2:
                    this.TB_Title = (TextBlock)target;
                    return;
                case 3:
                    this.BT_IsSure = (ToggleButton)target;
                    return;
                case 4:
                    this.TB_Numbers = (TextBox)target;
                    return;
                case 5:
                    this.LB_ValueList = (ListBox)target;
                    return;
                case 6:
                    AddButtonClickHandler((Button)target, new RoutedEventHandler(btnRest_Click));
                    return;
            }
            this._contentLoaded = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTitleText(object textBlock, object value)
        {
            ((global::System.Windows.Controls.TextBlock)textBlock).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumbersText(object textBox, object value)
        {
            ((global::System.Windows.Controls.TextBox)textBox).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemContainerGenerator(object itemsControl)
        {
            return ((global::System.Windows.Controls.ItemsControl)itemsControl).ItemContainerGenerator;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItems(object itemsControl)
        {
            return ((global::System.Windows.Controls.ItemsControl)itemsControl).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemAt(object items, int index)
        {
            return ((global::System.Windows.Controls.ItemCollection)items)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetContainerFromItem(object generator, object value)
        {
            return ((global::System.Windows.Controls.ItemContainerGenerator)generator).ContainerFromItem(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSelected(object listBoxItem, bool value)
        {
            ((global::System.Windows.Controls.ListBoxItem)listBoxItem).IsSelected = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetViewCount(object view)
        {
            return ((global::System.Windows.Data.CollectionView)view).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadXamlComponent(object component, object value)
        {
            Application.LoadComponent(component, (Uri)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddButtonClickHandler(object button, object value)
        {
            ((ButtonBase)button).Click += (RoutedEventHandler)value;
        }

        internal NmuberMatc control;
        internal TextBlock TB_Title;
        internal ToggleButton BT_IsSure;
        internal TextBox TB_Numbers;
        internal ListBox LB_ValueList;
        private bool _contentLoaded;
        private string _title = string.Empty;
    }
}
