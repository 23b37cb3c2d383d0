// Stands in for the native CAD host: the array records of TD_Mgd (graph nodes, dynamic block
// properties) and the dictionary record, with the native functions their wrappers call.
using System;
using System.Collections.Generic;
using Teigha.Stub;

/// <summary>An array of graph node pointers (the nodes are not owned).</summary>
internal struct OdDbGraphNodeArray
{
  internal static unsafe int length(OdDbGraphNodeArray* a) { return NativeArrays.Count((IntPtr)a); }
  internal static unsafe IntPtr at(OdDbGraphNodeArray* a, int i) { return NativeArrays.Get((IntPtr)a, i); }
  internal static unsafe void setAt(OdDbGraphNodeArray* a, int i, IntPtr node) { NativeArrays.Set((IntPtr)a, i, node); }
  internal static unsafe void insertAt(OdDbGraphNodeArray* a, int i, IntPtr node) { NativeArrays.Insert((IntPtr)a, i, node); }
  internal static unsafe void removeAt(OdDbGraphNodeArray* a, int i) { NativeArrays.RemoveAt((IntPtr)a, i); }
  internal static unsafe void clear(OdDbGraphNodeArray* a) { NativeArrays.Clear((IntPtr)a); }
}

/// <summary>An array of dynamic block reference properties, which it owns.</summary>
internal struct OdDbDynBlockReferencePropertyArray
{
  internal static unsafe int length(OdDbDynBlockReferencePropertyArray* a) { return NativeArrays.Count((IntPtr)a); }
  internal static unsafe IntPtr at(OdDbDynBlockReferencePropertyArray* a, int i) { return NativeArrays.Get((IntPtr)a, i); }

  /// <summary>Deletes the array record itself (its buffer is released before).</summary>
  internal static unsafe void arrayDelete_Ptr(OdDbDynBlockReferencePropertyArray* a)
  {
    NativeObjects.Free((IntPtr)a);
  }
}

/// <summary>A name → object dictionary, sorted by name; it holds one reference of each object.</summary>
internal struct OdRxDictionary
{
  sealed class Entries : IDisposable
  {
    public readonly SortedList<string, IntPtr> Items = new SortedList<string, IntPtr>(StringComparer.Ordinal);

    public void Dispose()
    {
      foreach (IntPtr p in Items.Values)
        NativeObjects.Release(p);
      Items.Clear();
    }
  }

  static unsafe SortedList<string, IntPtr> Items(OdRxDictionary* d)
  {
    Entries e = NativeObjects.GetState((IntPtr)d) as Entries;
    if (e == null)
      NativeObjects.SetState((IntPtr)d, e = new Entries());
    return e.Items;
  }

  /// <summary>The object stored under the key, with a new reference; null when absent.</summary>
  internal static unsafe OdRxObject* getAt(OdRxDictionary* d, string key)
  {
    IntPtr p;
    if (!Items(d).TryGetValue(key, out p))
      return null;
    NativeObjects.AddRef(p);
    return (OdRxObject*)p;
  }

  /// <summary>Stores the object (one new reference); the replaced one is released.</summary>
  internal static unsafe void putAt(OdRxDictionary* d, string key, OdRxObject* value)
  {
    SortedList<string, IntPtr> items = Items(d);
    IntPtr old;
    if (value != null)
      NativeObjects.AddRef((IntPtr)value);
    if (items.TryGetValue(key, out old))
      NativeObjects.Release(old);
    items[key] = (IntPtr)value;
  }

  internal static unsafe bool has(OdRxDictionary* d, string key) { return Items(d).ContainsKey(key); }

  /// <summary>Removes the entry; its reference is released. False when the key is absent.</summary>
  internal static unsafe bool remove(OdRxDictionary* d, string key)
  {
    SortedList<string, IntPtr> items = Items(d);
    IntPtr old;
    if (!items.TryGetValue(key, out old))
      return false;
    items.Remove(key);
    NativeObjects.Release(old);
    return true;
  }

  internal static unsafe int numEntries(OdRxDictionary* d) { return Items(d).Count; }

  internal static unsafe string keyAt(OdRxDictionary* d, int id) { return Items(d).Keys[id]; }

  /// <summary>The object at the position, with a new reference.</summary>
  internal static unsafe OdRxObject* getAtId(OdRxDictionary* d, int id)
  {
    IntPtr p = Items(d).Values[id];
    NativeObjects.AddRef(p);
    return (OdRxObject*)p;
  }
}

namespace Teigha.DatabaseServices
{
  public sealed partial class DynamicBlockReferencePropertyCollection
  {
    /// <summary>Releases the array's buffer (header given) with the properties in it.</summary>
    static void OdArray_DynBlockReferenceProperty_ArrayDeleteP(IntPtr header)
    {
      NativeArrays.ReleaseBuffer(header, true);
    }
  }
}
