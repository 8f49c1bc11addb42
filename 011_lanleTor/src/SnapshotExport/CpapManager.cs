/*
 * Saves a rendered image of a WPF element with a text overlay, or writes text to one chosen file
 * or to several files in a chosen folder. Each dialog starts in PathPreferences.LastDirectory when
 * it is set, and every confirmed choice stores its directory back there, so the next dialog opens
 * where the last one ended. The string casts on that shared field rely on it only ever holding a
 * string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Win32;
using Configuration2;
using SnapshotExport;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Globalization;
using System.Windows;
using Resources2;

namespace SnapshotExport {
    internal class SnapshotExporter {

        /// <summary>
        /// The element must be both a FrameworkElement, for its size, and a Visual, for rendering,
        /// or the casts throw; false is returned only when the dialog is cancelled.
        /// </summary>
        internal static bool SaveSnapshot(object element)
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            if (!string.IsNullOrEmpty((string)PathPreferences.LastDirectory))
                saveFileDialog.InitialDirectory = (string)PathPreferences.LastDirectory;
            saveFileDialog.Filter = "JPG|*.jpg|BMP|*.bmp|PNG|*.png";
            saveFileDialog.AddExtension = true;
            saveFileDialog.FileName = "scene code.jpg";
            saveFileDialog.CheckFileExists = false;
            bool? dialogResult = saveFileDialog.ShowDialog();
            if (!dialogResult.Value)
                return false;

            // A missing target directory is created before it is remembered, so the later
            // FileStream does not fail on a missing path.
            string directory = System.IO.Path.GetDirectoryName(saveFileDialog.FileName);
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            PathPreferences.LastDirectory = directory;

            // FileMode.Create truncates any existing file, and the finally block disposes the
            // stream even when rendering throws.
            FileStream fs = new FileStream((string)saveFileDialog.FileName, FileMode.Create);
            try
            {
                // Sizes are truncated to whole pixels at 96 DPI, one pixel per device-independent
                // unit, so an element of 300.7 by 200.4 gives a 300 by 200 bitmap.
                RenderTargetBitmap renderBitmap = new RenderTargetBitmap(
                  (int)((FrameworkElement)element).ActualWidth,
                  (int)((FrameworkElement)element).ActualHeight,
                  96d,
                  96d,
                  PixelFormats.Pbgra32);

                renderBitmap.Render((Visual)element);
                FormattedText text = new FormattedText(
                 string.Format(StringTable.ToQBKdGTIo(494), Environment.NewLine, StringTable.ToQBKdGTIo(526)),
                  CultureInfo.CurrentCulture,
                  System.Windows.FlowDirection.LeftToRight,
                      new Typeface(SystemFonts.MessageFontFamily,
                        FontStyles.Normal,
                        FontWeights.Normal,
                        FontStretches.Normal),
                  12,
                  new SolidColorBrush(Color.FromArgb(0xff, 0xff, 155, 55)));

                // The captured bitmap is drawn back at full size and the text is placed 128 units
                // from the right edge and 60 from the bottom; on a 300 by 200 element the text
                // starts at (172, 140).
                DrawingVisual visual = new DrawingVisual();
                using (DrawingContext drawingContext = visual.RenderOpen())
                {
                    drawingContext.DrawImage(renderBitmap, new Rect(0, 0, renderBitmap.Width, renderBitmap.Height));
                    drawingContext.DrawText(text, new Point(((FrameworkElement)element).ActualWidth - 128, ((FrameworkElement)element).ActualHeight - 60));
                }

                // Rendering the composed visual into the same bitmap lays the text over the
                // captured pixels.
                renderBitmap.Render(visual);
                PngBitmapEncoder pngEncoder = new PngBitmapEncoder();
                pngEncoder.Frames.Add(BitmapFrame.Create((BitmapSource)renderBitmap));
                pngEncoder.Save(fs);
            }
            finally
            {
                if (fs != null)
                    ((IDisposable)fs).Dispose();
            }

            return true;
        }

        /// <summary>
        /// Each Key is combined with the selected folder through the format string to make a file
        /// path, and its Value is written as UTF-8. Existing files are overwritten, so a repeated
        /// key keeps only its last value. An empty list still returns true once a folder is chosen.
        /// </summary>
        internal static bool SaveFilesToFolder(List<KeyValuePair<string, string>> dataArray, object description)
        {
            FolderBrowserDialog saveFileDialog = new FolderBrowserDialog();
            if (!string.IsNullOrEmpty((string)PathPreferences.LastDirectory))
                saveFileDialog.SelectedPath = (string)PathPreferences.LastDirectory;
            saveFileDialog.ShowNewFolderButton = true;
            saveFileDialog.Description = (string)description;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                PathPreferences.LastDirectory = saveFileDialog.SelectedPath;

                for (int i = 0; i < dataArray.Count; i++)
                {
                    File.WriteAllText(string.Format(StringTable.ToQBKdGTIo(558), saveFileDialog.SelectedPath, dataArray[i].Key), dataArray[i].Value, Encoding.UTF8);
                }
                return true;
            }
            return false;
        }

        internal static bool CanExport(object source, List<string> items)
        {
            return true;
        }

        /// <summary>
        /// The name and content arguments must be strings or null. A null or empty name is replaced
        /// by a fallback before it is formatted into the default file name.
        /// </summary>
        internal static bool ShowSaveDialog(object name, object content)
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            if (!string.IsNullOrEmpty((string)PathPreferences.LastDirectory))
                saveFileDialog.InitialDirectory = (string)PathPreferences.LastDirectory;
            saveFileDialog.Filter = StringTable.ToQBKdGTIo(336);
            saveFileDialog.AddExtension = true;
            if (string.IsNullOrEmpty((string)name))
                name = StringTable.ToQBKdGTIo(584);
            saveFileDialog.FileName = string.Format(StringTable.ToQBKdGTIo(600), name);
            saveFileDialog.CheckFileExists = false;
            bool? dialogResult = saveFileDialog.ShowDialog();
            if (!dialogResult.Value)
                return false;

            string directory = System.IO.Path.GetDirectoryName(saveFileDialog.FileName);
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            PathPreferences.LastDirectory = directory;

            // An existing file at the chosen path is replaced.
            File.WriteAllText(saveFileDialog.FileName, (string)content, Encoding.UTF8);
            return true;
        }
    }
}

namespace Configuration2 {

    internal class PathPreferences {
        internal static object LastDirectory;
        static PathPreferences()
        {
            // The empty start value makes the IsNullOrEmpty checks leave each dialog's starting
            // folder at its default on first use.
            LastDirectory = string.Empty;
        }
    }
}
