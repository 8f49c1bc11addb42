/*
 * Lets the user choose one file in an open-file dialog and returns that file's whole text.
 * TryPickFileText configures the dialog through small static wrappers, which cast their object
 * arguments back to the dialog, reader or builder types and forward to the .NET members. It then
 * reads the file line by line into a StringBuilder. The chosen file's folder is stored in the
 * shared Configuration2.PathPreferences.LastDirectory, which sets the starting folder of the next
 * call.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.IO;
using Microsoft.Win32;
using EmbeddedResources;
using Bootstrap2;
using FileDialogs;
using Resources2;
using Configuration2;
namespace FileDialogs 
{
	internal partial class FileContentPicker 
	{
		/// <summary>
		/// Returns true with the file's text, or false with an empty text when the dialog is
		/// cancelled or the chosen path does not exist.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool TryPickFileText(out string text)
		{
			// An out parameter must be assigned on every return path, so both false returns hand
			// back an empty string.
			text = string.Empty;
			OpenFileDialog dialog = new OpenFileDialog();
			// A null or empty LastDirectory is skipped, which leaves the dialog's starting folder
			// at its default.
			if (!IsEmptyText(Configuration2.PathPreferences.LastDirectory))
			{
				SetInitialDirectory(dialog, Configuration2.PathPreferences.LastDirectory);
			}
			SetDialogTitle(dialog, StringTable.ToQBKdGTIo(320));
			SetFilter(dialog, StringTable.ToQBKdGTIo(336));
			SetAddExtension(dialog, true);
			SetMultiselect(dialog, false);
			// With CheckFileExists false the dialog accepts a typed name for a file that is
			// absent, so the File.Exists test after the dialog is what rejects it.
			SetCheckFileExists(dialog, false);
			bool? result = dialog.ShowDialog();
			if (!result.Value)
			{
				return false;
			}
			string fileName = (string)GetSelectedFileName(dialog);
			if (!FileExists(fileName))
			{
				return false;
			}
			// The folder is stored only after the existence check passes, so a cancelled or
			// rejected pick keeps the previous folder.
			Configuration2.PathPreferences.LastDirectory = (string)GetDirectoryPath(fileName);
			StringBuilder builder = new StringBuilder();
			// The finally block disposes the reader even if a read throws.
			StreamReader reader = (StreamReader)OpenTextReader(fileName);
			try
			{
				string line;
				bool firstLine = true;
				// Reading stops at the end of the file, where ReadLine returns null. Empty lines
				// are kept, and lines are joined with a line break between them.
				while ((line = (string)ReadNextLine(reader)) != null)
				{
					// The flag keeps a break from going before the first line: lines "a", "" and
					// "b" give "a", break, "", break, "b". ReadLine yields no extra empty line
					// after a trailing break, so "a\nb\n" ends without one.
					if (!firstLine)
					{
						AppendText(builder, Environment.NewLine);
					}
					firstLine = false;
					AppendText(builder, line);
				}
			}
			finally
			{
				if (reader != null)
				{
					DisposeReader(reader);
				}
			}
			// The string is taken before ClearBuilder runs, and ToString returns its own copy, so
			// clearing the builder does not change text.
			text = builder.ToString();
			ClearBuilder(builder);
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FileContentPicker()
		{
			InitializeComponents();
			tSIUMTyp7wGZafku63m(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static FileContentPicker()
		{
			InitializeStatics();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsEmptyText(object value)
		{
			return string.IsNullOrEmpty((string)value);
		}

		/// <summary>
		/// A wrapper given an argument of another type throws InvalidCastException at its cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetInitialDirectory(object dialog, object value)
		{
			((FileDialog)dialog).InitialDirectory = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDialogTitle(object dialog, object value)
		{
			((FileDialog)dialog).Title = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFilter(object dialog, object value)
		{
			((FileDialog)dialog).Filter = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAddExtension(object dialog, bool value)
		{
			((FileDialog)dialog).AddExtension = value;
		}

		/// <summary>
		/// Multiselect belongs to OpenFileDialog rather than FileDialog, hence the narrower cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMultiselect(object dialog, bool value)
		{
			((OpenFileDialog)dialog).Multiselect = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCheckFileExists(object dialog, bool value)
		{
			((FileDialog)dialog).CheckFileExists = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedFileName(object dialog)
		{
			return ((FileDialog)dialog).FileName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDirectoryPath(object path)
		{
			// For example, C:\docs\notes.txt gives C:\docs, while a root path such as C:\ gives
			// null.
			return Path.GetDirectoryName((string)path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object OpenTextReader(object path)
		{
			return File.OpenText((string)path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AppendText(object builder, object value)
		{
			return ((StringBuilder)builder).Append((string)value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReadNextLine(object reader)
		{
			return ((TextReader)reader).ReadLine();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeReader(object reader)
		{
			((IDisposable)reader).Dispose();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ClearBuilder(object builder)
		{
			// Clear sets Length to zero and returns the same builder.
			return ((StringBuilder)builder).Clear();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeComponents()
		{
			Bootstrap2.ProgramBootstrapper.NoOperation();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			EmbeddedResources.EmbeddedResourceResolver.EnsureHandlerRegistered();
		}
	}
}
