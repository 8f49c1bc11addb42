/*********************************添加一些常用引用 Start*********************************/
using System;
using System.Windows;
using System.Windows.Controls;
using lanroNo.HelpWindow;
using elreTra;
/*********************************添加一些常用引用 End***********************************/

namespace ixdaDex.TitleControl
{
    /// <summary>
    /// 系统设置
    /// </summary>
    public partial class SystemSet : HelpWindow
    {
        /// <summary>
        /// 系统设置
        /// </summary>
        public SystemSet()
        {
            // Builds the settings window from its XAML markup, then binds it to the object in
            // zalvaVia.App.AppCoreProject.
            this.InitializeComponent();
            // Bindings in the markup that name no source of their own resolve against this object.
            this.DataContext = zalvaVia.App.AppCoreProject;
        }
    }
}
