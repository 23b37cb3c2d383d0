/*
 * Wraps a native IFC select value, exposing whether it is null and reading its tag as a managed
 * string. If the native value is owned, releasing the wrapper runs the value's destructor and then
 * frees its memory.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.DatabaseServices;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591

namespace Seltevel.Ifc
{
  public sealed partial class IfcSelectValue : DisposableWrapper
  {
    /// <summary>
    /// A null pointer is skipped. Otherwise the destructor runs before delete, so the value is torn
    /// down before its storage is freed.
    /// </summary>
    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      unsafe
      {
        Ice.IfcApi.SelectValue* pThis = (Ice.IfcApi.SelectValue*)(UnmanagedObject.ToPointer());
        if (pThis != null)
        {
          Seltevel.Ifc.IfcSelectValue.uguwrapper_IfcSelectValue_ByValue_destructor(pThis);
          Seltevel.Ifc.IfcSelectValue.delete(pThis);
        }
      }
      GC.KeepAlive(this);
    }
    protected IfcSelectValue(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) { }

    internal unsafe Ice.IfcApi.SelectValue* GetImpObj()
    {
      unsafe
      {
        return (Ice.IfcApi.SelectValue*)UnmanagedObject.ToPointer();
      }
    }

    /// <summary>
    /// autodelete decides whether disposing the wrapper destroys the native value.
    /// </summary>
    internal static IfcSelectValue CreateIfcSelectValue(System.IntPtr unmanagedPointer, bool autodelete)
    {
      return new IfcSelectValue(unmanagedPointer, autodelete);
    }

    /// <summary>
    /// Reports the native null state, which is separate from the wrapper's own pointer being null.
    /// </summary>
    public bool IsNull
    {
      get
      {
        bool ret_val;
        unsafe
        {
          ret_val = Seltevel.Ifc.IfcSelectValue.uguwrapper_IfcSelectValue_isNull(GetImpObj());
        }
        GC.KeepAlive(this);
        return ret_val;
      }
    }

    public string Tag
    {
      get
      {
        string ret_val;
        unsafe
        {
          // Copies the null-terminated native text into a managed string before KeepAlive, so the
          // string does not depend on the native value afterwards. A null native pointer gives an
          // empty string.
          ret_val = new string(Seltevel.Ifc.IfcSelectValue.uguwrapper_IfcSelectValue_Tag(GetImpObj()));
        }
        GC.KeepAlive(this);
        return ret_val;
      }
    }

  }
}

#pragma warning restore 1591
