using Teigha.DatabaseServices;

namespace Seltevel.Windows
{
	public sealed partial class LineWeightDialog
	{
		/// <summary>
		/// Shows the host's lineweight dialog; true (and LineWeight set) when the user chose one.
		/// </summary>
		private bool? ShowModal()
		{
			LineWeight lineWeight;
			if (Module1.acedLineWeightDialog(mLineWeight, mIncludeByBlockByLayer, out lineWeight) != (int)Acad.PromptStatus.eNormal)
				return false;
			mLineWeight = lineWeight;
			return true;
		}
	}
}
