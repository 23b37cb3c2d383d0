/*
 * Event arguments for a point filter. They hold the native input record, result record and filter
 * pointers. A result wrapper is built at once, an input context is built on first read, and a
 * handler may set CallNext. Disposing drops the three pointers and the context's pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Seltevel.EditorInput {
public sealed class PointFilterEventArgs : EventArgs, IDisposable {
  private Boolean m_callNext;
  private unsafe AcEdInputPointFilterResult * m_pResultParams;
  private unsafe AcEdInputPoint * m_pInputParams;
  private InputPointContext m_context;
  private PointFilterResult m_result;
  private unsafe AcMgPointFilter * m_pFilter;
  
  internal unsafe PointFilterEventArgs (AcEdInputPoint * pInputParams, AcEdInputPointFilterResult * pResultParams, AcMgPointFilter * pFilter) {
    m_callNext = true;
    m_pResultParams = pResultParams;
    m_pInputParams = pInputParams;
    m_context = null;
    m_pFilter = pFilter;
    m_result = new PointFilterResult(m_pResultParams, m_pFilter);
  }
  
  /// <summary>
  /// The PointFilterResult built in the constructor is left as is; only the context and these three
  /// pointers are cleared.
  /// </summary>
  private unsafe void ReleaseNative () {
    InputPointContext context = m_context;
    if (context != null) {
      ((IDisposable) context).Dispose();
    }
    m_pInputParams = null;
    m_pFilter = null;
    m_pResultParams = null;
  }
  
  public Boolean CallNext {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return m_callNext;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      m_callNext = value;
    }
  }
  
  public PointFilterResult Result {
    get {
      return m_result;
    }
  }
  
  public unsafe InputPointContext Context {
    get {
      // Created once and reused. A first read after disposal would wrap a null pointer, so read it
      // only while the native records live.
      if (m_context == null) {
        m_context = new InputPointContext(m_pInputParams);
      }
      return m_context;
    }
  }
  
  protected void Dispose ([MarshalAs(UnmanagedType.U1)] Boolean disposing) {
    if (disposing) {
      ReleaseNative();
    }
  }
  
  public void Dispose () {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
