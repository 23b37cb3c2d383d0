/*
 * Hands the PromptEntityResult given to the constructor to event handlers through the Result
 * property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptEntityResultEventArgs : System.EventArgs
	{
		private PromptEntityResult m_result;

		internal PromptEntityResultEventArgs(PromptEntityResult result)
		{
			m_result = result;
		}

		public PromptEntityResult Result
		{
			get {return m_result;}
		}
	}
}
