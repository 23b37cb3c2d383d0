/*
 * Wraps a native plot page info object through a raw pointer field, not a DisposableWrapper base.
 * It either adopts a pointer given to the internal constructor, or allocates and constructs its
 * own. Each count property reads through that pointer and calls GC.KeepAlive after the call.
 * Dispose(true) hands cleanup to DestroyImpObj, while Dispose(false) does nothing.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Seltevel.PlottingServices
{
public partial class PlotPageInfo : IDisposable
{
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
      this.DestroyImpObj();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }

  internal unsafe PlotPageInfo(AcPlPlotPageInfo* p_PltPagInf) => this.p_PltPagInfo = p_PltPagInf;

  public unsafe PlotPageInfo()
  {
    AcPlPlotPageInfo* allocated = (AcPlPlotPageInfo*) Module1.tiq(16UL);
    bool constructed = false;
    AcPlPlotPageInfo* info;
    try {
      if (allocated != null) {
        info = Module1.tio(allocated);
        constructed = true;
      } else {
        info = null;
        constructed = true;
      }
    }
    finally {
      // constructed stays false only if tio throws; the raw 16-byte block is then released through
      // the unwind helper with rvi. A null allocation leaves the pointer null.
      if (!constructed)
        Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.rvi, (void*) allocated);
    }
    this.p_PltPagInfo = info;
    GC.KeepAlive(this);
  }

  internal unsafe AcPlPlotPageInfo* GetImpObj() => this.p_PltPagInfo;

  public unsafe int EntityCount
  {
    get
    {
      int num = Module1.tmk(this.p_PltPagInfo);
      GC.KeepAlive(this);
      return num;
    }
  }

  public unsafe int GradientCount
  {
    get
    {
      int num = Module1.tmj(this.p_PltPagInfo);
      GC.KeepAlive(this);
      return num;
    }
  }

  public unsafe int OleObjectCount
  {
    get
    {
      int num = Module1.tmi(this.p_PltPagInfo);
      GC.KeepAlive(this);
      return num;
    }
  }

  public unsafe int RasterCount
  {
    get
    {
      int num = Module1.tmh(this.p_PltPagInfo);
      GC.KeepAlive(this);
      return num;
    }
  }

  public unsafe int ShavedViewportType
  {
    get
    {
      int num = Module1.tmg(this.p_PltPagInfo);
      GC.KeepAlive(this);
      return num;
    }
  }

  private unsafe AcPlPlotPageInfo* p_PltPagInfo;
}
}
