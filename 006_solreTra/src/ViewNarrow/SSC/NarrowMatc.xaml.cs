using System;
using System.Windows;
using System.Windows.Controls;
using lanroNo.NarrowControls;

namespace solreTra.ViewNarrow.SSC
{
    /// <summary>
    /// Interaction logic for NarrowMatc.xaml
    /// </summary>
    public partial class NarrowMatc : UserControl
    {
        /// <summary>
        /// The five CompoundMatc controls are declared inside P_CustomCotrols, so clearing that
        /// grid also removes them.
        /// </summary>
        public NarrowMatc()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Sets the same type on all five controls; a call after clearing reaches controls no
        /// longer in the panel.
        /// </summary>
        internal void void_PaintCombomatType(int pShort_ComboType)
        {
            CompoundMatc_1.CompoundMatcType = pShort_ComboType;
            CompoundMatc_2.CompoundMatcType = pShort_ComboType;
            CompoundMatc_3.CompoundMatcType = pShort_ComboType;
            CompoundMatc_4.CompoundMatcType = pShort_ComboType;
            CompoundMatc_5.CompoundMatcType = pShort_ComboType;
        }

        private void Bt_CleanCellar_Click(object sender, RoutedEventArgs e)
        {
            void_ClearControllers();
            // Forces a collection right after clearing so the removed controls' memory is
            // reclaimed at once.
            GC.Collect();
        }

        internal void void_ClearControllers()
        {
            Helpers.ControlResetHelper.ResetControlChild(P_CustomCotrols);
        }
    }
}
