/*
 * Hands the PromptDistanceOptions given to the constructor, whose parameter is named result, to
 * event handlers through Options.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptDistanceOptionsEventArgs : System.EventArgs
	{
		private PromptDistanceOptions m_option;

		internal PromptDistanceOptionsEventArgs(PromptDistanceOptions result)
		{
			m_option = result;
		}

		public PromptDistanceOptions Options
		{
			get {return m_option;}
		}
	}
}
