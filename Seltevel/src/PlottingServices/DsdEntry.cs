/*
 * Managed wrapper around one native DSD entry, whose pointer lives in the DisposableWrapper base.
 * Copy builds a fresh wrapper and passes its native object and this one's to Module1.tku. Each
 * string property reads through a Module1 getter and turns an empty result into null. GC.KeepAlive
 * after each call keeps the wrapper reachable until the native read finishes.
 */
using System;
using Teigha.Runtime;

namespace Seltevel.PlottingServices
{
[Wrapper("AcPlDSDEntry")]
public sealed partial class DsdEntry : DisposableWrapper
{
  public unsafe DsdEntry Copy()
  {
    DsdEntry dsdEntry = new DsdEntry();
    Module1.tku(dsdEntry.GetImpObj(), this.GetImpObj());
    GC.KeepAlive(this);
    return dsdEntry;
  }

  public unsafe string OriginalSheetPath
  {
    get
    {
      // Callers get null rather than an empty path when the native entry holds no text.
      string val = new string(Module1.tkt(this.GetImpObj()));
      if (string.IsNullOrEmpty(val)) {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe string NpsSourceDwg
  {
    get
    {
      string val = new string(Module1.tks(this.GetImpObj()));
      if (string.IsNullOrEmpty(val)) {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe string Nps
  {
    get
    {
      string val = new string(Module1.tkq(this.GetImpObj()));
      if (string.IsNullOrEmpty(val)) {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe string Title
  {
    get
    {
      string val = new string(Module1.tko(this.GetImpObj()));
      if (string.IsNullOrEmpty(val)) {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe string Layout
  {
    get
    {
      string val = new string(Module1.tkm(this.GetImpObj()));
      if (string.IsNullOrEmpty(val)) {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe string DwgName
  {
    get
    {
      string val = new string(Module1.tkk(this.GetImpObj()));
      if (string.IsNullOrEmpty(val)) {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return val;
    }
  }

  /// <summary>
  /// DsdEntryCollection uses this pointer to insert or replace the entry in a native list.
  /// </summary>
  internal unsafe AcPlDSDEntry* GetImpObj() => (AcPlDSDEntry*) this.UnmanagedObject.ToPointer();
}
}
