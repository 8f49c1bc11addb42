/*
 * Searches the WPF visual tree for an element of a requested type. FindVisualParent climbs upward
 * from an element. GetVisualChild searches downward, depth-first.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace lanleTor.Elements
{
    /// <summary>
    /// WPF各式控制項類
    /// </summary>
    internal class Controls
    {
        /// <summary>
        /// 尋找父層控制項 from VisualTreeHelper
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FindVisualParent<T>(UIElement element) where T : UIElement
        {
            // The starting element is tested first, so it is returned itself if it is already a T.
            UIElement parent = element;

            while (parent != null)
            {
                if (parent is T correctlyTyped)
                {
                    return correctlyTyped;
                }

                // A parent that is a Visual but not a UIElement becomes null here, which ends the
                // climb and returns null.
                parent = VisualTreeHelper.GetParent(parent) as UIElement;
            }

            return null;
        }

        /// <summary>
        /// 尋找子層控制項 from VisualTreeHelper
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);
            var numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    // Depth-first: a child's whole subtree is searched before its next sibling.
                    // The first match in that order is returned, and the parent itself is never
                    // tested.
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }
    }

}
