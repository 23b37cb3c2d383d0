/*
 * Hands the PromptPointOptions given to the constructor to event handlers through the Options
 * property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptPointOptionsEventArgs : System.EventArgs
	{
		private PromptPointOptions m_option;

		internal PromptPointOptionsEventArgs(PromptPointOptions option)
		{
			m_option = option;
		}

		public PromptPointOptions Options
		{
			get {return m_option;}
		}
	}
}
