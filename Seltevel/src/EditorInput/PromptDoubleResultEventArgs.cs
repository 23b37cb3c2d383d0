/*
 * Hands the PromptDoubleResult given to the constructor to event handlers through the Result
 * property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptDoubleResultEventArgs : System.EventArgs
	{
		private PromptDoubleResult m_result;

		internal PromptDoubleResultEventArgs(PromptDoubleResult result)
		{
			m_result = result;
		}

		public PromptDoubleResult Result
		{
			get {return m_result;}
		}
	}
}
