/*
 * Contract for a menu item with a Click event and settable icon, text, checked, visible and
 * enabled state.
 */
using System;
using System.Resources;
using System.Drawing;

namespace Seltevel.Runtime
{
	public interface IMenuItem
	{
		event EventHandler Click;

		Icon Icon
		{
			get;
			set;
		}

		bool Checked
		{
			get;
			set;
		}

		bool Visible
		{
			get;
			set;
		}

		bool Enabled
		{
			get;
			set;
		}

		string Text
		{
			get;
			set;
		}
	}
}
