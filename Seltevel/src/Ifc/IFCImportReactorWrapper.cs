/*
 * Base class for user hooks into IFC import. The context-taking callbacks forward to obsolete
 * context-free overloads, which do nothing or return false. AttachReactor and DetachReactor
 * register the native reactor. The static IsFullySupported maps the managed schema id to the
 * native one and asks native code whether an entity description is fully supported. The obsolete
 * protected members forward to CurrentContext and throw NullReferenceException if it is null.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.DatabaseServices;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591

namespace Seltevel.Ifc
{
  public abstract partial class IFCImportReactor : DisposableWrapper
  {
    /// <summary>
    /// Default false. In the code shown, these two flags are only read and written through the
    /// properties below.
    /// </summary>
    private bool m_ifc2x3Enabled = false;
    private bool m_ifc4Enabled = false;
    internal unsafe BimIfcImportReactorImp* GetImpObj()
    {
      unsafe
      {
        return (BimIfcImportReactorImp*)UnmanagedObject.ToPointer();
      }
    }

    public bool AttachReactor()
    {
      bool ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.IFCImportReactor.uguwrapper_BimIfcImportReactor_AttachReactor((BimIfcImportReactor*)(GetImpObj()));
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    public bool DetachReactor()
    {
      bool ret_val;
      unsafe
      {
        ret_val = Seltevel.Ifc.IFCImportReactor.uguwrapper_BimIfcImportReactor_DetachReactor((BimIfcImportReactor*)(GetImpObj()));
      }
      GC.KeepAlive(this);
      return ret_val;
    }

    /// <summary>
    /// Maps IFC2X3 to eIfc2x3 and IFC4 to eIfc4. Any other schema value becomes eIfcNull and is
    /// still passed to native code.
    /// </summary>
    public static bool IsFullySupported(IfcEntityDesc desc, IfcSchemaId schema)
    {
      Ice.EIfcSchemaId eschema;
      if(schema == IfcSchemaId.IFC2X3)
      {
        eschema = Ice.EIfcSchemaId.eIfc2x3;
      } else if (schema == IfcSchemaId.IFC4)
      {
        eschema = Ice.EIfcSchemaId.eIfc4;
      } else
      {
        eschema = Ice.EIfcSchemaId.eIfcNull;
      }

      bool res;
      unsafe
      {
        // A null description returns false without a native call.
        if(desc == null)
        {
          res = false;
        } else
        {
          res = Seltevel.Ifc.IFCImportReactor.uguwrapper_BimIfcImportReactor_IsFullySupported(desc.GetImpObj(), eschema);
        }
      }
      return res;
    }

    /// <summary>
    /// Plain stored flag with no native call. Nothing shown here passes it to native code.
    /// </summary>
    public bool Ifc2x3Enabled
    {
      get { return m_ifc2x3Enabled; }
      set { m_ifc2x3Enabled = value; }
    }
    public bool Ifc4Enabled
    {
      get { return m_ifc4Enabled; }
      set { m_ifc4Enabled = value; }
    }
    /// <summary>
    /// Forwards to the obsolete overload, so overriding only that overload still receives the call.
    /// </summary>
    public virtual void OnStart(ImportContext context, IfcEntity project, ImportInfo info)
    {
      OnStart(project);
    }

    [Obsolete("OnStart(IfcEntity) is deprecated, please use OnStart with new signature.")]
    public virtual void OnStart(IfcEntity project)
    {}

    /// <summary>
    /// Forwards the completion flag to the obsolete overload.
    /// </summary>
    public virtual void BeforeCompletion(ImportContext context, bool success)
    {
      BeforeCompletion(success);
    }

    [Obsolete("BeforeCompletion(bool) is deprecated, please use OnStart with new signature.")]
    public virtual void BeforeCompletion(bool success)
    {}

    /// <summary>
    /// Forwards the product, the parent flag and the parent to the obsolete overload.
    /// </summary>
    public virtual bool OnIfcProduct(ImportContext context, IfcEntity product, bool isParent, IfcEntity parentProduct)
    {
      return OnIfcProduct(product, isParent, parentProduct);
    }

    [Obsolete("OnIfcProduct(IfcEntity, Boolean, IfcEntity) is deprecated, please use OnStart with new signature.")]
    public virtual bool OnIfcProduct(IfcEntity product, bool isParent, IfcEntity parentProduct)
    {
      // The default result is false when no override handles the product.
      return false;
    }

    /// <summary>
    /// Read by every obsolete member below. The getter returns null until something sets it.
    /// </summary>
    public ImportContext CurrentContext { get; set; }

    #region These methods and properties are obsolete

    [Obsolete("GetDatabase() is deprecated. Please use context argument.")]
    protected Database GetDatabase()
    {
      return CurrentContext.GetDatabase();
    }

    [Obsolete("GetIfcModel() is deprecated. Please use context argument.")]
    protected IfcModel GetIfcModel()
    {
      return CurrentContext.GetIfcModel();
    }

    [Obsolete("GetEntity() is deprecated. Please use context argument.")]
    protected bool GetEntity(out ObjectId objId, IfcEntity ifcEntity)
    {
      return CurrentContext.GetEntity(out objId, ifcEntity);
    }

    [Obsolete("GetEntity() is deprecated. Please use context argument.")]
    protected bool GetEntity(out Entity entity, IfcEntity ifcEntity)
    {
        return CurrentContext.GetEntity(out entity, ifcEntity);
    }

    [Obsolete("GetLocalPlacement() is deprecated. Please use context argument.")]
    protected Matrix3d GetLocalPlacement(IfcEntity localPlacement)
    {
      return CurrentContext.GetLocalPlacement(localPlacement);
    }

    [Obsolete("CreateSweptArea() is deprecated. Please use context argument.")]
    protected DBObjectCollection CreateSweptArea(IfcEntity sweptArea)
    {
      return CurrentContext.CreateSweptArea(sweptArea);
    }

    /// <summary>
    /// Returns a wrapper that owns the new entity, or null when native code creates nothing, as in
    /// ImportContext.CreateDefaultRepresentation.
    /// </summary>
    [Obsolete("CreateDefaultRepresentation() is deprecated. Please use context argument.")]
    protected Entity CreateDefaultRepresentation(IfcEntity product, bool isParent, IfcEntity parent)
    {
      return CurrentContext.CreateDefaultRepresentation(product, isParent, parent);
    }

    [Obsolete("GetIfcModel() is deprecated. Please use context argument.")]
    protected Entity CreateRepresentationFromItem(IfcEntity geomItem)
    {
      return CurrentContext.CreateRepresentationFromItem(geomItem);
    }

    [Obsolete("CreatePoint() is deprecated. Please use context argument.")]
    protected Point3d CreatePoint(IfcEntity point)
    {
      return CurrentContext.CreatePoint(point);
    }

    /// <summary>
    /// Each factor getter makes a fresh native call through the context on every read, and nothing
    /// is cached.
    /// </summary>
    [Obsolete("AngleConversionFactor is deprecated. Please use context argument.")]
    protected double AngleConversionFactor
    {
      get
      {
        return CurrentContext.AngleConversionFactor;
      }
    }
    [Obsolete("AreaConversionFactor is deprecated. Please use context argument.")]
    protected double AreaConversionFactor
    {
      get
      {
        return CurrentContext.AreaConversionFactor;
      }
    }

    [Obsolete("LengthConversionFactor is deprecated. Please use context argument.")]
    protected double LengthConversionFactor
    {
      get
      {
        return CurrentContext.LengthConversionFactor;
      }
    }

    [Obsolete("VolumeConversionFactor is deprecated. Please use context argument.")]
    protected double VolumeConversionFactor { get { return CurrentContext.VolumeConversionFactor; } }

    [Obsolete("Precision is deprecated. Please use context argument.")]
    protected double Precision { get { return CurrentContext.Precision ; } }
    #endregion
  }
}

#pragma warning restore 1591
