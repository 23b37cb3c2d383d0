using System;
using System.Drawing;
using System.Windows.Forms;

namespace Seltevel.Windows
{
	public partial class Window
	{
		/// <summary>
		/// Wraps a host window; with autoDelete, disposing the wrapper closes it.
		/// </summary>
		internal unsafe Window(CWnd *pWnd, bool autoDelete)
			: base(new IntPtr(pWnd), autoDelete)
		{
		}

		internal unsafe Window(HWND__ *hWnd, bool autoDelete)
			: base(new IntPtr(hWnd), autoDelete)
		{
		}

		/// <summary>
		/// Gets the native window handle.
		/// </summary>
		public unsafe IntPtr Handle {
			get {
				IntPtr handle = new IntPtr(Module1.GetSafeHwnd(GetWnd()));
				System.GC.KeepAlive(this);
				return handle;
			}
		}

		/// <summary>
		/// Gets the window text.
		/// </summary>
		public unsafe string Name {
			get {
				string name = Module1.GetWindowText(GetWnd());
				System.GC.KeepAlive(this);
				return name;
			}
		}

		/// <summary>
		/// Closes the window.
		/// </summary>
		public unsafe void Close()
		{
			CWnd *pWnd = GetWnd();
			if (pWnd != null)
				Module1.DestroyWindow(pWnd);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Sets the icon of the window.
		/// </summary>
		public unsafe void SetIcon(Icon value)
		{
			CWnd *pWnd = GetWnd();
			if (pWnd == null)
				throw new System.NullReferenceException("Window handle is null");
			Module1.SetIcon(pWnd, value == null ? null : (HICON__ *)value.Handle.ToPointer(), 1);
			System.GC.KeepAlive(this);
		}
	}
}
