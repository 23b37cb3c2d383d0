using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using Seltevel.Runtime;



namespace Seltevel.Windows
{

public partial class Window : Teigha.Runtime.DisposableWrapper, IWin32Window
{
	private unsafe void  DisposeManaged()
	{
	  System.GC.SuppressFinalize((object) this);
	  DisposeUnmanaged();
	}

		/// <summary>
		/// Gets the location of this Window.
		/// </summary>
		/// <returns>The location.</returns>
		public Point GetLocation()
		{
			return Seltevel.ApplicationServices.Application.ToSystemDrawingPoint(DeviceIndependentLocation);
		}

		/// <summary>
		/// Gets the size of this Window.
		/// </summary>
		/// <returns>The size.</returns>
		public Size GetSize()
		{
			return Seltevel.ApplicationServices.Application.ToSystemDrawingSize(DeviceIndependentSize);
		}

		/// <summary>
		/// Sets the location of this Window.
		/// </summary>
		/// <param name="value">The new location.</param>
		public void SetLocation(Point value)
		{
			// Convert System.Drawing.Point to System.Windows.Point
			Point locVal = value;
			
			System.Windows.Point p = Seltevel.ApplicationServices.Application.ToSystemWindowsPoint(locVal);
			DeviceIndependentLocation = p;
		}

		/// <summary>
		/// Sets the size of this Window.
		/// </summary>
		/// <param name="value">The new size.</param>
		public void SetSize(Size value)
		{
			// Convert System.Drawing.Size to System.Windows.Size
			Size valObj = value;
			
			System.Windows.Size s = Seltevel.ApplicationServices.Application.ToSystemWindowsSize(valObj);
			DeviceIndependentSize = s;
		}
		
		/// <summary>
		/// Gets the device-independent scale of the DPI of the window.
		/// </summary>
		/// <returns>The dpi scale.</returns>
		/// <param name="hWnd">The native Window handle;</param>
		public static unsafe System.Windows.Vector GetDeviceIndependentScale(IntPtr hWnd)
		{
			// Defaults to 1.0 on both axes, so a window whose DC can't be obtained is treated as
			// unscaled.
			System.Windows.Vector scale = new System.Windows.Vector(1.0,1.0);
			
			HWND__ *pWnd = (HWND__ *)hWnd.ToPointer();
			
			HDC__ *hdc = Module1.GetWindowDC(pWnd);
			if (hdc != null)
			{
				// In fact we will be returning a ratio of scale/base res
				scale.X = Module1.GetDeviceCaps(hdc, 88/* LOGPIXELSX */) / 96.0;
				scale.Y = Module1.GetDeviceCaps(hdc, 90/* LOGPIXELSY */) / 96.0;

				// Every GetWindowDC must be paired with ReleaseDC, or the device context leaks.
				Module1.ReleaseDC(pWnd, hdc);
			}

			return scale;
		}

	private void  DisposeUnmanaged()
	{
	  DeleteUnmanagedObject();
	}

	protected override void DeleteUnmanagedObject() {
	  // Releasing the unmanaged object closes the native window. Disposing a plain Window
	  // therefore closes what it wraps.
	  Close();
	}
	
	private protected virtual unsafe CWnd * GetWnd() {
	  System.IntPtr ptr = UnmanagedObject;

	  CWnd * cwnd = (CWnd *)ptr.ToPointer();
	  return cwnd;
	}
	
