using System;
using Teigha.Runtime;

namespace Seltevel.PlottingServices
{
public sealed partial class DsdData
{
  /// <summary>
  /// Makes a new native sheet-set data object, owned by this wrapper.
  /// </summary>
  public unsafe DsdData() : base(new IntPtr(NewImpObj()), true)
  {
  }

  private static unsafe AcPlDSDData* NewImpObj()
  {
    AcPlDSDData* allocated = (AcPlDSDData*) Module1.@new(24UL);
    return allocated != null ? Module1.DSDData_Construct(allocated) : null;
  }

  /// <summary>
  /// Destroys the native data and frees its 24 bytes.
  /// </summary>
  protected override unsafe void DeleteUnmanagedObject()
  {
    AcPlDSDData* impObj = this.GetImpObj();
    if (impObj != null) {
      AcPlDSDData.Release(impObj);
      Module1.delete((void*) impObj, 24UL);
    }
  }
}
}
