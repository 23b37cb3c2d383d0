/*
 * Hands the PromptIntegerResult given to the constructor to event handlers through the Result
 * property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptIntegerResultEventArgs : System.EventArgs
	{
		private PromptIntegerResult m_result;

		internal PromptIntegerResultEventArgs(PromptIntegerResult result)
		{
			m_result = result;
		}

		public PromptIntegerResult Result
		{
			get {return m_result;}
		}
	}
}
