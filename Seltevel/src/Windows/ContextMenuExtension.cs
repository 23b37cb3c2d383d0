/*
 * Holds a context menu's title, its native counterpart and its Popup handlers, which OnPopup
 * calls. The static counter hands out item ids shared by all instances.
 */
using System;

namespace Seltevel.Windows
{

  [global::Teigha.Runtime.Wrapper("AcEdUIContext")]
  public partial class ContextMenuExtension : Menu
{
	/// <summary>
	/// Stays null until the first Register call creates it through GetImp.
	/// </summary>
	unsafe ContextMenuExtensionImpl * m_imp;
	string m_title;
    static uint m_MenuId = 0;
    internal EventHandler m_PopupEvent;

		public ContextMenuExtension() : base()
		{
		}

  		public string Title {get{return m_title;}set{m_title = value;}}

		public event System.EventHandler Popup {
			add {
				m_PopupEvent += value;
			}
			remove {
				m_PopupEvent -= value;
			}
		}

		internal void OnPopup(System.EventArgs eventArgs) {
			if (m_PopupEvent != null)
				m_PopupEvent(this, eventArgs);
		}
  }
}
