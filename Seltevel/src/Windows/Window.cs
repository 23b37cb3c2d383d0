using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;



namespace Seltevel.Windows
{

public partial class Window : Teigha.Runtime.DisposableWrapper, IWin32Window
{
	private unsafe void  DisposeManaged()
	{
	  System.GC.SuppressFinalize(this);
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
			DeviceIndependentLocation = Seltevel.ApplicationServices.Application.ToSystemWindowsPoint(value);
		}

		/// <summary>
		/// Sets the size of this Window.
		/// </summary>
		/// <param name="value">The new size.</param>
		public void SetSize(Size value)
		{
			// Convert System.Drawing.Size to System.Windows.Size
			DeviceIndependentSize = Seltevel.ApplicationServices.Application.ToSystemWindowsSize(value);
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
	  return (CWnd *)UnmanagedObject.ToPointer();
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

				// Convert from device independent logical coordinates
				Seltevel.ApplicationServices.Core.POINT pos = Seltevel.ApplicationServices.Core.Application.ConvertToPixelCoords(new System.Windows.Point(value.Width, value.Height));
				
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
}
