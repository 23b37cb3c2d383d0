/*
 * Two managed wrappers over native arrays: GraphNodeCollection exposes graph nodes through IList,
 * and DynamicBlockReferencePropertyCollection exposes dynamic block reference properties through
 * ICollection while keeping the BlockReference it came from. Both report themselves as
 * unsynchronized with a null SyncRoot. The property collection frees its native storage itself in
 * DeleteUnmanagedObject and creates a new enumerator object on every GetEnumerator call.
 */
using Teigha.Core;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 0419,1573,1591

namespace Teigha.DatabaseServices
{
  public sealed partial class GraphNodeCollection : DisposableWrapper, IList
  {
    internal unsafe OdDbGraphNodeArray* GetImpObj() 
    { unsafe {return (OdDbGraphNodeArray*)this.UnmanagedObject.ToPointer();}}

    internal GraphNodeCollection(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    public void CopyTo(GraphNode[] arr, int index)
    {
      ICollectionCopyTo(arr, index);
    }

    bool IList.IsFixedSize
    {
      get { return false; }
    }

    bool IList.IsReadOnly
    {
      get { return false; }
    }

    object IList.this[int index]
    {
      get { return this[index]; }
      // The cast throws InvalidCastException when the assigned object is not a GraphNode, so the
      // non-generic indexer accepts only graph nodes.
      set { this[index] = (GraphNode)value; }
    }

    protected bool get_IsSynchronized()
    {
      return false;
    }

    protected Object get_SyncRoot()
    {
      return null;
    }
  }

  /// <summary>
  /// Represents a collection of DynamicBlockReferenceProperty objects.
  /// </summary>

  [Wrapper("OdDbDynBlockReferencePropertyArray")]
  public sealed partial class DynamicBlockReferencePropertyCollection : DisposableWrapper, ICollection, IEnumerable
  {
    internal DynamicBlockReferencePropertyCollection(IntPtr unmanagedPointer, bool autoDelete, BlockReference reference) : base(unmanagedPointer, autoDelete)
    {
      // If storing the reference does not complete, the finally block disposes the base wrapper so
      // the native array is not left owned by a half-built object.
      bool success = false;
      try
      {
        mpRef = reference;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      }
    }
    public void CopyTo(DynamicBlockReferenceProperty[] a, int index)
    {
      (this as ICollection).CopyTo(a, index);
    }

    internal unsafe OdDbDynBlockReferencePropertyArray* GetImpObj() { unsafe { return (OdDbDynBlockReferencePropertyArray*)UnmanagedObject.ToPointer(); } }

    protected sealed override void DeleteUnmanagedObject()
    {
      unsafe
      {
        OdDbDynBlockReferencePropertyArray* _this = GetImpObj();
        if (_this != null)
        {
          // Reads the 64-bit value at the start of the native array object and passes that value
          // minus 16 to OdArray_DynBlockReferenceProperty_ArrayDeleteP. This must run before
          // arrayDelete_Ptr, because the read goes through the object that the next step deletes.
          OdArray_DynBlockReferenceProperty_ArrayDeleteP((IntPtr)(*(long*)_this - 16));
          unsafe
          {
            OdDbDynBlockReferencePropertyArray.arrayDelete_Ptr(_this);
          }
        }
      }
    }

    public IEnumerator GetEnumerator()
    {
      return new DynamicBlockReferencePropertyCollectionEnumerator(this);
    }

    internal Object get_SyncRoot()
    {
      return null;
    }

    internal bool get_IsSynchronized()
    {
      return false;
    }

  }

}
