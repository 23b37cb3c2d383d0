/*
 * Exposes a native array of graph nodes as a non-generic IList whose members reach the native
 * array through GetImpObj and keep the collection alive past the native call. Elements are stored
 * as native pointers, so identity and lookup go by native object, not by wrapper instance.
 */
using System;
using System.Collections;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  public sealed partial class GraphNodeCollection
  {
    /// <summary>
    /// The node at the index, wrapped without ownership (the graph owns its nodes).
    /// </summary>
    public GraphNode this[int index]
    {
      get
      {
        unsafe
        {
          IntPtr p = OdDbGraphNodeArray.at(GetImpObj(), index);
          GC.KeepAlive(this);
          return (GraphNode)RXObject.Create(p, false);
        }
      }
      set
      {
        unsafe
        {
          // The native array stores only the node's pointer; a null value throws before any native
          // call is made.
          OdDbGraphNodeArray.setAt(GetImpObj(), index, value.UnmanagedObject);
          GC.KeepAlive(this);
        }
      }
    }

    public int Count
    {
      get
      {
        unsafe
        {
          int result = OdDbGraphNodeArray.length(GetImpObj());
          GC.KeepAlive(this);
          return result;
        }
      }
    }

    internal void ICollectionCopyTo(Array arr, int index)
    {
      int count = Count;
      for (int i = 0; i < count; i++)
        arr.SetValue(this[i], index + i);
    }

    int IList.Add(object value)
    {
      unsafe
      {
        // Inserting at the current length appends, and that length is the new element's index:
        // with 3 nodes, Add stores the value at 3 and returns 3.
        int index = Count;
        // A value that is not a GraphNode throws InvalidCastException.
        OdDbGraphNodeArray.insertAt(GetImpObj(), index, ((GraphNode)value).UnmanagedObject);
        GC.KeepAlive(this);
        return index;
      }
    }

    void IList.Clear()
    {
      unsafe
      {
        OdDbGraphNodeArray.clear(GetImpObj());
        GC.KeepAlive(this);
      }
    }

    bool IList.Contains(object value)
    {
      return ((IList)this).IndexOf(value) >= 0;
    }

    /// <summary>
    /// Nodes are found by their native object; anything but a GraphNode gives -1.
    /// </summary>
    int IList.IndexOf(object value)
    {
      GraphNode node = value as GraphNode;
      if (node == null)
        return -1;
      unsafe
      {
        int count = Count;
        // Two different wrappers of the same native node compare as equal here.
        for (int i = 0; i < count; i++)
          if (OdDbGraphNodeArray.at(GetImpObj(), i) == node.UnmanagedObject)
            return i;
        return -1;
      }
    }

    void IList.Insert(int index, object value)
    {
      unsafe
      {
        OdDbGraphNodeArray.insertAt(GetImpObj(), index, ((GraphNode)value).UnmanagedObject);
        GC.KeepAlive(this);
      }
    }

    void IList.Remove(object value)
    {
      int index = ((IList)this).IndexOf(value);
      // Only the first match is removed, and a value that is not found leaves the collection
      // unchanged.
      if (index >= 0)
        ((IList)this).RemoveAt(index);
    }

    void IList.RemoveAt(int index)
    {
      unsafe
      {
        OdDbGraphNodeArray.removeAt(GetImpObj(), index);
        GC.KeepAlive(this);
      }
    }

    void ICollection.CopyTo(Array array, int index)
    {
      ICollectionCopyTo(array, index);
    }

    object ICollection.SyncRoot { get { return get_SyncRoot(); } }

    bool ICollection.IsSynchronized { get { return get_IsSynchronized(); } }

    IEnumerator IEnumerable.GetEnumerator()
    {
      // The iterator body first runs on the first MoveNext, so Count is read at that point, and
      // each step yields a fresh non-owning wrapper.
      int count = Count;
      for (int i = 0; i < count; i++)
        yield return this[i];
    }
  }
}
