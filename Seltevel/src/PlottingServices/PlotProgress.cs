namespace Seltevel.PlottingServices
{
  using System;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  using Teigha.Runtime;

  public partial class PlotProgress : DisposableWrapper
  {
    internal PlotProgress(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Lets a corrupted-state exception from native cleanup still reach the finally, so the base
    /// dispose always runs.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        try {
          this.DropImpObj();
        }
        finally {
          // Runs even if native cleanup throws, so the base wrapper state is always released.
          base.Dispose(true);
        }
      } else {
        base.Dispose(false);
      }
    }

    /// <summary>
    /// Stores the pointer in its own field and in the base wrapper (not owned), which GetImpObj
    /// reads.
    /// </summary>
    internal unsafe PlotProgress(AcPlPlotProgress* p_PltPrgs) : base(new IntPtr((void*) p_PltPrgs), false)
    {
      bool stored = false;
      try {
        this.p_PltPrg = p_PltPrgs;
        stored = true;
      }
      finally {
        // Releases the base object if storing the pointer failed; a plain field store leaves stored
        // true in practice.
        if (!stored)
          base.Dispose(true);
      }
    }

    public int LowerSheetProgressRange
    {
      // Range getters always return 0 and setters discard the value.
      get => 0;
      set
      {
      }
    }

    public int LowerPlotProgressRange
    {
      get => 0;
      set
      {
      }
    }

    internal virtual unsafe AcPlPlotProgress* GetImpObj() => (AcPlPlotProgress*) this.UnmanagedObject.ToPointer();

    /// <summary>
    /// Deliberately empty: the native progress object is not freed by this wrapper.
    /// </summary>
    protected override unsafe void DeleteUnmanagedObject()
    {
    }

    private unsafe AcPlPlotProgress* p_PltPrg;
  }
}
