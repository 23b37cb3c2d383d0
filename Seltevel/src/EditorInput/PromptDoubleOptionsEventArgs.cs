/*
 * Hands the PromptDoubleOptions given to the constructor to event handlers through the Options
 * property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptDoubleOptionsEventArgs : System.EventArgs
	{
		private PromptDoubleOptions m_option;

		internal PromptDoubleOptionsEventArgs(PromptDoubleOptions result)
		{
			m_option = result;
		}

		public PromptDoubleOptions Options
		{
			get {return m_option;}
		}
	}
}
