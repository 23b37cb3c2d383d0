using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.IO;
using Seltevel;
using Seltevel.Runtime;
using Seltevel.ApplicationServices;
using Seltevel.EditorInput;
using Seltevel.GraphicsInterface;
using Seltevel.PlottingServices;
using Seltevel.Colors;
using Seltevel.Plugins;
using Seltevel.Windows;
using Seltevel.PublishInterface;
using Seltevel.BR;
using Seltevel.Internal;
using Seltevel.LayerManager;
using Seltevel.Threading;
using Seltevel.Parametric;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.DataExchange;
using Teigha.DataLinks;
using Teigha.Geometry;
using Teigha.LayoutManager;
using Teigha.UsrTraits;
using Teigha.Plctrans;
using Teigha.Runtime;
using c;

namespace Seltevel.EditorInput {
/// <summary>
/// Wraps a native point-filter result. The wrapper does not own either pointer, and nothing in this
/// class frees them.
/// </summary>
public sealed class PointFilterResult : object, IDisposable {
  private unsafe AcEdInputPointFilterResult * m_pImp;
  private unsafe AcMgPointFilter * m_pFilter;
  
  public unsafe PointFilterResult (AcEdInputPointFilterResult * @params, AcMgPointFilter * pFilter) {
    this.m_pImp = @params;
    this.m_pFilter = pFilter;
  }
  
  public unsafe String ToolTipText {
    get {
      // Copies the native characters into a managed string. KeepAlive keeps the wrapper reachable
      // until the native read has finished.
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
