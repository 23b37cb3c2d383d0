using System;
using System.Collections.Generic;
using Seltevel.Runtime;
using Teigha.Runtime;

namespace Seltevel.Windows
{
  public partial class ContextMenuExtension
  {
		/// <summary>
		/// Adds the menu to the host's default context menu; the native side is made on first use.
		/// </summary>
		internal unsafe void Register()
		{
			Module1.ContextMenuExtensionImpl_register(GetImp(), null);
		}

		/// <summary>
		/// Adds the menu to the context menu of objects of the runtime class.
		/// </summary>
		internal unsafe void Register(RXClass runtimeClass)
		{
			Module1.ContextMenuExtensionImpl_register(GetImp(), runtimeClass.Name);
		}

		internal unsafe void Unregister()
		{
			if (m_imp != null)
				Module1.ContextMenuExtensionImpl_unregister(m_imp, null);
		}

		internal unsafe void Unregister(RXClass runtimeClass)
		{
			if (m_imp != null)
				Module1.ContextMenuExtensionImpl_unregister(m_imp, runtimeClass.Name);
		}

		private unsafe ContextMenuExtensionImpl * GetImp()
		{
			if (m_imp == null)
				m_imp = Module1.ContextMenuExtensionImpl_create(this);
			return m_imp;
		}

		/// <summary>
		/// The host builds its popup from the items after Popup: each item takes the next id of the
		/// shared counter, which OnCommand later matches.
		/// </summary>
		internal void AssignIds()
		{
			AssignIds(m_menuItems);
		}

		private static void AssignIds(IList<IMenuItem> items)
		{
			foreach (IMenuItem item in items)
			{
				MenuItem menuItem = item as MenuItem;
				if (menuItem != null)
				{
					menuItem.m_id = ++m_MenuId;
					AssignIds(menuItem.m_menuItems);
				}
			}
		}
  }
}
