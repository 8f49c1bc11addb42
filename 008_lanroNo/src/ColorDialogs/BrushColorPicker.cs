/*
 * Lets a WPF caller pick a brush color through the Windows Forms color dialog, converting between
 * WPF media colors and System.Drawing colors on the way in and out. It also edits a native
 * window's style value through user32. ShowColorPicker calls its static helpers in order:
 * configure the dialog, seed it, show it, read the color back and convert it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ColorDialogs
{
	internal class BrushColorPicker
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal System.Windows.Media.SolidColorBrush ShowColorPicker(System.Windows.Media.SolidColorBrush brush)
          {
               // A new dialog is created on each call, so no selected color carries over from one
               // pick to the next.
               System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
               SetShowHelp(colorDialog, false);

               if (brush != null)
               {
                    // The dialog is seeded only when a brush is given; otherwise it opens on its
                    // own default. Byte channels widen to int without loss, so A=255, R=0, G=128,
                    // B=255 arrives unchanged.
                    SetDialogColor(colorDialog, MakeDrawingColor(GetBrushColor(brush).A, GetBrushColor(brush).R, GetBrushColor(brush).G, GetBrushColor(brush).B));
               }

               // Any result other than OK gives null instead of a brush, so callers must check for
               // null.
               if (RunColorDialog(colorDialog) != System.Windows.Forms.DialogResult.OK)
               {
                    return null;
               }

               System.Drawing.Color color = GetDialogColor(colorDialog);
               // System.Drawing channels are bytes, so they pass straight to the WPF FromArgb and
               // the new brush keeps the chosen alpha.
               return new System.Windows.Media.SolidColorBrush(MakeMediaColor(color.A, color.R, color.G, color.B));
          }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowHelp(object dialog, bool showHelp)
          {
               ((System.Windows.Forms.ColorDialog)dialog).ShowHelp = showHelp;
          }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Windows.Media.Color GetBrushColor(object brush)
          {
               return ((System.Windows.Media.SolidColorBrush)brush).Color;
          }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color MakeDrawingColor(int alpha, int red, int green, int blue)
          {
               return System.Drawing.Color.FromArgb(alpha, red, green, blue);
          }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogColor(object dialog, System.Drawing.Color color)
          {
               ((System.Windows.Forms.ColorDialog)dialog).Color = color;
          }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.DialogResult RunColorDialog(object dialog)
          {
               // This call blocks until the dialog closes. The cast is to CommonDialog because
               // ShowDialog is defined there.
               return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
          }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetDialogColor(object dialog)
          {
               return ((System.Windows.Forms.ColorDialog)dialog).Color;
          }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Windows.Media.Color MakeMediaColor(byte alpha, byte red, byte green, byte blue)
          {
               return System.Windows.Media.Color.FromArgb(alpha, red, green, blue);
          }
    }
}

namespace WindowStyles
{
	internal class WindowStyleHelper
	{
		[DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(System.IntPtr _0, System.Int32 _1);

		[DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern void SetWindowLong(System.IntPtr _0, System.Int32 _1, System.Int32 _2);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearWindowStyleBit(System.IntPtr windowHandle)
          {
               // The current value is read first so that the write below changes only the bits the
               // mask clears.
               int style = GetWindowLong(windowHandle, -16);
               // ANDing with the fixed mask clears every bit that is zero in the mask and keeps
               // the rest, so running it twice gives the same result.
               SetWindowLong(windowHandle, -16, style & -786433);
          }
    }
}
