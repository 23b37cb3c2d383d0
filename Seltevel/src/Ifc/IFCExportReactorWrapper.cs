/*
 * Base class for user hooks into IFC export. AttachReactor and DetachReactor register and
 * unregister the native reactor. Each context-taking virtual callback by default forwards to an
 * obsolete context-free overload, so a subclass that overrides only the old overload is still
 * called. Those old defaults do nothing, except OnEntity, which returns null. The obsolete
 * protected helpers forward to CurrentContext, which must be set before they are used, or they
 * throw NullReferenceException.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.DatabaseServices;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591

namespace Seltevel.Ifc
{
  public abstract partial class IFCExportReactor : DisposableWrapper
  {
    /// <summary>
    /// Reinterprets the stored native pointer as the reactor implementation, without a null check.
    /// </summary>
    internal unsafe BimIfcExportReactorImp* GetImpObj()
    {
      unsafe
      {
        return (BimIfcExportReactorImp*)UnmanagedObject.ToPointer();
      }
    }

    /// <summary>
    /// Registers the native reactor and returns the native success flag. KeepAlive keeps this
    /// wrapper alive until the native call returns.
    /// </summary>
    public bool AttachReactor()
    {
      bool ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.IFCExportReactor.uguwrapper_BimIfcExportReactor_AttachReactor((BimIfcExportReactor*)(GetImpObj()));
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// Unregisters the native reactor and returns the native success flag.
    /// </summary>
    public bool DetachReactor()
    {
      bool ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.IFCExportReactor.uguwrapper_BimIfcExportReactor_DetachReactor((BimIfcExportReactor*)(GetImpObj()));
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// Forwards to the obsolete overload. An override of this method that does not call base
    /// therefore skips any override of the old one.
    /// </summary>
    public virtual void OnBeginIfcModelSetup(ExportContext context)
    {
      OnBeginIfcModelSetup();
    }

    /// <summary>
    /// Empty default, reached through the context overload when neither method is overridden.
    /// </summary>
    [Obsolete("OnBeginIfcModelSetup() is deprecated, please use OnStart with new signature.")]
    public virtual void OnBeginIfcModelSetup()
    {    }

    /// <summary>
    /// Forwards to the obsolete overload, in the same way as OnBeginIfcModelSetup.
    /// </summary>
    public virtual void OnEndIfcModelSetup(ExportContext context)
    {
      OnEndIfcModelSetup();
    }

    [Obsolete("OnEndIfcModelSetup() is deprecated, please use OnStart with new signature.")]
    public virtual void OnEndIfcModelSetup()
    {    }

    /// <summary>
    /// By default delegates to OnEntity(Entity) and returns whatever it produces.
    /// </summary>
    public virtual IfcEntity OnEntity(ExportContext context, Entity entity)
    {
      return OnEntity(entity);
    }

    [Obsolete("OnEntity(Entity) is deprecated, please use OnStart with new signature.")]
    public virtual IfcEntity OnEntity(Entity entity)
    {
      // Null means the default chain creates no IFC entity for the drawing entity.
      return null;
    }

    /// <summary>
    /// Forwards to the obsolete overload, which does nothing unless a subclass overrides it.
    /// </summary>
    public virtual void AdjustProjectData(ExportContext context, IfcProjectData projectData)
    {
      AdjustProjectData(projectData);
    }

    [Obsolete("AdjustProjectData(IfcProjectData) is deprecated, please use OnStart with new signature.")]
    public virtual void AdjustProjectData(IfcProjectData projectData)
    {}

    /// <summary>
    /// Read on every call by the obsolete helpers below. It has a public setter and no default
    /// other than null.
    /// </summary>
    public ExportContext CurrentContext { get; set; }
    #region These methods and properties are obsolete

    /// <summary>
    /// Returns a Database wrapper that does not own the drawing, as built by
    /// ExportContext.GetDatabase.
    /// </summary>
    [Obsolete("GetDatabase() is deprecated. Please use context argument.")]
    protected Database GetDatabase()
    {
      return CurrentContext.GetDatabase();
    }

    /// <summary>
    /// Returns a non-owning model wrapper from the current context.
    /// </summary>
    [Obsolete("GetIfcModel() is deprecated. Please use context argument.")]
    protected IfcModel GetIfcModel()
    {
      return CurrentContext.GetIfcModel();
    }

    /// <summary>
    /// Looks up the IFC product by subentity path through the current context.
    /// </summary>
    [Obsolete("GetProduct() is deprecated. Please use context argument.")]
    protected IfcEntity GetProduct(FullSubentityPath idSubent)    {
     return CurrentContext.GetProduct(idSubent);
    }

    /// <summary>
    /// Looks up the IFC product by object id through the current context.
    /// </summary>
    [Obsolete("GetProduct() is deprecated. Please use context argument.")]
    protected IfcEntity GetProduct(ObjectId id)    {
     return CurrentContext.GetProduct(id);
    }

    /// <summary>
    /// Forwards the root attributes and pHist unchanged to the current context.
    /// </summary>
    [Obsolete("SetIfcRootData() is deprecated. Please use context argument.")]
    protected bool SetIfcRootData(IfcEntity ifcObject, string name, string description, string guid, IfcEntity pHist)
    {
      return CurrentContext.SetIfcRootData(ifcObject, name, description, guid, pHist);
    }

    /// <summary>
    /// Forwards the placement matrix unchanged. All the location helpers below return the context's
    /// success flag.
    /// </summary>
    [Obsolete("SetLocationRelToWCS() is deprecated. Please use context argument.")]
    protected bool SetLocationRelToWCS(IfcEntity ifcObject, Matrix3d relativeCoordSys)
    {
      return CurrentContext.SetLocationRelToWCS(ifcObject, relativeCoordSys);
    }

    /// <summary>
    /// Forwards the placement relative to the spatial location assigned to correspondingEntity.
    /// </summary>
    [Obsolete("SetLocationRelToAssignedSpatialLocation() is deprecated. Please use context argument.")]
    protected bool SetLocationRelToAssignedSpatialLocation(IfcEntity ifcObject, Entity correspondingEntity, Matrix3d relativeCoordSys)
    {
      return CurrentContext.SetLocationRelToAssignedSpatialLocation(ifcObject, correspondingEntity, relativeCoordSys);
    }

    /// <summary>
    /// Forwards the placement relative to the named building.
    /// </summary>
    [Obsolete("SetLocationRelToBuilding() is deprecated. Please use context argument.")]
    protected bool SetLocationRelToBuilding(IfcEntity ifcObject, string buildingName, Matrix3d relativeCoordSys)
    {
      return CurrentContext.SetLocationRelToBuilding(ifcObject, buildingName, relativeCoordSys);
    }

    /// <summary>
    /// Forwards the placement relative to the named story within the named building.
    /// </summary>
    [Obsolete("SetLocationRelToStory() is deprecated. Please use context argument.")]
    protected bool SetLocationRelToStory(IfcEntity ifcObject, string buildingName, string storyName, Matrix3d relativeCoordSys)
    {
      return CurrentContext.SetLocationRelToStory(ifcObject, buildingName, storyName, relativeCoordSys);
    }

    /// <summary>
    /// Forwards the solid and the preferred sweep direction to the context.
    /// </summary>
    [Obsolete("SetRepresentationAsExtrudedAreaSolid() is deprecated. Please use context argument.")]
    protected bool SetRepresentationAsExtrudedAreaSolid(IfcEntity ifcObject, Solid3d correspondingSolid, Vector3d preferredSweepingDirection)
    {
      return CurrentContext.SetRepresentationAsExtrudedAreaSolid(ifcObject, correspondingSolid, preferredSweepingDirection);
    }

    /// <summary>
    /// Forwards the solid and the extrusion direction to the context.
    /// </summary>
    [Obsolete("SetRepresentationAsClippedExtrudedAreaSolid() is deprecated. Please use context argument.")]
    protected bool SetRepresentationAsClippedExtrudedAreaSolid(IfcEntity ifcObject, Solid3d correspondingSolid, Vector3d extrusionDirection)
    {
      return CurrentContext.SetRepresentationAsClippedExtrudedAreaSolid(ifcObject, correspondingSolid, extrusionDirection);
    }

    /// <summary>
    /// Returns false for a null entity, because ExportContext checks the entity before calling
    /// native code.
    /// </summary>
    [Obsolete("SetRepresentationAsBrep() is deprecated. Please use context argument.")]
    protected bool SetRepresentationAsBrep(IfcEntity ifcObject, Entity correspondingEntity)
    {
      return CurrentContext.SetRepresentationAsBrep(ifcObject, correspondingEntity);
    }

    /// <summary>
    /// Returns false for a null entity, for the same reason as SetRepresentationAsBrep.
    /// </summary>
    [Obsolete("SetMaterialToAssignedComposition() is deprecated. Please use context argument.")]
    protected bool SetMaterialToAssignedComposition(IfcEntity ifcObject, Entity correspondingEntity, double thicknessVariableLayer)
    {
      return CurrentContext.SetMaterialToAssignedComposition(ifcObject, correspondingEntity, thicknessVariableLayer);
    }

    /// <summary>
    /// Assigns the material by composition name rather than by drawing entity.
    /// </summary>
    [Obsolete("SetMaterialToComposition() is deprecated. Please use context argument.")]
    protected bool SetMaterialToComposition(IfcEntity ifcObject, string compositionName, double thicknessVariableLayer)
    {
      return CurrentContext.SetMaterialToComposition(ifcObject, compositionName, thicknessVariableLayer);
    }

    /// <summary>
    /// Each geometry factory from here on builds an IFC entity from a managed value through the
    /// current context.
    /// </summary>
    [Obsolete("GetAxis2Placement2D() is deprecated. Please use context argument.")]
    protected IfcEntity GetAxis2Placement2D(Matrix2d coordSystem)
    {
      return CurrentContext.GetAxis2Placement2D(coordSystem);
    }

    [Obsolete("GetAxis2Placement3D() is deprecated. Please use context argument.")]
    protected IfcEntity GetAxis2Placement3D(Matrix3d coordSystem)
    {
      return CurrentContext.GetAxis2Placement3D(coordSystem);
    }

    [Obsolete("GetCartesianPoint2D() is deprecated. Please use context argument.")]
    protected IfcEntity GetCartesianPoint2D(Point2d pt)
    {
      return CurrentContext.GetCartesianPoint2D(pt);
    }

    [Obsolete("GetCartesianPoint3D() is deprecated. Please use context argument.")]
    protected IfcEntity GetCartesianPoint3D(Point3d pt)
    {
      return CurrentContext.GetCartesianPoint3D(pt);
    }

    [Obsolete("GetDirection2D() is deprecated. Please use context argument.")]
    protected IfcEntity GetDirection2D(Vector2d vec)
    {
      return CurrentContext.GetDirection2D(vec);
    }

    [Obsolete("GetDirection3D() is deprecated. Please use context argument.")]
    protected IfcEntity GetDirection3D(Vector3d vec)
    {
      return CurrentContext.GetDirection3D(vec);
    }
    #endregion
  }
}

#pragma warning restore 1591
