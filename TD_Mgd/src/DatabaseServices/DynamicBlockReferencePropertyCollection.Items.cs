/*
 * Adds counting, indexing and copying to a collection over a native array of dynamic block
 * properties, plus an enumerator that reads the collection by index. Each read asks the native
 * array again, so later changes to it show through.
 */
using System;
using System.Collections;

namespace Teigha.DatabaseServices
{
  public sealed partial class DynamicBlockReferencePropertyCollection
  {
    BlockReference mpRef;

    public int Count
    {
      get
      {
        unsafe
        {
          int result = OdDbDynBlockReferencePropertyArray.length(GetImpObj());
          GC.KeepAlive(this);
          return result;
        }
      }
    }

    /// <summary>
    /// The property at the index; the collection owns it.
    /// </summary>
    public DynamicBlockReferenceProperty this[int index]
    {
      get
      {
        unsafe
        {
          IntPtr p = OdDbDynBlockReferencePropertyArray.at(GetImpObj(), index);
          GC.KeepAlive(this);
          return new DynamicBlockReferenceProperty(p, false);
        }
      }
    }

    /// <summary>
    /// Copies Count items into the array starting at index; each item is a new non-owning wrapper.
    /// </summary>
    void ICollection.CopyTo(Array array, int index)
    {
      int count = Count;
      for (int i = 0; i < count; i++)
        array.SetValue(this[i], index + i);
    }

    object ICollection.SyncRoot { get { return get_SyncRoot(); } }

    bool ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
  }

  public sealed class DynamicBlockReferencePropertyCollectionEnumerator : IEnumerator
  {
    readonly DynamicBlockReferencePropertyCollection m_collection;
    int m_pos = -1;

    internal DynamicBlockReferencePropertyCollectionEnumerator(DynamicBlockReferencePropertyCollection collection)
    {
      m_collection = collection;
    }

    public bool MoveNext()
    {
      // The position stops at Count, so calls past the end keep returning false: with Count 2,
      // successive calls give true, true, false, false.
      if (m_pos < m_collection.Count)
        m_pos++;
      return m_pos < m_collection.Count;
    }

    public void Reset()
    {
      m_pos = -1;
    }

    public DynamicBlockReferenceProperty Current
    {
      get
      {
        // Reading Current before the first MoveNext or after the end throws.
        if (m_pos < 0 || m_pos >= m_collection.Count)
          throw new InvalidOperationException();
        return m_collection[m_pos];
      }
    }

    object IEnumerator.Current { get { return Current; } }
  }
}
