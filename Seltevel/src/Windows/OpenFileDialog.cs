/*
 * Holds the settings for a file-open dialog and exposes the chosen names. The constructor replaces
 * every null string argument with String.Empty, so the stored title, default name, extension and
 * dialog name are never null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;


namespace Seltevel.Windows
{
	public sealed partial class OpenFileDialog
	{
		public OpenFileDialog(string title, string defaultName, string extension, string dialogName, OpenFileDialogFlags flags)
		{
			m_title = title == null ? String.Empty : title;
			m_defaultName = defaultName == null ? String.Empty : defaultName;
			m_extension = extension == null ? String.Empty : extension;
			m_dialogName = dialogName == null ? String.Empty : dialogName;
			m_flags = flags;
		}

		public string[] GetFilenames()
		{
			return m_files;
		}

		public string Filename
		{
			get
			{
				// With no file list this returns an empty string; otherwise it returns only the
				// first entry, so further selected files are reached through GetFilenames.
				return m_files == null ? String.Empty : m_files[0];
			}
		}

		/// <summary>
		/// The values are separate bits (0x1000, 4, 16), so flags can be combined with a bitwise
		/// OR.
		/// </summary>
		public enum OpenFileDialogFlags
		{
			AllowMultiple = 0x01000,
			AllowAnyExtension = 4,
			DefaultIsFolder = 16,
		}

		private string m_defaultName;
		private string m_dialogName;
		private string m_extension;
		private string m_title;
		private string[] m_files;
		private OpenFileDialogFlags m_flags;
	}
}
