using System;
using System.Collections.Specialized;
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

		/// <summary>
		/// Gets the tabs of the ribbon; the host shows the tabs added here.
		/// </summary>
		public RibbonTabCollection Tabs
		{
			get { return m_tabs; }
		}

		private void CreateManagedRepresentation()
		{
			m_tabs = new RibbonTabCollection();
			m_tabs.CollectionChanged += OnTabsChanged;
		}

		private void ReleaseManagedRepresentation()
		{
			if (m_tabs != null)
				m_tabs.CollectionChanged -= OnTabsChanged;
			m_tabs = null;
		}

		private unsafe void OnTabsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null)
				foreach (RibbonTab tab in e.OldItems)
					NativeMethods.RemoveRibbonTab(GetImpObj(), tab.UnmanagedObject);
			if (e.NewItems != null)
				foreach (RibbonTab tab in e.NewItems)
					NativeMethods.AddRibbonTab(GetImpObj(), tab.UnmanagedObject);
			GC.KeepAlive(this);
		}
	}
}
