namespace Seltevel.PlottingServices
{
  using global::System;
  using global::System.Runtime.CompilerServices;
  using global::System.Runtime.InteropServices;

  /// <summary>
  /// Holds a raw native pointer and has no finalizer, so the native block is released only when
  /// Dispose is called.
  /// </summary>
  public sealed class PreviewEndPlotInfo : IDisposable
  {
    private unsafe ACPL_PREVIEWENDPLOT* p_PltPrv;

    internal unsafe PreviewEndPlotInfo(ACPL_PREVIEWENDPLOT* p_PltPrw)
    {
      this.p_PltPrv = p_PltPrw;
    }

    internal unsafe ACPL_PREVIEWENDPLOT* GetImpObj()
    {
      return this.p_PltPrv;
    }

    private unsafe void DestroyImpObj()
    {
      // Frees the native block with a size of 4 bytes, matching the single int read by Status.
      Module1.delete((void*) this.p_PltPrv, 4UL);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Reads the first int of the native block as the status; this is invalid after Dispose has
    /// freed the block.
    /// </summary>
    public unsafe PreviewEndPlotStatus Status => (PreviewEndPlotStatus) (*(int*) this.p_PltPrv);

    protected unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        // Dispose(false) frees nothing, so the native block is released only on the explicit
        // Dispose path; the pointer is cleared, so a second Dispose frees nothing again.
        Module1.delete((void*) this.p_PltPrv, 4UL);
        this.p_PltPrv = null;
        GC.KeepAlive(this);
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
