using System;
using Teigha.Runtime;

namespace Seltevel.Windows
{
	public partial class RibbonControl
	{
		/// <summary>
		/// The wrapper the host keeps for its ribbon control (made and kept on first use), which the
		/// host tells when the ribbon loads and when it is shown or hidden; it does not own the control.
		/// </summary>
		internal static unsafe RibbonControl Create(IntPtr unmanagedPointer)
		{
			if (unmanagedPointer == IntPtr.Zero)
				return null;
			return NonZeroWrapper.wrapNonZero((AcRibbonItem*)unmanagedPointer.ToPointer(), false) as RibbonControl;
		}

		private void CreateManagedRepresentation()
		{
			m_tabs = new RibbonTabCollection();
		}

		private void ReleaseManagedRepresentation()
		{
			m_tabs = null;
		}
	}
}
