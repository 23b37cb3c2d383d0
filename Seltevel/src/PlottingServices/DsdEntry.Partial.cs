/*
 * Wraps a native sheet entry. The public constructor allocates one that the wrapper owns, while
 * the internal one adopts an existing pointer with the caller's auto-delete choice.
 * DeleteUnmanagedObject destructs the entry and frees it.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Seltevel.PlottingServices
{
public sealed partial class DsdEntry
{
  /// <summary>
  /// Makes a new native sheet entry, owned by this wrapper.
  /// </summary>
  public unsafe DsdEntry() : base(new IntPtr(NewImpObj()), true)
  {
  }

  internal unsafe DsdEntry(AcPlDSDEntry* entry, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    : base(new IntPtr((void*) entry), autoDelete)
  {
  }

  private static unsafe AcPlDSDEntry* NewImpObj()
  {
    // Allocation and free both use sizeof(AcPlDSDEntry), so the sizes match. A failed allocation
    // gives the base a null pointer.
    AcPlDSDEntry* allocated = (AcPlDSDEntry*) Module1.@new((ulong) sizeof(AcPlDSDEntry));
    return allocated != null ? Module1.DSDEntry_Construct(allocated) : null;
  }

  protected override unsafe void DeleteUnmanagedObject()
  {
    AcPlDSDEntry* impObj = this.GetImpObj();
    if (impObj != null) {
      Module1.DSDEntry_Destruct(impObj);
      Module1.delete((void*) impObj, (ulong) sizeof(AcPlDSDEntry));
    }
  }
}
}
