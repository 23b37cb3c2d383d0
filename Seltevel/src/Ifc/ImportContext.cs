using System;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.DatabaseServices;

#pragma warning disable 1591

namespace Seltevel.Ifc
{
  public partial class ImportContext
  {
    /// <summary>
    /// The drawing object made so far for an IFC entity; false and ObjectId.Null when there is none.
    /// </summary>
    public bool GetEntity(out ObjectId objId, IfcEntity ifcEntity)
    {
      bool ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_GetEntity((BimIfcImportReactorInstance.Context*)GetImpObj(), ifcEntity.GetImpObj(), out objId);
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// As above, but gives the entity itself. It belongs to the drawing, so the wrapper does not
    /// own it (autoDelete false).
    /// </summary>
    public bool GetEntity(out Entity entity, IfcEntity ifcEntity)
    {
      entity = null;
      unsafe
      {
        AcDbEntity* __ret_val = Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_GetEntity((BimIfcImportReactorInstance.Context*)GetImpObj(), ifcEntity.GetImpObj());
        if (__ret_val != null)
        {
          entity = (global::Teigha.DatabaseServices.Entity)(global::Teigha.Runtime.RXObject.Create(new System.IntPtr(__ret_val->RXiface(false)), false));
        }
      }
      GC.KeepAlive(this);
      return entity != null;
    }

    /// <summary>
    /// The placement of an IfcLocalPlacement as a matrix in drawing units.
    /// </summary>
    public Matrix3d GetLocalPlacement(IfcEntity localPlacement)
    {
      Matrix3d ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_GetLocalPlacement((BimIfcImportReactorInstance.Context*)GetImpObj(), localPlacement.GetImpObj());
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// The entities that the native side makes from a swept area; the caller owns them.
    /// </summary>
    public DBObjectCollection CreateSweptArea(IfcEntity sweptArea)
    {
      DBObjectCollection ret_val = new DBObjectCollection();
      unsafe
      {
        Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_CreateSweptArea((BimIfcImportReactorInstance.Context*)GetImpObj(), sweptArea.GetImpObj(), ret_val);
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// The point of an IfcCartesianPoint in drawing units.
    /// </summary>
    public Point3d CreatePoint(IfcEntity point)
    {
      Point3d ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.ImportContext.uguwrapper_BimIfcImportReactorInstance_Context_CreatePoint((BimIfcImportReactorInstance.Context*)GetImpObj(), point.GetImpObj());
      }
      GC.KeepAlive(this);
      return ret_val;
    }
  }
}

#pragma warning restore 1591
