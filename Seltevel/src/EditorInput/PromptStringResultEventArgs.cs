/*
 * Hands a string prompt's outcome, typed as a plain PromptResult, to event handlers through
 * Result.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptStringResultEventArgs : System.EventArgs
	{
		private PromptResult m_result;

		internal PromptStringResultEventArgs(PromptResult result)
		{
			m_result = result;
		}

		public PromptResult Result
		{
			get {return m_result;}
		}
	}
}
