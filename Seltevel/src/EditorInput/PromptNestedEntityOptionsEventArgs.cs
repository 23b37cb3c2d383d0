/*
 * Hands the PromptNestedEntityOptions given to the constructor to event handlers through the
 * read-only Options property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptNestedEntityOptionsEventArgs : System.EventArgs
	{
		private PromptNestedEntityOptions m_option;

		internal PromptNestedEntityOptionsEventArgs(PromptNestedEntityOptions option)
		{
			m_option = option;
		}

		public PromptNestedEntityOptions Options
		{
			get {return m_option;}
		}
	}
}
