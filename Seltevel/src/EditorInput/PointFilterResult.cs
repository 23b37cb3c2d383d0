/*
 * Wraps a native input-point filter result and reads and writes its tooltip text, object-snap
 * glyph flag and retry flag straight through NativeMethods on the stored pointer. Each accessor
 * calls GC.KeepAlive(this) after its native call, so the wrapper cannot be collected while that
 * call is still using its pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Seltevel.EditorInput {
public sealed class PointFilterResult : object, IDisposable {
  private unsafe AcEdInputPointFilterResult * m_pImp;
  private unsafe AcMgPointFilter * m_pFilter;
  
  public unsafe PointFilterResult (AcEdInputPointFilterResult * @params, AcMgPointFilter * pFilter) {
    this.m_pImp = @params;
    this.m_pFilter = pFilter;
  }
  
  public unsafe String ToolTipText {
    get {
      // The String(char*) constructor copies the native text up to its terminating null, so the
      // returned string stays valid after the call.
      String toolTip = new String(NativeMethods.GetToolTipText(m_pImp));
      GC.KeepAlive(this);
      return toolTip;
    }
  }
  
  public unsafe Boolean DisplayObjectSnapGlyph {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      Boolean display = NativeMethods.GetDisplayObjectSnapGlyph(m_pImp);
      GC.KeepAlive(this);
      return display;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      NativeMethods.SetDisplayObjectSnapGlyph(m_pImp, value);
      GC.KeepAlive(this);
    }
  }
  
  public unsafe Boolean Retry {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      Boolean retry = NativeMethods.GetRetry(m_pImp);
      GC.KeepAlive(this);
      return retry;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      NativeMethods.SetRetry(m_pImp, value);
      GC.KeepAlive(this);
    }
  }
  
  protected void Dispose ([MarshalAs(UnmanagedType.U1)] Boolean disposing) {
  }
  
  public void Dispose () {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
