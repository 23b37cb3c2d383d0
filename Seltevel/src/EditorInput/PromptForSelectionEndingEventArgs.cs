namespace Seltevel.EditorInput
{
	/// <summary>
	/// Built from native data when a selection prompt ends.
	/// </summary>
	public sealed class PromptForSelectionEndingEventArgs : System.EventArgs
	{
		private SelectionFlags m_flags;
		private SelectionSet m_selection;
		private unsafe AcEdSelectionSetService *m_selSetService;

		internal unsafe PromptForSelectionEndingEventArgs(PromptStatus returnStatus, int ssgetFlags, AcEdSelectionSetService *service, NativeSelectionSet *selectionSet)
		{
			// The native ssget flag integer is cast straight to SelectionFlags, so its bits are
			// kept as they are.
			m_flags = (SelectionFlags)ssgetFlags;
			// The native selection set is wrapped in a SelectionSetFullyMarshalled, and Selection
			// returns it.
			m_selection = new SelectionSetFullyMarshalled(selectionSet);
			m_selSetService = service;
		}

		public SelectionSet Selection
		{
			get {return m_selection;}
		}

		public SelectionFlags Flags
		{
			get {return m_flags;}
		}
	}
}
