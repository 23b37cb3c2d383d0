/*
 * Read-only view of the options chosen for a native IFC import. Each method queries one flag from
 * the native import info and keeps this wrapper alive until the call returns. If the native object
 * is owned, releasing the wrapper runs its destructor and then frees its memory.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.DatabaseServices;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591

namespace Seltevel.Ifc
{
  public partial class ImportInfo : DisposableWrapper
  {
    internal unsafe BimImportInfoImp* GetImpObj()
    {
      unsafe
      {
        return (BimImportInfoImp*)UnmanagedObject.ToPointer();
      }
    }
    internal static ImportInfo CreateImportInfo(System.IntPtr unmanagedPointer, bool autodelete)
    {
      return new ImportInfo(unmanagedPointer, autodelete);
    }

    /// <summary>
    /// Skips a null pointer. The destructor runs on the pointer reinterpreted as the info type,
    /// then delete frees it as the implementation type.
    /// </summary>
    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      unsafe
      {
        BimImportInfoImp* pThis = (BimImportInfoImp*)(UnmanagedObject.ToPointer());
        if (pThis != null)
        {
          Seltevel.Ifc.ImportInfo.uguwrapper_BimIfcImportInfo_ByValue_destructor((BimIfcImportInfo*)pThis);
          Seltevel.Ifc.ImportInfo.delete(pThis);
        }
      }
      GC.KeepAlive(this);
    }
    private protected ImportInfo(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) { }

    /// <summary>
    /// Each of these flag methods reads the native value on every call, so a change made on the
    /// native side is seen without a cache.
    /// </summary>
    public bool importBimData()
    {
      bool ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.ImportInfo.uguwrapper_BimIfcImportInfo_importBimData((BimIfcImportInfo*)GetImpObj());
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// Native flag for whether IFC spaces are imported.
    /// </summary>
    public bool importIfcSpace()
    {
      bool ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.ImportInfo.uguwrapper_BimIfcImportInfo_importIfcSpace((BimIfcImportInfo*)GetImpObj());
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// Native flag for whether parametric components are imported.
    /// </summary>
    public bool importParametricComponents()
    {
      bool ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.ImportInfo.uguwrapper_BimIfcImportInfo_importParametricComponents((BimIfcImportInfo*)GetImpObj());
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// Native flag for whether the IFC project structure is imported as xrefs.
    /// </summary>
    public bool importIfcProjectStructureAsXrefs()
    {
      bool ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.ImportInfo.uguwrapper_BimIfcImportInfo_importIfcProjectStructureAsXrefs((BimIfcImportInfo*)GetImpObj());
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// Native flag for whether B-rep geometry is imported as meshes.
    /// </summary>
    public bool importBrepGeometryAsMeshes()
    {
      bool ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.ImportInfo.uguwrapper_BimIfcImportInfo_importBrepGeometryAsMeshes((BimIfcImportInfo*)GetImpObj());
      }
      GC.KeepAlive(this);
      return ret_val;
    }
  }
}

#pragma warning restore 1591
