namespace Seltevel.Windows
{
	public sealed partial class ColorDialog
	{
		/// <summary>
		/// Shows the host's color dialog with Color preselected; on OK Color holds the choice.
		/// </summary>
		public System.Windows.Forms.DialogResult ShowDialog()
		{
			Teigha.Colors.Color color;
			if (Module1.acedSetColorDialogTrueColor(mColor, mIncludeByBlockByLayer, (int)mTabs, out color) != (int)Acad.PromptStatus.eNormal)
				return System.Windows.Forms.DialogResult.Cancel;
			mColor = color;
			return System.Windows.Forms.DialogResult.OK;
		}
	}
}
