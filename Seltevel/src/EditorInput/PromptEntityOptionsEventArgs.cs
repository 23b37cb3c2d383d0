/*
 * Hands the PromptEntityOptions given to the constructor to event handlers through the Options
 * property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptEntityOptionsEventArgs : System.EventArgs
	{
		private PromptEntityOptions m_option;

		internal PromptEntityOptionsEventArgs(PromptEntityOptions option)
		{
			m_option = option;
		}

		public PromptEntityOptions Options
		{
			get {return m_option;}
		}
	}
}
