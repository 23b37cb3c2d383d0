using System.Collections.Generic;
using Seltevel.Runtime;

namespace Seltevel.Windows
{

  public abstract class Menu
{
	internal IList<IMenuItem> m_menuItems;
	
	protected Menu()
	{
		this.m_menuItems = new List<IMenuItem>();
	}
	
	/// <summary>
	/// Gets the collection of menu items in this menu.
	/// </summary>
	public virtual MenuItemCollection MenuItems {
		get {
			return new MenuItemCollection(this);
		}
	}

};
}
