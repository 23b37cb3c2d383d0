namespace Seltevel.ApplicationServices
{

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
