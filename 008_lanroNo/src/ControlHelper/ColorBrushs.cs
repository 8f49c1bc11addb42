/*
 * Asks the user for a colour through a Windows Forms colour dialog, copying A, R, G and B channels
 * between the WPF brush colour and the System.Drawing colour both ways.
 */
using System.Drawing;
using System.Windows.Media;

namespace lanroNo.ControlHelper
{
    class ColorBrushs
    {
        
        #region========设置界面显示颜色=============



        /// <summary>
        /// 用户选择颜色画刷
        /// </summary>
        /// <param name="customColor">初始颜色</param>
        /// <returns>选择的颜色刷</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SolidColorBrush BackColorDialog(SolidColorBrush customColor)
        {
            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
            colorDialog.ShowHelp = false;
            // Opens the dialog on the current brush colour; a null brush leaves the dialog's own
            // default.
            if (customColor != null) colorDialog.Color = System.Drawing.Color.FromArgb(customColor.Color.A, customColor.Color.R, customColor.Color.G, customColor.Color.B);

            // Any result but OK, such as Cancel, returns null, so callers must check before using
            // the brush.
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var c = colorDialog.Color;
                return new SolidColorBrush(System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B));
            }
            else
                return null;
        }
        #endregion
    }
}
