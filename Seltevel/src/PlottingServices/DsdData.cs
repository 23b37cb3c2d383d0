/*
 * Managed wrapper around a native DSD data object. Its pointer is held by the DisposableWrapper
 * base and read back by GetImpObj. Each accessor passes that pointer to a Module1 routine, then
 * calls GC.KeepAlive so the wrapper stays reachable until the native call returns. Empty strings
 * come back as null and unsigned counts are reinterpreted as int. The entry list is handed out as
 * a separately allocated DsdEntryCollection that owns its native memory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Teigha.Runtime;

/// <summary>
/// Only pointers to this struct are used below; the sequential layout and the 24-byte size give it
/// a fixed native size.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct AcPlDSDData
{
  private long storage;

  [SpecialName]
  public static unsafe void Release(AcPlDSDData* data) => Module1.tmp(data);
}

namespace Seltevel.PlottingServices
{
[Wrapper("AcPlDSDData")]
public sealed partial class DsdData : DisposableWrapper
{
  /// <summary>
  /// The new wrapper comes from the parameterless constructor. Module1.tkh receives its native
  /// object first and this object's second, so the result is a distinct wrapper, not a second
  /// reference to this one.
  /// </summary>
  public unsafe DsdData Copy()
  {
    DsdData dsdData = new DsdData();
    Module1.tkh(dsdData.GetImpObj(), this.GetImpObj());
    GC.KeepAlive(this);
    return dsdData;
  }

  /// <summary>
  /// A new Dwf3dOptions holding this DsdData is built on every read, so two reads give two
  /// different objects.
  /// </summary>
  public Dwf3dOptions Dwf3dOptions => new Dwf3dOptions(this);

  public unsafe DsdEntryCollection GetDsdEntryCollection()
  {
    NativeEntryCollection* entries;
    // Raw 24 bytes are allocated first and constructed separately; the same size is freed in
    // DsdEntryCollection.DeleteUnmanagedObject.
    NativeEntryCollection* allocated = (NativeEntryCollection*) Module1.@new(24UL);
    bool constructed = false;
    try {
      if (allocated != null) {
        entries = Module1.tir(allocated, 0, 8);
        constructed = true;
      } else {
        entries = null;
        constructed = true;
      }
    }
    finally {
      // constructed stays false only when tir throws, and then the raw block is released so
      // nothing is left behind.
      if (!constructed)
        Module1.delete((void*) allocated, 24UL);
    }
    // If the allocation returned null, Module1.tkg receives null as the list.
    Module1.tkg(this.GetImpObj(), entries);
    IntPtr unmanagedPointer = new IntPtr((void*) entries);
    GC.KeepAlive(this);
    // autoDelete true gives the returned collection ownership of the native list, which its
    // disposal frees.
    return new DsdEntryCollection(unmanagedPointer, true);
  }

  public unsafe void SetDsdEntryCollection(DsdEntryCollection entries)
  {
    // A null argument throws NullReferenceException at entries.GetImpObj before any native call is
    // made.
    Module1.tkf(this.GetImpObj(), entries.GetImpObj());
    GC.KeepAlive(this);
  }

  public unsafe string LogFilePath
  {
    get
    {
      // An empty native string is returned as null, not as an empty string; every string getter in
      // this class follows the same rule.
      string val = new string(Module1.tkb(this.GetImpObj()));
      if (string.IsNullOrEmpty(val)) {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe string CategoryName
  {
    get
    {
      string val = new string(Module1.tjz(this.GetImpObj()));
      if (string.IsNullOrEmpty(val)) {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe string SelectionSetName
  {
    get
    {
      string val = new string(Module1.tjx(this.GetImpObj()));
      if (string.IsNullOrEmpty(val)) {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe string SheetSetName
  {
    get
    {
      string val = new string(Module1.tjv(this.GetImpObj()));
      if (string.IsNullOrEmpty(val)) {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe string Password
  {
    get
    {
      string val = new string(Module1.tjt(this.GetImpObj()));
      if (string.IsNullOrEmpty(val)) {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe string DestinationName
  {
    get
    {
      string val = new string(Module1.tjr(this.GetImpObj()));
      if (string.IsNullOrEmpty(val)) {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe string ProjectPath
  {
    get
    {
      string val = new string(Module1.tjp(this.GetImpObj()));
      if (string.IsNullOrEmpty(val)) {
        GC.KeepAlive(this);
        return null;
      }
      GC.KeepAlive(this);
      return val;
    }
  }

  public unsafe bool PlotStampOn
  {
    [return: MarshalAs(UnmanagedType.U1)] get
    {
      // The result goes into a local before GC.KeepAlive, so the wrapper cannot be finalized while
      // tjn is still running.
      bool result = Module1.tjn(this.GetImpObj());
      GC.KeepAlive(this);
      return result;
    }
    [param: MarshalAs(UnmanagedType.U1)] set
    {
      Module1.tjm(this.GetImpObj(), value);
      GC.KeepAlive(this);
    }
  }

  public unsafe bool IsHomogeneous
  {
    [return: MarshalAs(UnmanagedType.U1)] get
    {
      bool result = Module1.tjl(this.GetImpObj());
      GC.KeepAlive(this);
      return result;
    }
    [param: MarshalAs(UnmanagedType.U1)] set
    {
      Module1.tjk(this.GetImpObj(), value);
      GC.KeepAlive(this);
    }
  }

  public unsafe bool IsSheetSet
  {
    [return: MarshalAs(UnmanagedType.U1)] get
    {
      bool result = Module1.tjj(this.GetImpObj());
      GC.KeepAlive(this);
      return result;
    }
    [param: MarshalAs(UnmanagedType.U1)] set
    {
      Module1.tji(this.GetImpObj(), value);
      GC.KeepAlive(this);
    }
  }

  public unsafe int NoOfCopies
  {
    get
    {
      // The native count is unsigned. A stored 3000000000 reads back as -1294967296, and without
      // overflow checking a set of -1 reaches tjg as 4294967295.
      uint num = Module1.tjh(this.GetImpObj());
      GC.KeepAlive(this);
      return (int) num;
    }
    set
    {
      Module1.tjg(this.GetImpObj(), (uint) value);
      GC.KeepAlive(this);
    }
  }

  public unsafe int MinorVersion
  {
    get
    {
      uint num = Module1.tjf(this.GetImpObj());
      GC.KeepAlive(this);
      return (int) num;
    }
    set
    {
      Module1.tje(this.GetImpObj(), (uint) value);
      GC.KeepAlive(this);
    }
  }

  public unsafe int MajorVersion
  {
    get
    {
      uint num = Module1.tjd(this.GetImpObj());
      GC.KeepAlive(this);
      return (int) num;
    }
    set
    {
      Module1.tjc(this.GetImpObj(), (uint) value);
      GC.KeepAlive(this);
    }
  }

  public unsafe SheetType SheetType
  {
    get
    {
      // The two SheetType enums are converted by number, so each member maps to whichever member
      // has the same value.
      AcPlDSDEntry.SheetType num = Module1.tja(this.GetImpObj());
      GC.KeepAlive(this);
      return (SheetType) num;
    }
    set
    {
      Module1.tiz(this.GetImpObj(), (AcPlDSDEntry.SheetType) value);
      GC.KeepAlive(this);
    }
  }

  public bool PromptForDwfName
  {
    [return: MarshalAs(UnmanagedType.U1)] get => throw new System.Exception("Not implemented yet!");
    [param: MarshalAs(UnmanagedType.U1)] set => throw new System.Exception("Not implemented yet!");
  }

  internal unsafe AcPlDSDData* GetImpObj() => (AcPlDSDData*) this.UnmanagedObject.ToPointer();
}
}
