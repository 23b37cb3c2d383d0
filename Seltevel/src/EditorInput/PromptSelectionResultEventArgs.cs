/*
 * Hands the PromptSelectionResult given to the constructor to event handlers through the Result
 * property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptSelectionResultEventArgs : System.EventArgs
	{
		private PromptSelectionResult m_result;

		internal PromptSelectionResultEventArgs(PromptSelectionResult result)
		{
			m_result = result;
		}

		public PromptSelectionResult Result
		{
			get {return m_result;}
		}
	}
}
