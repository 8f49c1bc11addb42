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
        /// The seven CompoundMatc controls are declared inside P_CustomCotrols; a reset goes
        /// through ControlResetHelper and leaves them in place.
        /// </summary>
        public NarrowMatc()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Sets the type on the first five controls; FuShi6 and FuShi7 exist only in the SSC 3D
        /// model, which keeps the default type 3.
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
