/*
 * Managed side of the native IFC export context that an export reactor receives. Each method
 * converts its arguments, with strings pinned as char pointers and managed entities turned into
 * native entity pointers, then calls the matching native wrapper on the context pointer from
 * GetImpObj. Any IFC entity that comes back is wrapped by CreateOwnedEntity. GC.KeepAlive(this)
 * follows every native call, so the context wrapper cannot be finalized while its pointer is still
 * in use. Convenience methods feed shared code: building placement goes through story placement,
 * and both extrusion forms go through one helper.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.DatabaseServices;

#pragma warning disable 1591

namespace Seltevel.Ifc
{
  public partial class ExportContext
  {
    /// <summary>
    /// Wraps an IFC entity that the native side made or found; the wrapper owns the 8-byte entity
    /// block. A null pointer gives null.
    /// </summary>
    private static unsafe IfcEntity CreateOwnedEntity(Ice.IfcApi.Entity* pEntity)
    {
      // Passing true as autoDelete makes the new wrapper free the native entity when it is
      // disposed.
      return pEntity == null ? null : IfcEntity.CreateIfcEntity(new IntPtr(pEntity), true);
    }

    /// <summary>
    /// The IFC product exported for the drawing object at the end of the path, or null.
    /// </summary>
    public IfcEntity GetProduct(FullSubentityPath idSubent)
    {
      IfcEntity ret_val;
      unsafe
      {
        // Uses the same native wrapper name as the ObjectId overload; the argument type picks
        // which native overload is bound.
        ret_val = CreateOwnedEntity(Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_GetProduct((BimIfcExportReactorInstance.Context*)GetImpObj(), idSubent));
      }
      // Keeps this wrapper reachable until the native call returns, since GetImpObj yields only a
      // raw pointer that the GC does not track.
      GC.KeepAlive(this);
      return ret_val;
    }

    public IfcEntity GetProduct(ObjectId id)
    {
      IfcEntity ret_val;
      unsafe
      {
        // Looks the product up by object id alone; a null native result becomes a null IfcEntity
        // through CreateOwnedEntity.
        ret_val = CreateOwnedEntity(Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_GetProduct((BimIfcExportReactorInstance.Context*)GetImpObj(), id));
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// Sets the IfcRoot attributes; a null guid keeps the one the entity has, a null pHist sets
    /// no owner history.
    /// </summary>
    public bool SetIfcRootData(IfcEntity ifcObject, string name, string description, string guid, IfcEntity pHist)
    {
      bool ret_val;
      unsafe
      {
        // fixed pins the three strings for the call; a null string pins to a null pointer, which
        // is how a null guid reaches the native side.
        fixed (char* pName = name, pDescription = description, pGuid = guid)
        {
          // ifcObject is dereferenced without a check, so it must not be null; pHist instead maps
          // to a null pointer.
          ret_val = Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_SetIfcRootData((BimIfcExportReactorInstance.Context*)GetImpObj(), ifcObject.GetImpObj(), pName, pDescription, pGuid, pHist == null ? null : pHist.GetImpObj());
        }
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    public bool SetLocationRelToWCS(IfcEntity ifcObject, Matrix3d relativeCoordSys)
    {
      bool ret_val;
      unsafe
      {
        // The matrix is passed by value as the placement relative to world coordinates, and the
        // native boolean is returned as it is.
        ret_val = Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_SetLocationRelToWCS((BimIfcExportReactorInstance.Context*)GetImpObj(), ifcObject.GetImpObj(), relativeCoordSys);
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// Same null rule as SetRepresentationAsBrep: a null entity gives false without a native call.
    /// </summary>
    public bool SetLocationRelToAssignedSpatialLocation(IfcEntity ifcObject, Entity correspondingEntity, Matrix3d relativeCoordSys)
    {
      if (correspondingEntity == null)
      {
        return false;
      }
      bool ret_val;
      unsafe
      {
        // Reaches the native entity behind the managed wrapper by reading its unmanaged pointer as
        // an OdRxObject and querying its entity interface.
        AcDbEntity* __correspondingEntity_tmp_param = (AcDbEntity*)((OdRxObject*)((correspondingEntity).UnmanagedObject).ToPointer())->RXiface(false);
        ret_val = Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_SetLocationRelToAssignedSpatialLocation((BimIfcExportReactorInstance.Context*)GetImpObj(), ifcObject.GetImpObj(), __correspondingEntity_tmp_param, relativeCoordSys);
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    public bool SetLocationRelToBuilding(IfcEntity ifcObject, string buildingName, Matrix3d relativeCoordSys)
    {
      // A building placement is a story placement with no story, so (obj, "B1", null, m) places
      // obj relative to building B1.
      return SetLocationRelToStory(ifcObject, buildingName, null, relativeCoordSys);
    }

    /// <summary>
    /// A null storyName places the object relative to the building itself.
    /// </summary>
    public bool SetLocationRelToStory(IfcEntity ifcObject, string buildingName, string storyName, Matrix3d relativeCoordSys)
    {
      bool ret_val;
      unsafe
      {
        // Both names are pinned in one fixed statement for the call, and either one may arrive as
        // a null pointer.
        fixed (char* pBuilding = buildingName, pStory = storyName)
        {
          ret_val = Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_SetLocationRelToStory((BimIfcExportReactorInstance.Context*)GetImpObj(), ifcObject.GetImpObj(), pBuilding, pStory, relativeCoordSys);
        }
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    public bool SetRepresentationAsExtrudedAreaSolid(IfcEntity ifcObject, Solid3d correspondingSolid, Vector3d preferredSweepingDirection)
    {
      // Unclipped form, where the vector is the preferred sweeping direction.
      return SetRepresentationAsExtrusion(ifcObject, correspondingSolid, preferredSweepingDirection, false);
    }

    public bool SetRepresentationAsClippedExtrudedAreaSolid(IfcEntity ifcObject, Solid3d correspondingSolid, Vector3d extrusionDirection)
    {
      // Clipped form: the same helper with clipped set to true and the vector used as the
      // extrusion direction.
      return SetRepresentationAsExtrusion(ifcObject, correspondingSolid, extrusionDirection, true);
    }

    /// <summary>
    /// Both extrusion forms; a null solid gives false without a native call.
    /// </summary>
    private bool SetRepresentationAsExtrusion(IfcEntity ifcObject, Solid3d correspondingSolid, Vector3d direction, bool clipped)
    {
      if (correspondingSolid == null)
      {
        return false;
      }
      bool ret_val;
      unsafe
      {
        // Same native-pointer lookup as for the spatial-location entity; the solid goes in as a
        // plain AcDbEntity.
        AcDbEntity* __correspondingSolid_tmp_param = (AcDbEntity*)((OdRxObject*)((correspondingSolid).UnmanagedObject).ToPointer())->RXiface(false);
        // One native entry point serves both forms; the clipped flag is passed through to choose
        // between them.
        ret_val = Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_SetRepresentationAsExtrudedAreaSolid((BimIfcExportReactorInstance.Context*)GetImpObj(), ifcObject.GetImpObj(), __correspondingSolid_tmp_param, direction, clipped);
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    public bool SetMaterialToComposition(IfcEntity ifcObject, string compositionName, double thicknessVariableLayer)
    {
      bool ret_val;
      unsafe
      {
        // Only compositionName needs pinning; the thickness is passed through unchanged.
        fixed (char* pComposition = compositionName)
        {
          ret_val = Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_SetMaterialToComposition((BimIfcExportReactorInstance.Context*)GetImpObj(), ifcObject.GetImpObj(), pComposition, thicknessVariableLayer);
        }
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// The Get* members below add a new geometry entity to the model for the value given and
    /// return it; the caller owns the wrapper.
    /// </summary>
    public IfcEntity GetAxis2Placement2D(Matrix2d coordSystem)
    {
      IfcEntity ret_val;
      unsafe
      {
        // The matrix is passed by value; the native result, or null, is wrapped as an owned
        // entity.
        ret_val = CreateOwnedEntity(Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_GetAxis2Placement2D((BimIfcExportReactorInstance.Context*)GetImpObj(), coordSystem));
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    public IfcEntity GetAxis2Placement3D(Matrix3d coordSystem)
    {
      IfcEntity ret_val;
      unsafe
      {
        // The 3D counterpart of GetAxis2Placement2D, taking a Matrix3d coordinate system.
        ret_val = CreateOwnedEntity(Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_GetAxis2Placement3D((BimIfcExportReactorInstance.Context*)GetImpObj(), coordSystem));
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    public IfcEntity GetCartesianPoint2D(Point2d pt)
    {
      IfcEntity ret_val;
      unsafe
      {
        ret_val = CreateOwnedEntity(Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_GetCartesianPoint2D((BimIfcExportReactorInstance.Context*)GetImpObj(), pt));
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    public IfcEntity GetCartesianPoint3D(Point3d pt)
    {
      IfcEntity ret_val;
      unsafe
      {
        // The 3D point is passed by value; a null native result returns null.
        ret_val = CreateOwnedEntity(Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_GetCartesianPoint3D((BimIfcExportReactorInstance.Context*)GetImpObj(), pt));
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    public IfcEntity GetDirection2D(Vector2d vec)
    {
      IfcEntity ret_val;
      unsafe
      {
        ret_val = CreateOwnedEntity(Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_GetDirection2D((BimIfcExportReactorInstance.Context*)GetImpObj(), vec));
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    public IfcEntity GetDirection3D(Vector3d vec)
    {
      IfcEntity ret_val;
      unsafe
      {
        // Takes the vector as given and wraps the result like the other Get* members.
        ret_val = CreateOwnedEntity(Seltevel.Ifc.ExportContext.uguwrapper_BimIfcExportReactorInstance_Context_GetDirection3D((BimIfcExportReactorInstance.Context*)GetImpObj(), vec));
      }
      GC.KeepAlive(this);
      return ret_val;
    }
  }
}

#pragma warning restore 1591
