/*
 * Hands the PromptAngleOptions given to the constructor to event handlers through the Options
 * property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptAngleOptionsEventArgs : System.EventArgs
	{
		private PromptAngleOptions m_option;

		internal PromptAngleOptionsEventArgs(PromptAngleOptions option)
		{
			m_option = option;
		}

		public PromptAngleOptions Options
		{
			get {return m_option;}
		}
	}
}
