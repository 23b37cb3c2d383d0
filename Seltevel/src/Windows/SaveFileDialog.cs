/*
 * Holds the settings for a file-save dialog and exposes the chosen path through Filename. Each
 * null string argument is stored as String.Empty.
 */
using System;


namespace Seltevel.Windows
{
	public sealed partial class SaveFileDialog
	{
		public SaveFileDialog(string title, string defaultName, string extension, string dialogName, SaveFileDialogFlags flags)
		{
			m_title = title == null ? String.Empty : title;
			m_defaultName = defaultName == null ? String.Empty : defaultName;
			m_extension = extension == null ? String.Empty : extension;
			m_dialogName = dialogName == null ? String.Empty : dialogName;
			m_flags = flags;
		}

		public string Filename
		{
			get
			{
				// Returns the stored path as is, so it can be null, unlike the open dialog's
				// Filename, which returns an empty string when no file list is held.
				return m_saveFile;
			}
		}

		public enum SaveFileDialogFlags
		{
			AllowAnyExtension = 4,
			DefaultIsFolder = 16,
		}

		private string m_defaultName;
		private string m_dialogName;
		private string m_extension;
		private string m_title;
		private string m_saveFile;
		private SaveFileDialogFlags m_flags;
	}
}
