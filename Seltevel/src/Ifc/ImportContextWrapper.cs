/*
 * Wraps the native import context passed to import reactors. It exposes the drawing database, the
 * IFC model, factories that turn IFC products or geometry items into drawing entities, and the
 * model's unit conversion factors and precision. Each public property calls a private native-call
 * method, and each call is followed by KeepAlive. Database and model wrappers do not own their
 * native objects, while the entities returned by the factories are owned by their wrappers.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.DatabaseServices;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591

namespace Seltevel.Ifc
{
  public partial class ImportContext : DisposableWrapper
  {
    internal unsafe BimImportContextImp* GetImpObj()
    {
      unsafe
      {
        return (BimImportContextImp*)UnmanagedObject.ToPointer();
      }
    }
    internal static ImportContext CreateImportContext(System.IntPtr unmanagedPointer, bool autodelete)
    {
      return new ImportContext(unmanagedPointer, autodelete);
    }
    /// <summary>
    /// Deletes the native context without a null check, unlike ImportInfo.
    /// </summary>
    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      unsafe
      {
        Seltevel.Ifc.ImportContext.delete((BimImportContextImp*)(UnmanagedObject.ToPointer()));
      }
      GC.KeepAlive(this);
    }
    private protected ImportContext(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) { }

    /// <summary>
    /// Each factor and precision property makes a fresh native call through its private helper and
    /// caches nothing.
    /// </summary>
    public double AngleConversionFactor
    {
      get
      {
        return angleConversionFactor();
      }
    }

    public double AreaConversionFactor
    {
      get
      {
        return areaConversionFactor();
      }
    }

    public double LengthConversionFactor
    {
      get
      {
        return lengthConversionFactor();
      }
    }

    public double VolumeConversionFactor
    {
      get
      {
        return volumeConversionFactor();
      }
    }

    public double Precision
    {
      get
      {
        return precision();
      }
    }

    /// <summary>
    /// RXiface(false) gives the interface pointer, and autoDelete false leaves the drawing alive
    /// when the wrapper is disposed.
    /// </summary>
    public Database GetDatabase()
    {
      global::System.IntPtr __unmanaged__cur_object = new global::System.IntPtr();
      unsafe
      {
        __unmanaged__cur_object = new System.IntPtr(((AcRxObject*)Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_pDwg((BimIfcImportReactorInstance.Context*)GetImpObj()))->RXiface(false));
      }
      Database ret_val = (global::Teigha.DatabaseServices.Database)DisposableWrapper.Create(typeof(global::Teigha.DatabaseServices.Database), __unmanaged__cur_object, false);
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// The returned model wrapper has autoDelete false, so it does not own the native model.
    /// </summary>
    public IfcModel GetIfcModel()
    {
      System.IntPtr ret_val;
      unsafe
      {
        Ice.IfcApi.Model* __ret_val = Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_GetIfcModel((BimIfcImportReactorInstance.Context*)(GetImpObj()));
        GC.KeepAlive(this);
        ret_val = new IntPtr(__ret_val);
      }
      return IfcModel.CreateModel(ret_val, false);
    }

    /// <summary>
    /// GetImpObj is called on both parent and product, so neither may be null. A null native result
    /// returns null.
    /// </summary>
    public Entity CreateDefaultRepresentation(IfcEntity product, bool isParent, IfcEntity parent)
    {
      Entity ret_val = null;
      unsafe
      {
        Ice.IfcApi.Entity* __parent_tmp_param = parent.GetImpObj();
        AcDbEntity* __ret_val = Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_CreateDefaultRepresentation((BimIfcImportReactorInstance.Context*)(GetImpObj()), product.GetImpObj(), isParent, __parent_tmp_param);
        if (__ret_val != null)
        {
          // RXiface(true) and RXObject.Create(..., true) give a wrapper that owns the new entity,
          // unlike the non-owning Database wrapper above.
          OdRxObject* __tmp_ret = (OdRxObject*)(__ret_val->RXiface(true));
          System.IntPtr tmp_retVal = new System.IntPtr(__tmp_ret);
          ret_val = (global::Teigha.DatabaseServices.Entity)(global::Teigha.Runtime.RXObject.Create(tmp_retVal, true));
        }
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// geomItem must be non-null. A null native result returns null, and otherwise the returned
    /// Entity wrapper owns the new native entity.
    /// </summary>
    public Entity CreateRepresentationFromItem(IfcEntity geomItem)
    {
      Entity ret_val = null;
      unsafe
      {
        AcDbEntity* __ret_val = Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_CreateRepresentationFromItem((BimIfcImportReactorInstance.Context*)(GetImpObj()), geomItem.GetImpObj());
        if (__ret_val != null)
        {
          OdRxObject* __tmp_ret = (OdRxObject*)(__ret_val->RXiface(true));
          System.IntPtr tmp_retVal = new System.IntPtr(__tmp_ret);
          ret_val = (global::Teigha.DatabaseServices.Entity)(global::Teigha.Runtime.RXObject.Create(tmp_retVal, true));
        }
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// Each private helper below casts the context to the native type and makes one native call per
    /// use.
    /// </summary>
    private double angleConversionFactor()
    {
      double ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_AngleConversionFactor((BimIfcImportReactorInstance.Context*)GetImpObj());
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    private double areaConversionFactor()
    {
      double ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_AreaConversionFactor((BimIfcImportReactorInstance.Context*)GetImpObj());
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    private double lengthConversionFactor()
    {
      double ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_LengthConversionFactor((BimIfcImportReactorInstance.Context*)GetImpObj());
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    private double volumeConversionFactor()
    {
      double ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_VolumeConversionFactor((BimIfcImportReactorInstance.Context*)GetImpObj());
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    private double precision()
    {
      double ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_Precision((BimIfcImportReactorInstance.Context*)GetImpObj());
      }
      GC.KeepAlive(this);
      return ret_val;
    }
  }
}

#pragma warning restore 1591
