namespace Seltevel.Windows
{
	public sealed partial class SaveFileDialog
	{
		/// <summary>
		/// Shows the host's file dialog for saving; on OK the chosen file is kept for Filename.
		/// </summary>
		public System.Windows.Forms.DialogResult ShowDialog()
		{
			string[] files;
			if (Module1.acedGetFileNavDialog(m_title, m_defaultName, m_extension, m_dialogName, (int)m_flags, true, out files) != (int)Acad.PromptStatus.eNormal)
				return System.Windows.Forms.DialogResult.Cancel;
			m_saveFile = files[0];
			return System.Windows.Forms.DialogResult.OK;
		}
	}
}
