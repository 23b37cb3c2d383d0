/*
 * Declares the user32 calls the container uses, plus static entry points that work on one shared
 * palette held in HostSingleton.Instance. PitPalette_EnsurePanel creates it; until then, the show,
 * hide, handle and child-dialog functions do nothing or return IntPtr.Zero.
 * CPITPropertyPaletteUiContainerCLR sets the palette's title, minimum size, stack and icon. It
 * handles panel state changes by resizing the hosted dialog and calling
 * PitPalette_RefreshSelection, and it unhooks that handler before the base releases the panel.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using PitPalette;

internal unsafe partial class Module1
{
  /// <summary>
  /// SetLastError keeps the Win32 error code of each call available to the caller.
  /// </summary>
  [DllImport("user32.dll", EntryPoint = "SetWindowPos", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

  [DllImport("user32.dll", EntryPoint = "SetWindowLongPtrW", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern long SetWindowLongPtrW(IntPtr hWnd, int index, long newLong);

  [DllImport("user32.dll", EntryPoint = "GetWindowLongPtrW", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern long GetWindowLongPtrW(IntPtr hWnd, int index);

  [DllImport("user32.dll", EntryPoint = "LoadStringW", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int LoadStringW(IntPtr hInstance, uint id, char* buffer, int bufferMax);

  [DllImport("user32.dll", EntryPoint = "IsWindow", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int IsWindow(IntPtr hWnd);

  [DllImport("user32.dll", EntryPoint = "DestroyIcon", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int DestroyIcon(IntPtr hIcon);

  [DllImport("user32.dll", EntryPoint = "SetParent", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

  [DllImport("user32.dll", EntryPoint = "LoadImageW", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern IntPtr LoadImageW(IntPtr hInstance, char* name, uint type, int cx, int cy, uint load);

  [MethodImpl(MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static partial void PitPalette_RefreshSelection();

  /// <summary>
  /// Creating the instance runs the whole subclass constructor, so afterwards the panel exists but
  /// is hidden; a second call keeps the existing instance.
  /// </summary>
  internal static void PitPalette_EnsurePanel()
  {
    if (HostSingleton.Instance == null)
      HostSingleton.Instance = new CPITPropertyPaletteUiContainerCLR();
  }

  internal static void PitPalette_ShowPanel()
  {
    CPITPropertyPaletteUiContainerCLR host = HostSingleton.Instance;
    if (host != null)
        host.Show();
  }

  internal static void PitPalette_HidePanel()
  {
    CPITPropertyPaletteUiContainerCLR host = HostSingleton.Instance;
    if (host != null)
        host.Hide();
  }

  internal static IntPtr PitPalette_GetHostHwnd()
  {
    CPITPropertyPaletteUiContainerCLR host = HostSingleton.Instance;
    if (host == null)
      {
        return IntPtr.Zero;
      }
    // May create the host window, because it reads the host's Handle.
    return host.GetHostHwnd();
  }

  internal static void PitPalette_SetChildDialogHandle(IntPtr hDlg)
  {
    CPITPropertyPaletteUiContainerCLR host = HostSingleton.Instance;
    if (host != null)
      {
        // Reparents hDlg into the host, or caches it until the host window exists.
        host.SetChildDialogHandle(hDlg);
      }
  }
}

namespace PitPalette
{
    internal class CPITPropertyPaletteUiContainerCLR : CPITUiContainerCLR.CPITUiContainerCLR
        {
            public CPITPropertyPaletteUiContainerCLR()
            {
                bool fInitialized = false;
                try
                {
                    // The same string serves as both the panel id and the panel title.
                    string containerTitle = LoadStringFromNativeResource(5225u);
                    Size minimumSize = new Size(300, 600);
                    CPITUiContainerCLRLateInit(
                        containerTitle,
                        containerTitle,
                        "PropertyTab",
                        minimumSize,
                        "RDOCK",
                        20
                    );
                    // The panel was created by the late init; this handler is removed again in
                    // ReleaseManaged.
                    if (m_hCyvivikPanel != null)
                        m_hCyvivikPanel.StateChanged += OnPanelStateChanged;

                    // Set panel icon from native resource
                    SetPanelIconFromNativeResource(1045u);
                    // Set last, so any exception above leaves it false and the finally block
                    // disposes the partly built host and panel before the exception propagates.
                    fInitialized = true;
                }
                finally
                {
                    if (!fInitialized)
                        base.Dispose(true);
                }
            }

        /// <summary>
        /// Being private, it hides the base ReleaseManaged rather than overriding it. Dispose calls
        /// it before the base release, while m_hCyvivikPanel is still set.
        /// </summary>
        private void ReleaseManaged()
            {
                if (m_hCyvivikPanel != null)
                    m_hCyvivikPanel.StateChanged -= OnPanelStateChanged;
            }

        public IntPtr GetHostHwnd()
            {
                return GetHostHandle();
            }

        public void SetChildDialogHandle(IntPtr _hChildDialog)
        {
            SetHostedControlFromNative(_hChildDialog);
        }

        private void OnPanelStateChanged(object _sender, Seltevel.Windows.PanelStateEventArgs _e)
        {
            // After a state change the host may have a new size, so the child dialog is refit
            // before the selection is refreshed.
            ResizeHostedNativeChild();
            Module1.PitPalette_RefreshSelection();
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        ReleaseManaged();
                    }
                    finally
                    {
                        // The finally block makes the base still hide the panel and dispose the
                        // host even if unhooking throws.
                        base.Dispose(true);
                    }
                }
                else
                {
                    base.Dispose(false);
                }
            }
        }

    /// <summary>
    /// Holds the single palette shared by the Module1 entry points; it is null until
    /// PitPalette_EnsurePanel runs.
    /// </summary>
    internal static class HostSingleton
        {
        public static CPITPropertyPaletteUiContainerCLR Instance;
        }
}
