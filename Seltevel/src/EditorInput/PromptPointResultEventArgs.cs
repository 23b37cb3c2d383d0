/*
 * Hands the PromptPointResult given to the constructor to event handlers through the Result
 * property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptPointResultEventArgs : System.EventArgs
	{
		private PromptPointResult m_result;

		internal PromptPointResultEventArgs(PromptPointResult result)
		{
			m_result = result;
		}

		public PromptPointResult Result
		{
			get {return m_result;}
		}
	}
}
