/*
 * Hands the end of a drag to event handlers: the prompt status, plus a pick point and an offset
 * kept boxed as ValueType and returned unchanged.
 */
namespace Seltevel.EditorInput
{
	public sealed class DraggingEndedEventArgs : System.EventArgs
	{
		private PromptStatus m_status;
		private System.ValueType m_pickPoint;
		private System.ValueType m_offset;

		internal DraggingEndedEventArgs(PromptStatus status, System.ValueType pickPoint, System.ValueType offset)
		{
			m_status = status;
			m_pickPoint = pickPoint;
			m_offset = offset;
		}

		public PromptStatus Status
		{
			get {return m_status;}
		}

		public System.ValueType PickPoint
		{
			get {return m_pickPoint;}
		}

		public System.ValueType Offset
		{
			get {return m_offset;}
		}
	}
}
