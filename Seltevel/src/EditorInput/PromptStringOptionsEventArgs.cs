/*
 * Hands the PromptStringOptions given to the constructor to event handlers through the Options
 * property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptStringOptionsEventArgs : System.EventArgs
	{
		private PromptStringOptions m_option;

		internal PromptStringOptionsEventArgs(PromptStringOptions option)
		{
			m_option = option;
		}

		public PromptStringOptions Options
		{
			get {return m_option;}
		}
	}
}
