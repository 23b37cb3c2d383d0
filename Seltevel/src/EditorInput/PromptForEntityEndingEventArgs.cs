/*
 * Passes an entity prompt's PromptEntityResult to event handlers through Result, and keeps the
 * native selection-set service pointer it was built with in a private field.
 */
namespace Seltevel.EditorInput
{
	public sealed class PromptForEntityEndingEventArgs : System.EventArgs
	{
		private PromptEntityResult m_result;
		private unsafe AcEdSelectionSetService *m_selSetService;

		internal unsafe PromptForEntityEndingEventArgs(PromptEntityResult result, AcEdSelectionSetService *service)
		{
			m_result = result;
			m_selSetService = service;
		}

		public PromptEntityResult Result
		{
			get {return m_result;}
		}
	}
}
