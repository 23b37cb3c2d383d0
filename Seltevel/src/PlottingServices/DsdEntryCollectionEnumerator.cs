/*
 * Walks a DsdEntryCollection by position, starting before the first entry at -1. MoveNext rereads
 * Count on every call, so entries added or removed during a walk move its end. Current builds a
 * new non-owning DsdEntry each time it is read.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Seltevel.PlottingServices
{
internal class DsdEntryCollectionEnumerator : 
  IEnumerator
{
  internal DsdEntryCollectionEnumerator(DsdEntryCollection collection)
  {
    this.m_Col = collection;
    this.m_I = -1;
  }

  public virtual void Reset() => this.m_I = -1;

  [return: MarshalAs(UnmanagedType.U1)]
  public virtual bool MoveNext()
  {
    ++this.m_I;
    return this.m_I < this.m_Col.Count;
  }

  public virtual unsafe object Current
  {
    get
    {
      int i = this.m_I;
      int count = this.m_Col.Count;
      if (i >= 0 && count > i) {
        AcPlDSDEntry* acPlDsdEntryPtr = Module1.tkz(this.m_Col.GetImpObj(), i);
        GC.KeepAlive(this);
        return new DsdEntry(acPlDsdEntryPtr, false);
      }
      throw new InvalidOperationException();
    }
  }

  private DsdEntryCollection m_Col;

  private int m_I;
}
}
