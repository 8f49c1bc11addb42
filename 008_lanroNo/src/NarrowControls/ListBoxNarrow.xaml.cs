using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace lanroNo.NarrowControls
{
    public class ListBoxNarrow : ListBox, IComponentConnector, IStyleConnector
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ListBoxNarrow()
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
            { _title = value; }
        }

        public string TitleEx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return _titleEx; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { _titleEx = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            object part = FindTemplateName(GetTemplate(this), StringTable.ResourceKeys.CZBDiOlHhj(1694), this);
            if (part != null && part is TextBlock)
                SetTextBlockText(part as TextBlock, this.Title);
            part = FindTemplateName(GetTemplate(this), StringTable.ResourceKeys.CZBDiOlHhj(1714), this);
            if (part != null && part is ToggleButton)
                this._toggleButton = (ToggleButton)part;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string tag = GetTag((Button)sender).ToString();
            if (AreStringsEqual(tag, StringTable.ResourceKeys.CZBDiOlHhj(868)))
            {
                SelectAllItems(this);
            }
            else if (AreStringsEqual(tag, StringTable.ResourceKeys.CZBDiOlHhj(874)))
            {
                SetSelectedIndex(this, -1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetState()
        {
            SetSelectedIndex(this, -1);
            if (this._toggleButton != null)
            {
                this._toggleButton.IsChecked = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [DebuggerNonUserCode()]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
                return;
            this._contentLoaded = true;
            Uri resourceLocator = new Uri(StringTable.ResourceKeys.CZBDiOlHhj(1736), UriKind.Relative);
            LoadComponent(this, resourceLocator);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode()]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            this._contentLoaded = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [DebuggerNonUserCode()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    AddClickHandler((Button)target, new RoutedEventHandler(Button_Click));
                    break;
                case 2:
                    AddClickHandler((Button)target, new RoutedEventHandler(Button_Click));
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTemplate(object control)
        {
            return ((Control)control).Template;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindTemplateName(object template, object name, object templatedParent)
        {
            return ((FrameworkTemplate)template).FindName((string)name, (FrameworkElement)templatedParent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockText(object textBlock, object value)
        {
            ((TextBlock)textBlock).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTag(object element)
        {
            return ((FrameworkElement)element).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectAllItems(object listBox)
        {
            ((ListBox)listBox).SelectAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object selector, int index)
        {
            ((Selector)selector).SelectedIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadComponent(object component, object resourceLocator)
        {
            Application.LoadComponent(component, (Uri)resourceLocator);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object button, object handler)
        {
            ((ButtonBase)button).Click += (RoutedEventHandler)handler;
        }

        private string _title = string.Empty;
        private string _titleEx = string.Empty;
        private bool _contentLoaded;
        private ToggleButton _toggleButton;
    }
}
