using System;
using Teigha.Runtime;

namespace Seltevel.Windows
{
	public partial class RibbonControl
	{
		/// <summary>
		/// Wraps the host's ribbon control; the host keeps it, so the wrapper does not own it.
		/// </summary>
		internal static RibbonControl Create(IntPtr unmanagedPointer)
		{
			if (unmanagedPointer == IntPtr.Zero)
				return null;
			RibbonControl control = new RibbonControl(unmanagedPointer, false);
			// The host tells its wrappers when the ribbon loads and when it is shown or hidden.
			NativeMethods.RibbonItemHooks(control);
			return control;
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
