using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using Seltevel.Runtime;

namespace Seltevel.Windows
{

  public class MenuItem : Menu, IMenuItem
{
	internal EventHandler m_ClickedEvent;
	internal uint m_id;
	string m_text;
	string m_value;
	bool m_enabled;
	bool m_visible;
	bool m_checked;
	Icon m_icon;

	public MenuItem(string itemName) : base()
	{
	  m_text = itemName;
	  m_value = "";
	  m_enabled = true;
	  m_visible = true;
	  m_checked = false;
	  // The id starts at 0. Until an id is given, a command with id 0 matches this item.
	  m_id = 0;
	}

	public MenuItem(string itemName, Icon icon)
		: base()
	{
	  m_text = itemName;
	  m_icon = icon;
	  m_value = "";
	  m_enabled = true;
	  m_visible = true;
	  m_checked = false;
	  m_id = 0;
	}

	/// <summary>
	/// Gets the Icon for the MenuItem.
	/// </summary>
	public virtual Icon Icon {
		get {
			return m_icon;
		}
		set {
			m_icon = value;
		}
	}

	/// <summary>
	/// Gets or sets whether the MenuItem should be checked.
	/// </summary>
	public virtual bool Checked {
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		get {
			return m_checked;
		}
		[param: MarshalAsAttribute(UnmanagedType.U1)]
		set {
			m_checked = value;
		}
	}

	/// <summary>
	/// Gets or sets the Visibility of the MenuItem.
	/// </summary>
	public virtual bool Visible {
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		get {
			return m_visible;
		}
		[param: MarshalAsAttribute(UnmanagedType.U1)]
		set {
			m_visible = value;
		}
	}

	/// <summary>
	/// Gets or sets the Enabled state of the MenuItem.
	/// </summary>
	public virtual bool Enabled {
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		get  {
			return m_enabled;
		}
		[param: MarshalAsAttribute(UnmanagedType.U1)]
		set{
			m_enabled = value;
		}
	}

	/// <summary>
	/// Gets or sets the Text displayed for the MenuItem.
	/// </summary>
	public virtual string Text {
		get {
			return m_text;
		}
		set {
			m_text = value;
		}
	}

	/// <summary>
	/// Gets the Submenus of this MenuItem.
	/// </summary>
	public virtual IEnumerable<IMenuItem> Items {
		get {
			return m_menuItems;
		}
	}

	/// <summary>
	/// OnCommand for this MenuItem.
	/// </summary>
	internal void OnCommand(uint id) {
		// If we have any children, tell them...
		if (m_menuItems.Count > 0)
		{
			// A parent item is never clicked itself; the command id is passed down to its
			// children. Only a leaf whose id matches raises Click. The cast assumes every child is
			// a MenuItem, and any other IMenuItem throws InvalidCastException.
			IEnumerator e = m_menuItems.GetEnumerator();
			while (e.MoveNext())
				((MenuItem)e.Current).OnCommand(id);
		}
		else if (id == m_id) {
			OnClicked(EventArgs.Empty);
		}
	}

	/// <summary>
	/// OnClicked for this MenuItem.
	/// </summary>
	/// <param name="eventArgs">EventArgs which may change behavior of the Call.</param>
	public virtual void OnClicked(System.EventArgs eventArgs) {
		// Checked first because a delegate with no handlers is null.
		if (m_ClickedEvent != null)
			m_ClickedEvent(this, eventArgs);
	}

	public virtual event System.EventHandler Click {
		add {
			m_ClickedEvent += value;
		}
		remove {
			m_ClickedEvent -= value;
		}
	}
}
}
