namespace Seltevel.Windows
{
	public sealed partial class OpenFileDialog
	{
		/// <summary>
		/// Shows the host's file dialog; on OK the chosen files are kept for GetFilenames and
		/// Filename.
		/// </summary>
		public System.Windows.Forms.DialogResult ShowDialog()
		{
			string[] files;
			if (Module1.acedGetFileNavDialog(m_title, m_defaultName, m_extension, m_dialogName, (int)m_flags, false, out files) != (int)Acad.PromptStatus.eNormal)
				return System.Windows.Forms.DialogResult.Cancel;
			m_files = files;
			return System.Windows.Forms.DialogResult.OK;
		}
	}
}
