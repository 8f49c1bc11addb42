/*
 * Walks a WPF visual tree depth-first and calls ResetState on each recognized narrowing control it
 * finds under the given visual. Recursion continues only through children that match none of the
 * listed types, so anything below a matched control is left to that control's own ResetState.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using lanroNo.NarrowControls;
using System.Runtime.InteropServices.ComTypes;

namespace solreTra.ViewNarrow
{
    class NarrowHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal void EnumVisualResetState(Visual myVisual)
        {
            // The child count is read again on each pass; a visual with no children makes the loop
            // do nothing, which ends that branch of the recursion.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(myVisual); i++)
            {
                Visual childVisual = (Visual)VisualTreeHelper.GetChild(myVisual, i);

                if (childVisual != null)
                {
                    // The type checks run in order and stop at the first match, so each child gets
                    // at most one ResetState call.
                    if (childVisual is CompoundMatc)
                    {
                        ((CompoundMatc)childVisual).ResetState();
                    }
                        else if (childVisual is ConnectMatc)
                    {
                        ((ConnectMatc)childVisual).ResetState();
                    }
                    else if (childVisual is CompoundMatc2)
                    {
                        ((CompoundMatc2)childVisual).ResetState();
                    }
                    else if (childVisual is ListBoxNarrow)
                    {
                        ((ListBoxNarrow)childVisual).ResetState();
                    }
                    else if (childVisual is NmuberMatc)
                    {
                        ((NmuberMatc)childVisual).ResetState();
                    }
                    else if (childVisual is NmuberMatc2)
                    {
                        ((NmuberMatc2)childVisual).ResetState();
                    }
                    else if (childVisual is PositionMatc)
                    {
                        ((PositionMatc)childVisual).ResetState();
                    }
                    else
                    {
                        // Any other visual is only a container here, so the search goes one level
                        // deeper into it.
                        EnumVisualResetState(childVisual);
                    }
                }
            }
        }
    }

}
