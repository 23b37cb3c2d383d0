/*
 * Exposes a native list of DSD entries as a non-generic ICollection. Each indexed operation reads
 * the live count from Module1.tla, checks the index against it, and calls one Module1 routine on
 * the native list. Entries come back as new DsdEntry wrappers that do not own their native data.
 * When created with autoDelete true, as by DsdData.GetDsdEntryCollection, disposal runs
 * DeleteUnmanagedObject, which frees the 24-byte block that method allocated.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Seltevel.PlottingServices
{
[Wrapper("AcPlDSDEntries")]
public sealed class DsdEntryCollection : DisposableWrapper, ICollection
{
  internal DsdEntryCollection(
    IntPtr unmanagedPointer,
    [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    : base(unmanagedPointer, autoDelete)
  {
  }

  /// <summary>
  /// Inserts at position Count, then returns the new last index; with 3 entries the value goes in
  /// at 3 and 3 is returned.
  /// </summary>
  public unsafe int Add(DsdEntry value)
  {
    NativeEntryCollection* impObj = this.GetImpObj();
    AcPlDSDEntry* data = value.GetImpObj();
    Module1.tky(impObj, Module1.tla(impObj), data);
    int num = Module1.tla(impObj) - 1;
    GC.KeepAlive(this);
    return num;
  }

  public void CopyTo(DsdEntry[] array, int index) => ((ICollection) this).CopyTo(array, index);

  public unsafe void Insert(int index, DsdEntry value)
  {
    NativeEntryCollection* impObj = this.GetImpObj();
    // The index may equal Count, which appends; with 4 entries, 0 to 4 are accepted and 5 throws.
    if (index >= 0 && index <= Module1.tla(impObj)) {
      Module1.tky(impObj, index, value.GetImpObj());
      GC.KeepAlive(this);
    } else
      throw new ArgumentOutOfRangeException();
  }

  public unsafe void Clear()
  {
    NativeEntryCollection* impObj = this.GetImpObj();
    int count = Module1.tla(impObj);
    // Skipped when empty so tlc never gets an end index of -1; with 5 entries the range passed is
    // 0 to 4.
    if (count != 0)
      Module1.tlc(impObj, 0, count - 1);
    GC.KeepAlive(this);
  }

  public IEnumerator GetEnumerator() => new DsdEntryCollectionEnumerator(this);

  public unsafe void RemoveAt(int index)
  {
    NativeEntryCollection* impObj = this.GetImpObj();
    if (index >= 0 && index < Module1.tla(impObj)) {
      Module1.tlb(impObj, index);
      GC.KeepAlive(this);
    } else
      throw new ArgumentOutOfRangeException();
  }

  internal bool IsSynchronized
  {
    [return: MarshalAs(UnmanagedType.U1)] get => false;
  }

  internal object SyncRoot => null;

  bool ICollection.IsSynchronized => this.IsSynchronized;

  object ICollection.SyncRoot => this.SyncRoot;

  internal void ICollectionCopyTo(Array array, int index)
  {
    if (array == null)
      throw new ArgumentNullException();
    // The index must lie inside the array, so even an empty collection cannot be copied to an
    // empty array. With Count 3, index 2 and length 4, the sum 5 exceeds 4 and ArgumentException
    // is thrown.
    if (index < 0 || index >= array.Length)
      throw new ArgumentOutOfRangeException();
    if (array.Rank != 1 || this.Count + index > array.Length)
      throw new ArgumentException();
    IEnumerator enumerator = this.GetEnumerator();
    try {
      while (enumerator.MoveNext()) {
        DsdEntry current = (DsdEntry) enumerator.Current;
        array.SetValue(current, index++);
      }
    }
    finally {
      if (enumerator is IDisposable disposable)
        disposable.Dispose();
    }
  }

  void ICollection.CopyTo(Array array, int index) => this.ICollectionCopyTo(array, index);

  protected override unsafe void DeleteUnmanagedObject()
  {
    NativeEntryCollection* impObj = this.GetImpObj();
    if (impObj != null) {
      Module1.tkw(impObj);
      Module1.delete((void*) impObj, 24UL);
    }
    GC.KeepAlive(this);
  }

  public unsafe int Count
  {
    get
    {
      int num = Module1.tla(this.GetImpObj());
      GC.KeepAlive(this);
      return num;
    }
  }

  public unsafe DsdEntry this[int index]
  {
    get
    {
      NativeEntryCollection* impObj = this.GetImpObj();
      if (index >= 0 && index < Module1.tla(impObj)) {
        AcPlDSDEntry* data = Module1.tkz(impObj, index);
        GC.KeepAlive(this);
        // autoDelete false means this wrapper never frees the entry, which stays in the native
        // list.
        return new DsdEntry(data, false);
      }
      throw new ArgumentOutOfRangeException();
    }
    set
    {
      NativeEntryCollection* impObj = this.GetImpObj();
      if (index >= 0 && index < Module1.tla(impObj)) {
        AcPlDSDEntry* data = value.GetImpObj();
        Module1.tkx(impObj, index, data);
        GC.KeepAlive(this);
      } else
        throw new ArgumentOutOfRangeException();
    }
  }

  internal unsafe NativeEntryCollection* GetImpObj() => (NativeEntryCollection*) this.UnmanagedObject.ToPointer();
}
}
