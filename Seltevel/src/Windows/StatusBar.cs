using System;

namespace Seltevel.Windows
{

	/// <summary>
	/// Provides methods and data for managing the Status Bar of the application.
	/// </summary>
	public sealed class StatusBar
	{
		/// <summary>
		/// Gets the Window encompassing the StatusBar.
		/// </summary>
		public unsafe Window Window {
			get {
	  			HWND__ *nativeHwnd = Module1.acedGetStatusBarHwnd(m_pImpObj);
	  		    GC.KeepAlive(this);
			  	// A new non-owning wrapper is made on each access, so disposing it leaves the
			  	// host's status bar window open.
			  	return new WindowFromHandle(nativeHwnd);
			}
		}
		
		/// <summary>
		/// Gets the TrayItems collection used in StatusBar.
		/// </summary>
		public unsafe TrayItemCollection TrayItems {
			get {
				// A new collection is made on each access. It holds the same native status bar
				// pointer and does not own it.
				return new TrayItemCollection(m_pImpObj);
			}
		}
		
		/// <summary>
		/// Gets the Panes collection used in StatusBar.
		/// </summary>
		public unsafe PaneCollection Panes {
			get {
				return new PaneCollection(m_pImpObj);
			}
		}
		
		/// <summary>
		/// This wrapper does not own impObj and never frees it; the pointer must stay valid as long
		/// as the wrapper is used.
		/// </summary>
		internal static unsafe StatusBar Create(AcApStatusBar *impObj) {
			return new StatusBar(impObj);
		}

		internal unsafe AcApStatusBar *GetImpObj() {
			return m_pImpObj;
		}
		

		protected unsafe StatusBar(AcApStatusBar *impObj) {
			this.m_pImpObj = impObj;
		}

		private unsafe AcApStatusBar *m_pImpObj;
	}
}
