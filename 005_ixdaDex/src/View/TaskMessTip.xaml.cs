/*
 * User control whose code-behind only loads its XAML content, adding no behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Interop;

namespace ixdaDex.View{
    public partial class TaskMessTip:UserControl{
        public TaskMessTip(){
            InitializeComponent();
        }
    }
}
