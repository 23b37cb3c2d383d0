/*
 * Hands the PromptNestedEntityResult given to the constructor to event handlers through the
 * read-only Result property.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptNestedEntityResultEventArgs : System.EventArgs
	{
		private PromptNestedEntityResult m_result;

		internal PromptNestedEntityResultEventArgs(PromptNestedEntityResult result)
		{
			m_result = result;
		}

		public PromptNestedEntityResult Result
		{
			get {return m_result;}
		}
	}
}
