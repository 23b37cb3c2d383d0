// Stands in for the native CAD host: its windows. A window (CWnd*) is a native block whose state is a
// NativeWindow holding the Windows Forms control that shows it; an HWND is that control's own handle.
// These are the Win32/MFC-like calls of the global Module1 that Seltevel.Windows makes on them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>The state of a host window: the control that shows it.</summary>
internal class NativeWindow
{
    private static readonly Dictionary<Control, IntPtr> s_byControl = new Dictionary<Control, IntPtr>();

    public Control Control;

    /// <summary>The icon handle given by SetIcon.</summary>
    public IntPtr Icon;

    internal static unsafe NativeWindow Get(void* wnd) => NativeObjects.Get<NativeWindow>(wnd);

    internal static unsafe Control ControlOf(void* wnd) => Get(wnd)?.Control;

    /// <summary>The window block of a control, made on first use (as the host's CWnd::FromHandle).</summary>
    internal static IntPtr Of(Control control)
    {
        if (control == null)
            return IntPtr.Zero;
        lock (s_byControl)
        {
            if (!s_byControl.TryGetValue(control, out IntPtr p))
                s_byControl[control] = p = NativeObjects.New(new NativeWindow { Control = control });
            return p;
        }
    }

    /// <summary>Records a window block made by another part of the stand-in for its control.</summary>
    internal static IntPtr Register(NativeWindow window)
    {
        IntPtr p = NativeObjects.New(window);
        lock (s_byControl)
            s_byControl[window.Control] = p;
        return p;
    }

    /// <summary>The host's main window: the frame that owns palette sets, panels and the status bar.</summary>
    internal static Form MainWindow => NativeDocument.MainWindow;

    /// <summary>
    /// Docks a window on a side of the main window, in part index of count equal parts of that side;
    /// a window with no side, or with no main window, stays where it is.
    /// </summary>
    internal static void DockOn(Control window, Seltevel.Windows.DockSides side, int index, int count)
    {
        Form main = MainWindow;
        if (main == null)
            return;
        Rectangle frame = main.Bounds;
        Size size = window.Size;
        int share = (side == Seltevel.Windows.DockSides.Left || side == Seltevel.Windows.DockSides.Right ? frame.Height : frame.Width) / Math.Max(1, count);
        switch (side)
        {
            case Seltevel.Windows.DockSides.Left:
                window.Bounds = new Rectangle(frame.Left, frame.Top + index * share, size.Width, share);
                break;
            case Seltevel.Windows.DockSides.Right:
                window.Bounds = new Rectangle(frame.Right - size.Width, frame.Top + index * share, size.Width, share);
                break;
            case Seltevel.Windows.DockSides.Top:
                window.Bounds = new Rectangle(frame.Left + index * share, frame.Top, share, size.Height);
                break;
            case Seltevel.Windows.DockSides.Bottom:
                window.Bounds = new Rectangle(frame.Left + index * share, frame.Bottom - size.Height, share, size.Height);
                break;
        }
    }

    /// <summary>Closes the window; a palette set or panel first tells its owner.</summary>
    internal virtual void Destroy()
    {
        lock (s_byControl)
            s_byControl.Remove(Control);
        if (!Control.IsDisposed)
            Control.Dispose();
    }

    /// <summary>Scale of the window's screen to 96 dpi.</summary>
    internal static float Scale(Control control, bool vertical)
    {
        using (Graphics g = control.CreateGraphics())
            return (vertical ? g.DpiY : g.DpiX) / 96f;
    }
}

internal static unsafe partial class Module1
{
    private const int LOGPIXELSX = 88;
    private const int LOGPIXELSY = 90;

    /// <summary>A device context (a native block holding the window's control) for the window.</summary>
    internal static HDC__* GetWindowDC(HWND__* hWnd)
    {
        Control control = Control.FromHandle((IntPtr)hWnd) ?? NativeWindow.MainWindow;
        return control == null ? null : (HDC__*)NativeObjects.New(control);
    }

    /// <summary>LOGPIXELSX/LOGPIXELSY: the dots per inch of the screen the window is on; other indexes 0.</summary>
    internal static int GetDeviceCaps(HDC__* hdc, int index)
    {
        Control control = NativeObjects.Get<Control>(hdc);
        if (control == null || (index != LOGPIXELSX && index != LOGPIXELSY))
            return 0;
        return (int)Math.Round(NativeWindow.Scale(control, index == LOGPIXELSY) * 96f);
    }

