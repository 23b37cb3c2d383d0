using Teigha.DatabaseServices;

namespace Seltevel.Windows
{
	public sealed partial class LinetypeDialog
	{
		/// <summary>
		/// Shows the host's linetype dialog over the current drawing's linetypes; on OK Linetype
		/// holds the chosen one.
		/// </summary>
		public System.Windows.Forms.DialogResult ShowDialog()
		{
			ObjectId linetype;
			if (Module1.acedLinetypeDialog(mLinetype, mIncludeByBlockByLayer, out linetype) != (int)Acad.PromptStatus.eNormal)
				return System.Windows.Forms.DialogResult.Cancel;
			mLinetype = linetype;
			return System.Windows.Forms.DialogResult.OK;
		}
	}
}
