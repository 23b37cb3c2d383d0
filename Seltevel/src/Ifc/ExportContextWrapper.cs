/*
 * Wraps a native export context so managed export reactors can reach the drawing database and the
 * IFC model, and can assign geometry or materials to IFC entities. Each public method casts the
 * held pointer to the native context type through GetImpObj, calls a native entry point, and wraps
 * any returned pointer. GC.KeepAlive(this) follows each call so the wrapper, and with it the
 * native context, cannot be finalized while that call is running. The constructor is private
 * protected, so outside this assembly instances come only from CreateExportContext or a derived
 * type.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.DatabaseServices;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591

namespace Seltevel.Ifc
{
  public partial class ExportContext : DisposableWrapper
  {
    internal unsafe BimExportContextImp* GetImpObj()
    {
      unsafe
      {
        return (BimExportContextImp*)UnmanagedObject.ToPointer();
      }
    }
    internal static ExportContext CreateExportContext(System.IntPtr unmanagedPointer, bool autodelete)
    {
      return new ExportContext(unmanagedPointer, autodelete);
    }
    /// <summary>
    /// Releases the native context through this class's native delete entry point. Unlike the value
    /// wrappers, it deletes without first checking the pointer for null.
    /// </summary>
    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      unsafe
      {
        Seltevel.Ifc.ExportContext.delete((BimExportContextImp*)(UnmanagedObject.ToPointer()));
      }
      GC.KeepAlive(this);
    }
    private protected ExportContext(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) { }

    /// <summary>
    /// Asks the context for its drawing and converts it with RXiface(false) to the interface
    /// pointer that Database wraps. autoDelete is false, so disposing the returned Database never
    /// deletes the drawing.
    /// </summary>
    public Database GetDatabase()
    {
      global::System.IntPtr __unmanaged__cur_object = new global::System.IntPtr();
      unsafe
      {
        __unmanaged__cur_object = new System.IntPtr(((AcRxObject*)Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_pDwg((BimIfcExportReactorInstance.Context*)GetImpObj()))->RXiface(false));
      }
      Database ret_val = (global::Teigha.DatabaseServices.Database)DisposableWrapper.Create(typeof(global::Teigha.DatabaseServices.Database), __unmanaged__cur_object, false);
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// The model wrapper is created with autoDelete false, so it does not own the native model.
    /// KeepAlive sits before the pointer is wrapped because only the native call needs the context
    /// alive.
    /// </summary>
    public IfcModel GetIfcModel()
    {
      System.IntPtr ret_val;
      unsafe
      {
        Ice.IfcApi.Model* __ret_val = Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_GetIfcModel((BimIfcExportReactorInstance.Context*)(GetImpObj()));
        GC.KeepAlive(this);
        ret_val = new IntPtr(__ret_val);
      }
      return IfcModel.CreateModel(ret_val, false);
    }

    /// <summary>
    /// A null entity returns false without any native call. ifcObject is not checked, and GetImpObj
    /// is called on it, so it must be non-null.
    /// </summary>
    public bool SetRepresentationAsBrep(IfcEntity ifcObject, Entity correspondingEntity)
    {
      if (correspondingEntity == null)
      {
        return false;
      }
      bool ret_val;
      unsafe
      {
        // Walks the entity's raw pointer through the RX interface and reinterprets it as the IFC
        // API entity type that the native setter expects.
        Ice.IfcApi.Entity* __correspondingEntity_tmp_param = (Ice.IfcApi.Entity*)((AcDbEntity*)((OdRxObject*)((correspondingEntity).UnmanagedObject).ToPointer())->RXiface(false));
        ret_val = Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_SetRepresentationAsBrep((BimIfcExportReactorInstance.Context*)(GetImpObj()), ifcObject.GetImpObj(), __correspondingEntity_tmp_param);
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// Applies the same null-entity shortcut and pointer conversion as SetRepresentationAsBrep.
    /// thicknessVariableLayer is passed through unchanged.
    /// </summary>
    public bool SetMaterialToAssignedComposition(IfcEntity ifcObject, Entity correspondingEntity, double thicknessVariableLayer)
    {
      if (correspondingEntity == null)
      {
        return false;
      }
      bool ret_val;
      unsafe
      {
        Ice.IfcApi.Entity* __correspondingEntity_tmp_param = (Ice.IfcApi.Entity*)((AcDbEntity*)((OdRxObject*)((correspondingEntity).UnmanagedObject).ToPointer())->RXiface(false));
        ret_val = Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_SetMaterialToAssignedComposition((BimIfcExportReactorInstance.Context*)(GetImpObj()), ifcObject.GetImpObj(), __correspondingEntity_tmp_param, thicknessVariableLayer);
      }
      GC.KeepAlive(this);
      return ret_val;
    }

  }
}

#pragma warning restore 1591