    internal static int ReleaseDC(HWND__* hWnd, HDC__* hdc)
    {
        return NativeObjects.Free(hdc) ? 1 : 0;
    }

    /// <summary>Moves (unless SWP_NOMOVE) and sizes (unless SWP_NOSIZE) the window, in pixels.</summary>
    internal static int SetWindowPos(CWnd* wnd, long insertAfter, int x, int y, int cx, int cy, uint flags)
    {
        Control control = NativeWindow.ControlOf(wnd);
        if (control == null)
            return 0;
        if ((flags & 0x2) == 0)
            control.Location = new Point(x, y);
        if ((flags & 0x1) == 0)
            control.Size = new Size(cx, cy);
        return 1;
    }

    /// <summary>SW_HIDE 0, SW_SHOWNORMAL 1, SW_MINIMIZE 2, SW_MAXIMIZE 3, SW_SHOW 5; returns 1 if it was visible.</summary>
    internal static int ShowWindow(CWnd* wnd, int cmd)
    {
        Control control = NativeWindow.ControlOf(wnd);
        if (control == null)
            return 0;
        bool wasVisible = control.Visible;
        Form form = control as Form;
        if (form != null && form.Owner == null && form != NativeWindow.MainWindow && NativeWindow.MainWindow != null)
            form.Owner = NativeWindow.MainWindow;
        switch (cmd)
        {
            case 0:
                control.Visible = false;
                break;
            case 1:
            case 2:
            case 3:
                if (form != null)
                    form.WindowState = cmd == 3 ? FormWindowState.Maximized : cmd == 2 ? FormWindowState.Minimized : FormWindowState.Normal;
                control.Visible = true;
                break;
            default:
                control.Visible = true;
                break;
        }
        return wasVisible ? 1 : 0;
    }

    internal static int IsWindowVisible(CWnd* wnd)
    {
        Control control = NativeWindow.ControlOf(wnd);
        return control != null && control.Visible ? 1 : 0;
    }

    /// <summary>The window's bounds in pixels (screen coordinates for a top-level window).</summary>
    internal static int GetWindowRect(CWnd* wnd, tagRECT* rect)
    {
        Control control = NativeWindow.ControlOf(wnd);
        if (control == null)
            return 0;
        Rectangle bounds = control.Bounds;
        rect->left = bounds.Left;
        rect->top = bounds.Top;
        rect->right = bounds.Right;
        rect->bottom = bounds.Bottom;
        return 1;
    }

    internal static CWnd* GetWndFromHandle(HWND__* hWnd)
    {
        return (CWnd*)NativeWindow.Of(Control.FromHandle((IntPtr)hWnd));
    }

    internal static HWND__* GetSafeHwnd(CWnd* wnd)
    {
        Control control = NativeWindow.ControlOf(wnd);
        return control == null ? null : (HWND__*)control.Handle;
    }

    internal static int DestroyWindow(CWnd* wnd)
    {
        NativeWindow window = NativeWindow.Get(wnd);
        if (window == null)
            return 0;
        window.Destroy();
        NativeObjects.Free(wnd);
        return 1;
    }

    internal static void SetIcon(CWnd* wnd, HICON__* icon, int bigIcon)
    {
        NativeWindow window = NativeWindow.Get(wnd);
        if (window != null)
            window.Icon = (IntPtr)icon;
    }

    internal static string GetWindowText(CWnd* wnd)
    {
        return NativeWindow.ControlOf(wnd)?.Text;
    }

    /// <summary>The host's main frame window.</summary>
    internal static CFrameWnd* acedGetAcadFrame()
    {
        return (CFrameWnd*)NativeWindow.Of(NativeWindow.MainWindow);
    }

    /// <summary>Frees memory the host allocated for the caller; null is ignored.</summary>
    internal static void FreeMemory(void* p)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }
}

internal static unsafe partial class Module1
{
    /// <summary>A native copy of a text for a result buffer (kept for the life of the process).</summary>
    internal static char* acutNewString(string text)
    {
        return NativeObjects.String(text);
    }
}
