/*
 * Passes the prompt text of a drag to event handlers through a read-only property.
 */
namespace Seltevel.EditorInput
{
	public sealed class DraggingEventArgs : System.EventArgs
	{
		private string m_prompt;

		public DraggingEventArgs(string prompt)
		{
			m_prompt = prompt;
		}

		public string Prompt
		{
			get {return m_prompt;}
		}
	}
}
