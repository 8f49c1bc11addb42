/*
 * Walks the visual tree under a given element depth-first and resets each recognised narrowing
 * control it finds. Custom controls reset themselves through their own ResetState. Conditions
 * drawn by templates are reset by changing the NarrowItem or NumbGroupMatc_NumbType model held in
 * a ContentPresenter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using lanroNo.NarrowControls;

namespace solreTra.Helpers
{
    class ControlResetHelper
    {
        /// <summary>
        /// 递归查找元素，并
        /// 重置自定义控件的状态
        /// </summary>
        /// <param name="obj"></param>
        internal static void ResetControlChild(object obj)
        {
            // The argument must be a DependencyObject or the cast throws, and the child count is
            // read again on every pass of the loop.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount((DependencyObject)obj); i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild((DependencyObject)obj, i);
                // Descendants are handled before the element itself, so a control's children have
                // already been reset when its own ResetState runs.
                ResetControlChild(v);

                CompoundMatc cv = v as CompoundMatc;
                // Each match ends with continue, so the first type that fits decides the handling
                // and the later checks, including the ContentPresenter ones, are skipped.
                if (cv != null) { cv.ResetState(); continue; }
                ConnectMatc bcv = v as ConnectMatc;
                if (bcv != null) { bcv.ResetState(); continue; }
                CompoundMatc2 ccv = v as CompoundMatc2;
                if (ccv != null) { ccv.ResetState(); continue; }
                ListBoxNarrow dcv = v as ListBoxNarrow;
                if (dcv != null) { dcv.ResetState(); continue; }
                NmuberMatc ncv = v as NmuberMatc;
                if (ncv != null) { ncv.ResetState(); continue; }
                NmuberMatc2 ncv2 = v as NmuberMatc2;
                if (ncv2 != null) { ncv2.ResetState(); continue; }
                PositionMatc pcv = v as PositionMatc;
                if (pcv != null) { pcv.ResetState(); continue; }
                // Conditions drawn by the NarrowStyles templates are reset through their model, as
                // ListBoxNarrow.ResetState and NmuberMatc.ResetState reset theirs.
                ContentPresenter cp = v as ContentPresenter;
                zenleNo.Classs.NarrowItem item = cp != null ? cp.Content as zenleNo.Classs.NarrowItem : null;
                if (item != null)
                {
                    // A condition item is marked sure again and every one of its values is
                    // deselected.
                    item.IsSure = true;
                    item.ValueList.ForEach(x => x.IsSelect = false);
                    continue;
                }
                zenleNo.Classs.NumbGroupMatc_NumbType group = cp != null ? cp.Content as zenleNo.Classs.NumbGroupMatc_NumbType : null;
                if (group != null)
                {
                    // The group's number text is cleared, then only the first value stays
                    // unselected while all others are selected; with three values the flags become
                    // false, true, true.
                    group.Numbers = "";
                    for (int j = 0; j < group.ValueList.Count; j++)
                        group.ValueList[j].IsSelect = j != 0;
                }
            }
        }
    }
}