		/// <summary>
		/// Dynamically moves this Window.
		/// </summary>
		public virtual unsafe System.Windows.Point DeviceIndependentLocation {
			get {
				tagRECT rect;
				if (Module1.GetWindowRect(GetWnd(), &rect) == 0)
				    throw new System.NullReferenceException("Window handle is null");
				Seltevel.ApplicationServices.Core.POINT pos;
				pos.x = rect.left;
				pos.y = rect.top;
				return Seltevel.ApplicationServices.Core.Application.ConvertToDeviceIndependentCoords(pos);
			}
			set {
				// Get CWnd* referenced by this wrapper
				CWnd *pWnd = GetWnd();
				if (pWnd == null)
				    throw new System.NullReferenceException("Window handle is null");

				// Convert from device independent logical coordinates
				Seltevel.ApplicationServices.Core.POINT pos = Seltevel.ApplicationServices.Core.Application.ConvertToPixelCoords(value);
				// Flags 21 are SWP_NOSIZE | SWP_NOZORDER | SWP_NOACTIVATE, so only the position
				// changes; the zero width and height are ignored and the window keeps its Z order
				// and is not activated.
				Module1.SetWindowPos(pWnd, 0L, pos.x, pos.y, 0, 0, 21u);
				// Keeps the wrapper reachable until the native call returns, so it can't be
				// finalized and close the window while pWnd is in use.
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Dynamically changes the size of this Window.
		/// </summary>
		/// <value>The size.</value>
		public virtual unsafe System.Windows.Size DeviceIndependentSize {
			get {
				tagRECT rect;
				if (Module1.GetWindowRect(GetWnd(), &rect) == 0)
				    throw new System.NullReferenceException("Window handle is null");
				Seltevel.ApplicationServices.Core.POINT size;
				size.x = rect.right - rect.left;
				size.y = rect.bottom - rect.top;
				System.Windows.Point p = Seltevel.ApplicationServices.Core.Application.ConvertToDeviceIndependentCoords(size);
				return new System.Windows.Size(p.X, p.Y);
			}
			set {
				// Get CWnd* referenced by this wrapper
				CWnd *pWnd = GetWnd();
				if (pWnd == null)
				    throw new System.NullReferenceException("Window handle is null");

				System.Windows.Size sizeVal = value;
				
				// Convert from device independent logical coordinates
				Seltevel.ApplicationServices.Core.POINT pos = Seltevel.ApplicationServices.Core.Application.ConvertToPixelCoords(new System.Windows.Point(sizeVal.Width, sizeVal.Height));
				
				// Flags 22 are SWP_NOMOVE | SWP_NOZORDER | SWP_NOACTIVATE, so only the size
				// changes. The converted point carries width and height: pos.x is the pixel width
				// and pos.y the pixel height.
				Module1.SetWindowPos(pWnd, 0L, 0, 0, pos.x, pos.y, 22u);
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Sets the visibility of this Window.
		/// </summary>
		public virtual unsafe bool Visible {
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			get {
				bool visible = Module1.IsWindowVisible(GetWnd()) != 0;
				System.GC.KeepAlive(this);
				return visible;
			}
			[param: MarshalAsAttribute(UnmanagedType.U1)]
			set {
				// Change the visibility of this UIElement to the specified value
				
				// Get CWnd* referenced by this wrapper
				CWnd *pWnd = GetWnd();
				if (pWnd == null)
				    throw new System.NullReferenceException("Window handle is null");

				// 5 is SW_SHOW and 0 is SW_HIDE.
				if (value)
					Module1.ShowWindow(pWnd, 5);
				else
					Module1.ShowWindow(pWnd, 0);

				System.GC.KeepAlive(this);
			}
		}

		public unsafe FormWindowState WindowState {
			set {
				// Get CWnd* referenced by this wrapper
				CWnd *pWnd = GetWnd();
				if (pWnd == null)
				    throw new System.NullReferenceException("Window handle is null");
				// 3 is SW_MAXIMIZE, 2 is SW_MINIMIZE and 1 is SW_SHOWNORMAL. Any other state,
				// including Normal, restores the window.
				if (value == FormWindowState.Maximized)
					Module1.ShowWindow(pWnd, 3);
				else if (value == FormWindowState.Minimized)
					Module1.ShowWindow(pWnd, 2);
				else
					Module1.ShowWindow(pWnd, 1);
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Gets or sets the main icon for the window.
		/// </summary>                
		/// <value>The icon.</value>
		[Obsolete("Use GetIcon/SetIcon methods")]
		public virtual System.Drawing.Icon Icon {
			get {
				// The icon is write-only through this property, so reading it always throws.
				throw new NotSupportedException();
			}
			set {
				SetIcon(value);
			}
		}
		
		/// <summary>
		/// Gets or sets the size.
		/// </summary>
		/// <value>The size.</value>
		[Obsolete("Use GetSize/SetSize methods")]
		public virtual Size Size {
			get {
				return GetSize();
			}
			set {
				SetSize(value);
			}
		}

		/// <summary>
		/// Gets or sets the location.
		/// </summary>
		/// <value>The location.</value>
		[Obsolete("Use GetSize/SetSize methods")]
		public virtual Point Location {
			get {
				return GetLocation();
			}
			set {
				SetLocation(value);
			}
		}

  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
  protected override void Dispose(bool disposing)
  {
    // Both paths call base.Dispose in a finally block, so the base wrapper is released even if
    // closing the window throws.
    if (disposing) {
      try {
      	DisposeManaged();
      } finally {
        base.Dispose(true);
      }
    } else {
      try {
      	DisposeUnmanaged();
      } finally {
        base.Dispose(false);
      }
    }
  }
  
}

/// <summary>
/// Wraps a window this wrapper must not close. Its own dispose methods only suppress finalization,
/// and none of them calls Close.
/// </summary>
internal class NonFinalizableWindow : Window
{
  protected unsafe NonFinalizableWindow(HWND__ *hWnd) 
  	: base(hWnd, true)
  {
    bool succeeded = false;
    try {
		// Finalization is suppressed as soon as the object is constructed, so the finalizer never
		// runs for this wrapper. If suppression fails, the base is disposed at once.
		System.GC.SuppressFinalize((object) this);
	    succeeded = true;
    } finally {
      if (!succeeded)
        base.Dispose(true);
    }
  }

  public unsafe NonFinalizableWindow(CWnd *pWnd) : 
    base(pWnd, true)
  {
    bool succeeded = false;
    try {
		System.GC.SuppressFinalize((object) this);
	    succeeded = true;
    } finally {
      if (!succeeded)
        base.Dispose(true);
    }
  }

  /// <summary>
  /// The window is not this wrapper's: releasing the wrapper leaves it open.
  /// </summary>
  protected override void DeleteUnmanagedObject() {
  }

  private void  DisposeManaged()
  {
	System.GC.SuppressFinalize((object) this);
    DisposeUnmanaged();
  }
  
  private void  DisposeUnmanaged()
  {
    System.GC.SuppressFinalize((object) this);
  }

  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
  protected override void Dispose(bool disposing)
  {
    if (disposing) {
      try {
      	DisposeManaged();
      } finally { 
        base.Dispose(true);
      }
    } else {
      try {
        DisposeUnmanaged();
      } finally {
        base.Dispose(false);
      }
    }
  }
}

internal class WindowFromHandle : NonFinalizableWindow
{
  public unsafe WindowFromHandle(HWND__ *hWnd) : 
    base(hWnd)
  {
    bool succeeded = false;
    try {
		System.GC.SuppressFinalize((object) this);
	    succeeded = true;
    } finally {
      if (!succeeded)
        base.Dispose(true);
    }
  }

    private void  DisposeManaged()
    {
      System.GC.SuppressFinalize((object) this);
      DisposeUnmanaged();
    }

    private void  DisposeUnmanaged()
    {
      System.GC.SuppressFinalize((object) this);
    }

  /// <summary>
  /// The stored pointer is an HWND, not a CWnd*, so it is mapped to its CWnd on every call instead
  /// of being cast.
  /// </summary>
  private protected override unsafe CWnd * GetWnd() {
    System.IntPtr ptr = UnmanagedObject;

	CWnd * cwnd = Module1.GetWndFromHandle((HWND__ *)ptr.ToPointer());
    System.GC.KeepAlive(this);
    return cwnd;
  }

  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
  protected override void Dispose(bool disposing)
  {
    if (disposing) {
      try {
      	DisposeManaged();
      } finally {
        base.Dispose(true);
      }
    }
    else {
      try {
      	DisposeUnmanaged();
      } finally {
        base.Dispose(false);
      }
    }
  }
}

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



namespace Seltevel.ApplicationServices
{

internal sealed partial class Utilities : System.IDisposable
{
  internal Utilities()
  {
  }

  private void  DisposeManaged()
  {
  }
  
  protected void Dispose(bool disposing) {
    if (disposing) {
      DisposeManaged();
    }
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
  
  }
  }
  
  namespace Seltevel.Windows
  {
  
  public abstract class DropTarget
{
  protected DropTarget()
  {
  }

  public virtual void OnDragEnter(System.Windows.Forms.DragEventArgs e)
  {
  }

  public virtual void OnDragLeave()
  {
  }

  public virtual void OnDragOver(System.Windows.Forms.DragEventArgs e)
  {
  }

  /// <summary>
  /// Only OnDrop must be overridden. The other drag callbacks do nothing by default.
  /// </summary>
  public abstract void OnDrop(System.Windows.Forms.DragEventArgs e);

};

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
  
  /// <summary>
  /// A live view over the owner's list, not a copy, so every change goes straight to the menu.
  /// </summary>
  public sealed class MenuItemCollection : System.Collections.IList, System.Collections.Generic.IEnumerable<IMenuItem>
{
  internal Menu m_owner;
  public MenuItemCollection(Menu owner)
  {
    m_owner = owner;
  }
  
  public bool IsSynchronized{
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    get{return false;}
  }

  public bool IsFixedSize{
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    get{return false;}
  }

  public bool IsReadOnly{
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    get{return m_owner.m_menuItems.IsReadOnly;}
  }

  public int Count{get{return m_owner.m_menuItems.Count;}}
  /// <summary>
  /// SyncRoot is null, so callers can't lock on this collection.
  /// </summary>
  public object SyncRoot{get{return null;}}

  public object this[int index] {
	  get{return m_owner.m_menuItems[index];}
	  // Values are cast to IMenuItem, so any other type throws InvalidCastException.
	  set{m_owner.m_menuItems[index] = (IMenuItem) value;}
  }

  [return: MarshalAsAttribute(UnmanagedType.U1)]
  public bool Contains(object value) {
    return m_owner.m_menuItems.Contains((IMenuItem) value);
  }

  public int  Add(object value)
  {
    m_owner.m_menuItems.Add((IMenuItem)value);
    // The new item is appended, so its index is the count minus one. For example, adding to 3
    // items returns 3.
    return m_owner.m_menuItems.Count - 1;
  }

  public int  IndexOf(object value) {
    return m_owner.m_menuItems.IndexOf((IMenuItem)value);
  }

  public void Clear()
  {
    m_owner.m_menuItems.Clear();
  }

  public void RemoveAt(int index)
  {
    m_owner.m_menuItems.RemoveAt(index);
  }
  public void Remove(object value) {
    m_owner.m_menuItems.Remove((IMenuItem)value);
  }

  public void Insert(int index, object value) {
    m_owner.m_menuItems.Insert(index, (IMenuItem) value);
  }
  
  public void CopyTo(MenuItem[] array,int index)
  {
    int i=0;
    // Stops at whichever ends first, the list or the array, so a short array is filled only partly
    // and nothing is written past its end.
    while (i < m_owner.m_menuItems.Count && i + index < array.Length)
    {
        MenuItem item = (MenuItem)m_owner.m_menuItems[i];
        array[i + index] = item;
        i++;
    }
  }

  /// <summary>
  /// The non-generic overload copies nothing.
  /// </summary>
  public void CopyTo(Array array,int index)
  {
  }
  
  public IEnumerator<IMenuItem> GetEnumerator() {
  	return m_owner.m_menuItems.GetEnumerator();
  }
  
  // Local implementation of IList.GetEnumerator
  internal IEnumerator IListGetEnumerator() {
  	return GetEnumerator();
  }
  
  System.Collections.IEnumerator 
  		System.Collections.IEnumerable.GetEnumerator ()
  {
    return this.IListGetEnumerator();
  }
}

  [global::Teigha.Runtime.Wrapper("AcEdUIContext")]
  public partial class ContextMenuExtension : Menu
{
	unsafe ContextMenuExtensionImpl * m_imp;
	string m_title;
    /// <summary>
    /// The counter is static, so it is shared by all context menus.
    /// </summary>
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

namespace msclr.interop
{
  internal class context_node_base
  {
	public context_node_base ()
	{
	}
    public static bool _Needs_Context = true;
  }

  internal class UnmanagedBufferHolder : context_node_base, IDisposable
  {
    private unsafe sbyte* _ptr;

    private unsafe  void ReleaseManaged()
    {
	  Module1.FreeMemory((void *)_ptr);
      System.GC.KeepAlive(this);
    }
    
    private unsafe  void ReleaseUnmanaged()
    {
      Module1.FreeMemory((void *)_ptr);
      System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual unsafe void Dispose(bool disposing) {
      if (disposing) {
	    Module1.FreeMemory((void *)_ptr);
        System.GC.KeepAlive(this);
      }
      else {
        ReleaseUnmanaged();
      }
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
	}
  }
  
  internal class UnicodeStringMarshaler : context_node_base, IDisposable
  {
  	private IntPtr _ip;
  	public unsafe UnicodeStringMarshaler(char **_to_object, string _from_object)
  	{
			// The string is copied to unmanaged memory and the pointer is written through
			// _to_object. The pointer is valid only until this marshaler is disposed.
			IntPtr ip = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(_from_object);
			_ip = ip;
		    *(System.IntPtr *)_to_object = _ip;
	}

    private void  DisposeManaged()
    {
      FreeString();
    }
    
    private  void FreeString()
    {
		// A zero handle is skipped, so disposing is harmless when no memory was allocated.
		if (_ip != System.IntPtr.Zero)
		{
			System.Runtime.InteropServices.Marshal.FreeHGlobal(_ip);
		}
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual
    
    void Dispose(bool disposing) {
      if (disposing) {
        FreeString();
      } else {
        FreeString();
      }
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
	}
  }

  internal class marshal_context : IDisposable
  {
    internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();
    public marshal_context()
    {
    }

    private void  CleanUp()
    {
      IDisposable disposable;
      LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
      // The do-while runs only after a first successful MoveNext, so an empty list disposes
      // nothing. Entries that are not IDisposable are skipped.
      if (enumerator.MoveNext())
      do {
	  disposable = enumerator.Current as IDisposable;
	  if (disposable != null)
          disposable.Dispose();
	} while (enumerator.MoveNext());
    }
    
    protected virtual void Dispose(bool disposing) {
      if (disposing) {
        CleanUp();
      }
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
	}
  }
}


namespace Seltevel.ApplicationServices
{

  internal class DialogPersistence
 {
    public static void FormLoadHandler(
      System.Object sender,
      System.EventArgs e
      )
    {
      System.Windows.Forms.Form form = sender as System.Windows.Forms.Form;
      if (form != null)
        OnLoadForm(form);
    }

    public static void FormCloseHandler(
      System.Object sender,
      System.EventArgs e
      )
    {
      System.Windows.Forms.Form form = sender as System.Windows.Forms.Form;
      if (form != null)
        OnCloseForm(form);
    }

    public static void WindowLoadHandler(
      System.Object sender,
      System.EventArgs e
      )
    {
      System.Windows.Window form = sender as System.Windows.Window;
      if (form != null)
        OnLoadWindow(form);
    }

    public static void WindowCloseHandler(
      System.Object sender,
      System.EventArgs e
      )
    {
      System.Windows.Window form = sender as System.Windows.Window;
      if (form != null)
        OnCloseWindow(form);
    }

    private static void OnLoadForm(System.Windows.Forms.Form form)
    {
      // Saved bounds are applied only when the form asks for the Windows default location. A form
      // placed explicitly keeps its own position.
      if (form.StartPosition == System.Windows.Forms.FormStartPosition.WindowsDefaultLocation)
      {
        // Use configuration section for this dialog
        IConfigurationSection dialogSection = Application.UserConfigurationManager.OpenDialogSection(form);

        try
        {
          System.Drawing.Rectangle defaultBounds = new System.Drawing.Rectangle();
          System.Drawing.Rectangle bounds = new System.Drawing.Rectangle();

          // Read bounds from section
          defaultBounds = form.Bounds;
          bounds = defaultBounds;
          // The current bounds are passed as the default, so a dialog with nothing stored keeps
          // its present bounds.
          object loadedBounds = dialogSection.ReadProperty("Bounds", defaultBounds);
          if (loadedBounds != null)
            bounds = (System.Drawing.Rectangle)loadedBounds;

          // Only sizable forms get the stored size back. A fixed-size form is just moved, so its
          // designed size is kept.
          if (form.FormBorderStyle != System.Windows.Forms.FormBorderStyle.Sizable &&
              form.FormBorderStyle != System.Windows.Forms.FormBorderStyle.SizableToolWindow)
          {
            // If the form is not sizable, location should not be modified.
            form.Location = bounds.Location;
          }
          else
          {
            // Size the form to the last stored values
            form.Bounds = bounds;
          }
        }

        finally
        {
          // Closed in finally, so the section is released even if reading or a cast throws.
          dialogSection.Close();
        }
      }
    }

    private static void OnCloseForm(System.Windows.Forms.Form form)
    {
      IConfigurationSection dialogSection = Application.UserConfigurationManager.OpenDialogSection(form);

      try
      {
        // Store bounds to section
        System.Drawing.Rectangle bounds = form.Bounds;

        dialogSection.WriteProperty("Bounds", bounds);
      }

      finally
      {
        // Close the configuration section for dialogs
        dialogSection.Close();
      }
    }

    private static void OnLoadWindow(System.Windows.Window form)
    {
      IConfigurationSection dialogSection = Application.UserConfigurationManager.OpenDialogSection(form);
      try
      {
        System.Windows.Rect defaultBounds = System.Windows.Rect.Empty;
        System.Windows.Rect bounds = System.Windows.Rect.Empty;
        
        // Read bounds from section
        object loadedBounds = dialogSection.ReadProperty("Bounds", defaultBounds);
        // Nothing is stored, or an empty Rect was stored, so the window keeps its own placement.
        if ((loadedBounds == null) || (((System.Windows.Rect)loadedBounds).IsEmpty))
          return;
        bounds = (System.Windows.Rect)loadedBounds;

        // Size the form to the last stored values
        if (form.ResizeMode == System.Windows.ResizeMode.CanResize || form.ResizeMode == System.Windows.ResizeMode.CanResizeWithGrip)
        {
          form.Width = bounds.Width;
          form.Height = bounds.Height;
        }
        form.Left = bounds.Left;
        form.Top = bounds.Top;

        // Make sure dialog is all on the display.
        double virtualScreenLeft = System.Windows.SystemParameters.VirtualScreenLeft;
        double virtualScreenTop = System.Windows.SystemParameters.VirtualScreenTop;
        double virtualScreenWidth = System.Windows.SystemParameters.VirtualScreenWidth;
        double virtualScreenHeight = System.Windows.SystemParameters.VirtualScreenHeight;

        // Check & align to display bounds
        if (form.Left < virtualScreenLeft)
          form.Left = virtualScreenLeft;
        if (form.Top < virtualScreenTop)
          form.Top = virtualScreenTop;
        // Keeps the window inside the virtual screen. For example, with a 1920-wide screen, width
        // 400 and Left 1700, the right edge 2100 is past the screen, so Left becomes 1519. The
        // right and bottom checks compare against width and height only, not left plus width.
        if ((form.Width + form.Left) > virtualScreenWidth)
          form.Left = (virtualScreenWidth - (form.Width + 1));
        if ((form.Height + form.Top) > virtualScreenHeight)
          form.Top = (virtualScreenHeight - (form.Height + 1));
      }
      finally
      {
        dialogSection.Close();
      }
    }

    private static void OnCloseWindow(System.Windows.Window form)
    {
      IConfigurationSection dialogSection = Application.UserConfigurationManager.OpenDialogSection(form);
      try
      {
        // Store bounds to section
        System.Windows.Rect bounds = new System.Windows.Rect(form.Left, form.Top, form.Width, form.Height);
        dialogSection.WriteProperty("Bounds", bounds);
      }
      finally
      {
        dialogSection.Close();
      }
    }
  }
  
internal partial class FormsMessageLoop
{
    internal static void OnWinformsEnterThreadModal(System.Object sender, System.EventArgs e)
    {
      // So we know to restore back to this sync context when the Winform is
      // done with its internal msg loop.
      m_prevSyncContext = System.Threading.SynchronizationContext.Current;

      // This takes care of proper Windows forms I/O behavior when Winforms
      // are invoked from inside a managed loop. By installing this sync context,
      // Windows forms will know that we are in some custom msg loop and 
      // will act accordingly.
      System.Threading.SynchronizationContext.SetSynchronizationContext(
          new System.Windows.Forms.WindowsFormsSynchronizationContext() );
    }

    internal static void OnWinformsLeaveThreadModal(System.Object sender, System.EventArgs e)
    {
      System.Threading.SynchronizationContext.SetSynchronizationContext(m_prevSyncContext);
    }

    // A callback inside the application's custom msg loop.
    internal static bool MessageLoopCallback()
    {
      return false;
    }

    internal static void OnWinformOpened(System.Object sender, System.EventArgs e)
    {
      s_ctActiveWinforms++;

      // Hooks are added only on the first open form and removed only when the count drops back to
      // 0. Opened and closed calls must therefore pair, or the hooks stay attached or come off too
      // early.
      if (s_ctActiveWinforms == 1)
      {
        Seltevel.ApplicationServices.Application.PreTranslateMessage += new Seltevel.ApplicationServices.PreTranslateMessageEventHandler(OnPreTranslateMessageForWinforms);
        Seltevel.ApplicationServices.Application.Idle += new System.EventHandler(OnIdleForWinforms);
      }
    }

    internal static void OnWinformClosed(System.Object sender, System.EventArgs e)
    {
      s_ctActiveWinforms--;

      if (s_ctActiveWinforms == 0)
      {
        Seltevel.ApplicationServices.Application.PreTranslateMessage -= new Seltevel.ApplicationServices.PreTranslateMessageEventHandler(OnPreTranslateMessageForWinforms);
        Seltevel.ApplicationServices.Application.Idle -= new System.EventHandler(OnIdleForWinforms);
      }
    }

    private static void OnIdleForWinforms(System.Object sender, System.EventArgs e)
    {
      // Flush the Winforms msgQ.
      System.Windows.Forms.Application.RaiseIdle(e);
    }

    private static unsafe bool isModelessWinform(HWND__* hWnd)
    {
      System.IntPtr hWndNative = new System.IntPtr(hWnd);
      System.Object csObj = System.Windows.Forms.Control.FromHandle(hWndNative);

      System.Windows.Forms.Form csForm = csObj as System.Windows.Forms.Form;
      // True only for a Windows Forms Form that is shown modeless. Plain controls and foreign
      // windows return false.
      return (csForm != null) && !(csForm.Modal);
    }

    // The sync context to restore when a Winform leaves its modal loop.
    private static System.Threading.SynchronizationContext m_prevSyncContext=null;

    // How many Winforms are open at any given time
    private static uint s_ctActiveWinforms=0;
  }

}

namespace Seltevel.EditorInput
{
    public class PromptResult
    {
        internal PromptResult()
        {
        }
        internal unsafe PromptResult(int resNum,  char *stringRes)
        {
            m_state = (global::Seltevel.EditorInput.PromptStatus)resNum;
            // Builds the string from a null-terminated native buffer, so the buffer must be
            // terminated.
            m_promptRes = new string(stringRes);
        }
        internal PromptResult(PromptStatus st, string stringRes)
        {
            m_state = st;
            m_promptRes = stringRes;
        }

        internal void SetStatus(PromptStatus val)
        {
            m_state = val;
        }
        internal void SetStringResult(string val)
        {
            m_promptRes = val;
        }

        internal virtual void SetValue(object val) {
            m_promptRes = (string)val;
        }
        
        public string ToString(IFormatProvider provider)
        {
			object [] ppArgs = new object[2]{m_state, m_promptRes};
            return System.String.Format(provider, "( {0}, {1} )", ppArgs);
        }        
        
        public override string ToString()
        {
			// A null provider means the current culture is used. The result reads as "( status,
			// text )".
			return ToString(null);
		}

        public PromptStatus Status
        {
            get { return m_state; }
        }

        public string StringResult
        {
            get { return m_promptRes; }
        }

        private PromptStatus m_state;
        private string m_promptRes;
    }
}
