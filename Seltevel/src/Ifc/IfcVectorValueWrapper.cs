/*
 * Wraps a native IFC vector value, exposing removal by index, clearing, its element count and a
 * null check. The release path matches IfcSelectValue: if the pointer is non-null, the destructor
 * runs and then the memory is freed. Each member makes one native call and then KeepAlive, so the
 * vector is never read from a cache.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.DatabaseServices;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591

namespace Seltevel.Ifc
{
  public sealed partial class IfcVectorValue : DisposableWrapper
  {
    /// <summary>
    /// Skips a null pointer, then destroys the native vector before freeing its storage.
    /// </summary>
    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      unsafe
      {
        Ice.IfcApi.VectorValue* pThis = (Ice.IfcApi.VectorValue*)(UnmanagedObject.ToPointer());
        if (pThis != null)
        {
          Seltevel.Ifc.IfcVectorValue.uguwrapper_IfcVectorValue_ByValue_destructor(pThis);
          Seltevel.Ifc.IfcVectorValue.delete(pThis);
        }
      }
      GC.KeepAlive(this);
    }
    protected IfcVectorValue(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) { }

    internal unsafe Ice.IfcApi.VectorValue* GetImpObj()
    {
      unsafe
      {
        return (Ice.IfcApi.VectorValue*)UnmanagedObject.ToPointer();
      }
    }

    internal static IfcVectorValue CreateIfcVectorValue(System.IntPtr unmanagedPointer, bool autodelete)
    {
      return new IfcVectorValue(unmanagedPointer, autodelete);
    }

    /// <summary>
    /// index is not checked against Size here, so the native call decides the outcome and returns
    /// the success flag.
    /// </summary>
    public bool Remove(uint index)
    {
      bool ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.IfcVectorValue.uguwrapper_IfcVectorValue_Remove_unsigned_long(GetImpObj(), index);
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// Empties the native vector. A later Size read then queries the new count from native code.
    /// </summary>
    public void Clear()
    {
      unsafe
      {
        Seltevel.Ifc.IfcVectorValue.uguwrapper_IfcVectorValue_Clear(GetImpObj());
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Queried from native code on every read, so it reflects any Remove or Clear made since the
    /// last read.
    /// </summary>
    public uint Size
    {
      get
      {
        uint ret_val;
        unsafe
        {
          ret_val = Seltevel.Ifc.IfcVectorValue.uguwrapper_IfcVectorValue_Size(GetImpObj());
        }
        GC.KeepAlive(this);
        return ret_val;
      }
    }

    /// <summary>
    /// Native null state of the vector value. This is not the same as Size being zero.
    /// </summary>
    public bool IsNull
    {
      get
      {
        bool ret_val;
        unsafe
        {
          ret_val = Seltevel.Ifc.IfcVectorValue.uguwrapper_IfcVectorValue_isNull(GetImpObj());
        }
        GC.KeepAlive(this);
        return ret_val;
      }
    }

  }
}

#pragma warning restore 1591
