/*
 * Lets WPF code pick a color with the Windows Forms color dialog. The brush's ARGB channels are
 * copied into a System.Drawing color to seed the dialog, and the chosen color is copied back into
 * a new brush. Each small static helper does one cast and one member access, and PickColor calls
 * them in order: seed, show, read back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;



namespace ColorDialogs
{
    partial class ColorPicker

    {
				/// <summary>
				/// Returns null when the dialog closes with any result but OK. A null initial brush
				/// just leaves the dialog at its default color. A picked color always comes back in
				/// a new brush, never the one passed in.
				/// </summary>
				internal System.Windows.Media.SolidColorBrush PickColor(System.Windows.Media.SolidColorBrush initial) { System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog(); SetShowHelp(dialog, false); if (initial != null) { System.Windows.Media.Color current = GetBrushColor(initial); SetDialogColor(dialog, CreateDrawingColor(current.A, current.R, current.G, current.B)); } if (RunColorDialog(dialog) == System.Windows.Forms.DialogResult.OK) { System.Drawing.Color picked = GetDialogColor(dialog); return new System.Windows.Media.SolidColorBrush(CreateMediaColor(picked.A, picked.R, picked.G, picked.B)); } return null; }
				
        public ColorPicker()
            : base()
        {
			InitializeBootstrap();}
		internal static void SetShowHelp(object dialog, bool showHelp) { ((System.Windows.Forms.ColorDialog)dialog).ShowHelp = showHelp; }
		internal static System.Windows.Media.Color GetBrushColor(object brush) { return ((System.Windows.Media.SolidColorBrush)brush).Color; }
		internal static System.Drawing.Color CreateDrawingColor(int alpha, int red, int green, int blue) { return System.Drawing.Color.FromArgb(alpha, red, green, blue); }
		internal static void SetDialogColor(object dialog, System.Drawing.Color color) { ((System.Windows.Forms.ColorDialog)dialog).Color = color; }
		internal static System.Windows.Forms.DialogResult RunColorDialog(object dialog) { return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog(); }
		internal static System.Drawing.Color GetDialogColor(object dialog) { return ((System.Windows.Forms.ColorDialog)dialog).Color; }
		internal static System.Windows.Media.Color CreateMediaColor(byte alpha, byte red, byte green, byte blue) { return System.Windows.Media.Color.FromArgb(alpha, red, green, blue); }
		/// <summary>
		/// The body is empty, so the constructor's call to it has no effect.
		/// </summary>
		internal static void InitializeBootstrap() { }
	}
}
