/*
 * Hands the PromptSelectionOptions given to the constructor to event handlers through the Options
 * property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptSelectionOptionsEventArgs : System.EventArgs
	{
		private PromptSelectionOptions m_option;

		internal PromptSelectionOptionsEventArgs(PromptSelectionOptions option)
		{
			m_option = option;
		}

		public PromptSelectionOptions Options
		{
			get {return m_option;}
		}
	}
}
