/*
 * Hands the PromptKeywordOptions given to the constructor to event handlers through the Options
 * property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptKeywordOptionsEventArgs : System.EventArgs
	{
		private PromptKeywordOptions m_option;

		internal PromptKeywordOptionsEventArgs(PromptKeywordOptions option)
		{
			m_option = option;
		}

		public PromptKeywordOptions Options
		{
			get {return m_option;}
		}
	}
}
