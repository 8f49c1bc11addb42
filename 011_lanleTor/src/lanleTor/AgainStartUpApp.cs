/*
 * Defines a serializable ApplicationException whose parameterless constructor passes a fixed
 * message to the base class and then calls PrepareState, while the static constructor calls
 * Initialize; both helpers have empty bodies.
 */
using System;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Security;
using Microsoft.Win32.SafeHandles;
using System.Runtime.CompilerServices;
namespace lanleTor
{
    ///<summary>
    /// 起動ボタンが頻繁に押された場合の例外
    ///</summary>
    [Serializable]
    public partial class AgainStartUpApp : ApplicationException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AgainStartUpApp(): base("起動待ち２回以上頻繁に起動ボタンが押されています。")
        {
            // This runs after the base constructor has set the message, and being static it
            // changes no instance state.
            PrepareState();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static AgainStartUpApp()
        {
            Initialize();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareState()
        {
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
		}
	}
}
