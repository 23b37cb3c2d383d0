using System;
using System.Collections;
using System.Collections.Generic;

namespace Teigha.DatabaseServices
{
  public class ObjectIdCollection : IList, ICollection, IEnumerable
  {
    readonly List<ObjectId> m_ids = new List<ObjectId>();

    public ObjectIdCollection()
    {
    }

    public ObjectIdCollection(ObjectId[] ids)
    {
      m_ids.AddRange(ids);
    }

    public int Count { get { return m_ids.Count; } }

    public ObjectId this[int index]
    {
      get { return m_ids[index]; }
      set { m_ids[index] = value; }
    }

    public int Add(ObjectId value)
    {
      m_ids.Add(value);
      return m_ids.Count - 1;
    }

    public bool Contains(ObjectId value) { return m_ids.Contains(value); }

    public int IndexOf(ObjectId value) { return m_ids.IndexOf(value); }

    public void Insert(int index, ObjectId value) { m_ids.Insert(index, value); }

    public void Remove(ObjectId value) { m_ids.Remove(value); }

    public void RemoveAt(int index) { m_ids.RemoveAt(index); }

    public void Clear() { m_ids.Clear(); }

    public void CopyTo(ObjectId[] array, int index) { m_ids.CopyTo(array, index); }

    public IEnumerator GetEnumerator() { return m_ids.GetEnumerator(); }

    object IList.this[int index]
    {
      get { return m_ids[index]; }
      set { m_ids[index] = (ObjectId)value; }
    }

    int IList.Add(object value) { return Add((ObjectId)value); }
    bool IList.Contains(object value) { return value is ObjectId && Contains((ObjectId)value); }
    int IList.IndexOf(object value) { return value is ObjectId ? IndexOf((ObjectId)value) : -1; }
    void IList.Insert(int index, object value) { Insert(index, (ObjectId)value); }
    void IList.Remove(object value) { if (value is ObjectId) Remove((ObjectId)value); }
    bool IList.IsFixedSize { get { return false; } }
    bool IList.IsReadOnly { get { return false; } }
    void ICollection.CopyTo(Array array, int index) { ((ICollection)m_ids).CopyTo(array, index); }
    bool ICollection.IsSynchronized { get { return false; } }
    object ICollection.SyncRoot { get { return this; } }
  }
}
