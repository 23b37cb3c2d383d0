/*
 * Hands the PromptIntegerOptions given to the constructor to event handlers through the Options
 * property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptIntegerOptionsEventArgs : System.EventArgs
	{
		private PromptIntegerOptions m_option;

		internal PromptIntegerOptionsEventArgs(PromptIntegerOptions option)
		{
			m_option = option;
		}

		public PromptIntegerOptions Options
		{
			get {return m_option;}
		}
	}
}
