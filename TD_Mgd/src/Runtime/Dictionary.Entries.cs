using System;
using System.Collections;

namespace Teigha.Runtime
{
  public partial class Dictionary
  {
    /// <summary>
    /// The object stored under the key, or null when the key is absent.
    /// </summary>
    public virtual RXObject At(string key)
    {
      unsafe
      {
        OdRxObject* p = OdRxDictionary.getAt(GetImpObj(), key);
        GC.KeepAlive(this);
        // Wrapped with autoDelete true, unlike the non-owning wrappers that the node and property
        // collections hand out.
        return RXObject.Create((IntPtr)p, true);
      }
    }

    /// <summary>
    /// Stores the object under the key, replacing what was there.
    /// </summary>
    public virtual void AtPut(string key, RXObject value)
    {
      unsafe
      {
        // A null value passes a null pointer on. Otherwise value is kept reachable until putAt has
        // returned.
        OdRxDictionary.putAt(GetImpObj(), key, value == null ? null : (OdRxObject*)value.UnmanagedObject.ToPointer());
        GC.KeepAlive(value);
        GC.KeepAlive(this);
      }
    }

    public virtual bool Contains(string key)
    {
      unsafe
      {
        bool result = OdRxDictionary.has(GetImpObj(), key);
        GC.KeepAlive(this);
        return result;
      }
    }

    /// <summary>
    /// Removes the entry of the key; an absent key is ignored.
    /// </summary>
    public virtual void Remove(string key)
    {
      unsafe
      {
        OdRxDictionary.remove(GetImpObj(), key);
        GC.KeepAlive(this);
      }
    }

    public virtual int Count
    {
      get
      {
        unsafe
        {
          int result = OdRxDictionary.numEntries(GetImpObj());
          GC.KeepAlive(this);
          return result;
        }
      }
    }

    /// <summary>
    /// Walks the entries in key order.
    /// </summary>
    public virtual IDictionaryEnumerator GetEnumerator()
    {
      return new DictionaryEnumerator(this);
    }

    IDictionaryEnumerator IDictionary.GetEnumerator() { return GetEnumerator(); }

    ICollection IDictionary.Keys { get { return get_Keys(); } }

    ICollection IDictionary.Values { get { return get_Values(); } }

    bool IDictionary.IsReadOnly { get { return get_IsReadOnly(); } }

    bool IDictionary.IsFixedSize { get { return get_IsFixedSize(); } }

    object ICollection.SyncRoot { get { return get_SyncRoot(); } }

    bool ICollection.IsSynchronized { get { return get_IsSynchronized(); } }

    /// <summary>
    /// Copies the entries as DictionaryEntry values, in key order.
    /// </summary>
    void ICollection.CopyTo(Array array, int index)
    {
      IDictionaryEnumerator ie = GetEnumerator();
      // index advances once per entry, so the array must have room for Count entries starting at
      // index.
      while (ie.MoveNext())
        array.SetValue(ie.Entry, index++);
    }

    sealed class DictionaryEnumerator : IDictionaryEnumerator
    {
      readonly Dictionary m_dict;
      int m_pos = -1;

      internal DictionaryEnumerator(Dictionary dict)
      {
        m_dict = dict;
      }

      public bool MoveNext()
      {
        // m_pos stops at Count, so calling MoveNext after the end keeps returning false. Count is
        // read on every call.
        if (m_pos < m_dict.Count)
          m_pos++;
        return m_pos < m_dict.Count;
      }

      public void Reset()
      {
        m_pos = -1;
      }

      void CheckPosition()
      {
        // Key and Value throw before the first MoveNext and after the end.
        if (m_pos < 0 || m_pos >= m_dict.Count)
          throw new InvalidOperationException();
      }

      public object Key
      {
        get
        {
          CheckPosition();
          // Entries are read by position, so adding or removing keys during a walk changes which
          // entry a position returns.
          unsafe { return OdRxDictionary.keyAt(m_dict.GetImpObj(), m_pos); }
        }
      }

      public object Value
      {
        get
        {
          CheckPosition();
          unsafe { return RXObject.Create((IntPtr)OdRxDictionary.getAtId(m_dict.GetImpObj(), m_pos), true); }
        }
      }

      /// <summary>
      /// Every read of Entry builds a new Value wrapper.
      /// </summary>
      public DictionaryEntry Entry { get { return new DictionaryEntry(Key, Value); } }

      public object Current { get { return Entry; } }
    }
  }
}
