using System;

using Teigha.Runtime;
using Teigha.Colors;
using Teigha.GraphicsInterface;
using Teigha.DatabaseServices;
using g = Teigha.Colors.Gradient;

using RX = Seltevel.Runtime;
using AX = Teigha.Runtime;
using AWG = Teigha.GraphicsInterface;

using BDB = Seltevel.DatabaseServices;
using AcDb = Teigha.DatabaseServices;

/// <summary>
/// Host services for the drawing database; only UserBreak is answered here, the remaining overrides
/// throw when read.
/// </summary>
internal class CyvivikHostApplicationServices : Teigha.DatabaseServices.HostApplicationServices
{
    internal CyvivikHostApplicationServices(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

    /// <summary>
    /// Polls the host for a user break; any nonzero result from acedUsrBrk counts as a break
    /// request.
    /// </summary>
    public override bool UserBreak()
    {
      int result = CyvivikModule.acedUsrBrk();
      // Keeps this wrapper reachable until the native call has returned, so a finalizer cannot
      // release the underlying object mid-call.
      GC.KeepAlive(this);
      return (result != 0);
    }

    public override string
    AlternateFontName
    {
      get
      {
        throw new System.NotImplementedException();
      }
    }

    public override string
    CompanyName
    {
      get
      {
        throw new System.NotImplementedException();
      }
    }

    public override string
    FontMapFileName
    {
      get
      {
        throw new System.NotImplementedException();
      }
    }

    public override string
    LocalRootFolder
    {
      get
      {
        throw new System.NotImplementedException();
      }
    }
}

internal class CyvivikProgressMeter : Teigha.Runtime.ProgressMeter
{
    /// <summary>
    /// Reinterprets the wrapped native pointer as the host progress meter; it is only valid while
    /// the wrapper still owns a live object.
    /// </summary>
    unsafe protected AcDbHostApplicationProgressMeter* GetImpObj() { return (AcDbHostApplicationProgressMeter*)UnmanagedObject.ToPointer(); }
}

/// <summary>
/// Internal class for modeless dialog hooks.
/// </summary>
internal class FloatingFormHook : IDisposable
{
    private System.Windows.Forms.Form m_form;
    private bool m_enabled;

    public FloatingFormHook(System.Windows.Forms.Form form)
    {
        m_form = form;
        m_enabled = true;
        // The form is referenced from the event handlers, so the hook stays reachable until
        // Cleanup unsubscribes it.
        form.Load += new System.EventHandler(OnFormLoad);
        m_form.Closed += new System.EventHandler(OnFormClosed);
    }

    private void Cleanup()
    {
        // Removing with a fresh delegate works because delegates bound to the same target and
        // method compare equal.
        m_form.Load -= new System.EventHandler(OnFormLoad);
        m_form.Closed -= new System.EventHandler(OnFormClosed);

        if (!m_enabled)
        {
            m_enabled = true;
        }
    }

    public void OnFormClosed(object sender, System.EventArgs e)
    {
        if (!m_enabled)
        {
            m_enabled = true;
        }
    }

    public void OnFormLoad(object sender, System.EventArgs e)
    {
        m_enabled = true;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            Cleanup();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public class QtHostPanelHelper
{

    unsafe public QtHostPanelHelper(QtNTHostPanel* pWxPanel)
    {
        m_pHostPanel = pWxPanel;
    }

    unsafe public QtNTHostPanel* hostPanel() { return m_pHostPanel; }

    unsafe private QtNTHostPanel* m_pHostPanel;
}

public class HostPanelHelper
{

    unsafe public HostPanelHelper(WxNTHostPanel* pWxPanel)
    {
        m_pHostPanel = pWxPanel;
    }

    unsafe public WxNTHostPanel* hostPanel() { return m_pHostPanel; }

    /// <summary>
    /// Drops the stored pointer so later hostPanel calls return null instead of a stale address;
    /// nothing is freed here.
    /// </summary>
    unsafe public void clearData() { m_pHostPanel = null; }

    public void OnDisposed(object sender, EventArgs e)
    {
    }

    unsafe private WxNTHostPanel* m_pHostPanel;
}
