using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Seltevel.Civil
{
  using System;
  using Teigha.Runtime;

  /// <summary>
  /// Represents a civil 3d surface object in SelteVel
  /// </summary>
  public abstract partial class TinSurfaceObject: DisposableWrapper
  {
    private TinSurfaceStatic m_surface;

    /// <summary>
    /// Nothing native is deleted here. These property objects only refer to a surface and do not
    /// own any unmanaged object of their own.
    /// </summary>
    protected override void DeleteUnmanagedObject()
    {
    }

    #region Properties

    /// <summary>
    /// Get the owning surface of this surface property
    /// </summary>
    public TinSurfaceStatic Surface
    {
      get { return m_surface; }
    } 

    #endregion


  }


  /// <summary>
  /// Represents a civil 3d entity object in SelteVel.
  /// </summary>
  public abstract class Entity: Teigha.DatabaseServices.Entity {

    /// <summary>
    /// Each derived class declares its own GetImpObj that hides this one and returns a more
    /// specific pointer type. Which one runs depends on the static type of the reference it is
    /// called through.
    /// </summary>
    internal unsafe BGE_Unmanaged_Imprints.CivilEntityImp* GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilEntityImp*) MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }

    protected internal Entity(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }

  /// <summary>
  /// Represents a civil 3d surface object in SelteVel.
  /// </summary>

  public abstract partial class Surface: Entity
  {
    internal unsafe BGE_Unmanaged_Imprints.CivilSurfaceImp* GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilSurfaceImp*) MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }

    protected internal Surface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }


    #region Properties


    /// <summary>
    /// Get the general surface properties in invisibility state chosen by user
    /// </summary>
    /// <param name="includeInvisible">Whether to include invisible data</param>
    public GeneralSurfaceProperties GetGeneralProperties([MarshalAs(UnmanagedType.U1)] bool includeInvisible)
    {
      return new GeneralSurfaceProperties(this, includeInvisible);
    }

    /// <summary>
    /// Gets the general surface properties.
    /// </summary>
    /// <value>The general surface properties.</value>
    public GeneralSurfaceProperties GeneralProperties
    {
      get {
        return new GeneralSurfaceProperties(this, true);
      }
    }

    #endregion


  }

  /// <summary>
  /// Represents a civil 3d TIN surface object in SelteVel
  /// </summary>
  public abstract partial class TinSurfaceStatic : Surface
  {
    internal unsafe BGE_Unmanaged_Imprints.CivilTinSurfaceStaticImp* GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilTinSurfaceStaticImp*) MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }

    /// <summary>
    /// Construction only forwards the pointer and the ownership flag. No native call is made here.
    /// </summary>
    protected internal TinSurfaceStatic(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }




    #region Properties

    /// <summary>
    /// Gets the tin properties.
    /// </summary>
    /// <value>The tin properties.</value>
    public TinSurfaceProperties TinProperties
    {
      get {
        // Always built with includeInvisible false. Use GetTinProperties(true) to include
        // invisible data.
        return new TinSurfaceProperties(this, false);
      }
    }

    /// <summary>
    /// Gets the terrain properties.
    /// </summary>
    /// <value>The terrain properties.</value>
    public TerrainSurfaceProperties TerrainProperties
    {
      get {
        // Always built with includeInvisible false. Use GetTerrainProperties(true) to include
        // invisible data.
        return new TerrainSurfaceProperties(this, false);
      }
    }


    /// <summary>
    /// Get the triangles of this TIN surface excluding hidden ones
    /// </summary>
    public System.Collections.Generic.IEnumerable<TinSurfaceTriangle> Triangles
    {
      // Always passes false, so the enumeration covers only the triangles selected by that flag.
      get { return GetTriangles(false); }
    }

    /// <summary>
    /// Gets the tin properties.
    /// </summary>
    /// <param name="includeInvisible">whether to include all geometric data</param>
    public TinSurfaceProperties GetTinProperties([MarshalAs(UnmanagedType.U1)] bool includeInvisible)
    {
      return new TinSurfaceProperties(this, includeInvisible);

    }

    /// <summary>
    /// Gets the terrain properties.
    /// </summary>
    /// <param name="includeInvisible">whether to include all geometric data</param>
    public TerrainSurfaceProperties GetTerrainProperties([MarshalAs(UnmanagedType.U1)] bool includeInvisible)
    {
      return new TerrainSurfaceProperties(this, includeInvisible);

    } 
    #endregion

  }

  /// <summary>
  /// Represents a SelteVel 3D TIN surface
  /// </summary>
  [WrapperAttribute("BsysCvDbTinSurface")]
  public class TinSurface : TinSurfaceStatic
  {
    internal unsafe BGE_Unmanaged_Imprints.CivilTinSurfaceImp *GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilTinSurfaceImp *) MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) (this.UnmanagedObject).ToPointer(), true);
    }

    protected internal TinSurface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }


    #region Static methods

    /// <summary>
    /// Merge the second TIN surface onto the first TIN surface
    /// </summary>
    /// <param name="theOne">The first surface to merge point into</param>
    /// <param name="theOther">The second surface to merge point onto</param>
    /// <returns>The merged TIN surface, or null if either surface is null
    /// or the merge fails.</returns>
    public static TinSurface Merge(TinSurface theOne, TinSurface theOther)
    {
      // If either argument is null, the result is null, and the native merge is never called.
      if (theOne != null && theOther != null)
      {
        unsafe {
          BGE_Unmanaged_Imprints.AcDbCivilTinSurface* resEnt = MgdBge_Unmanaged_Imprints_Module.MergeTinSurfaces((BGE_Unmanaged_Imprints.AcDbCivilTinSurface*)theOne.GetImpObj(), 
                                                                                                     (BGE_Unmanaged_Imprints.AcDbCivilTinSurface*)theOther.GetImpObj());
          // A null result from the native merge is returned as null rather than thrown.
          if (resEnt == null) { return null; }
          IntPtr pUnmanaged = new IntPtr(resEnt);
          // autoDelete is true, so the new wrapper owns the merged native surface and deletes it
          // when disposed.
          return new TinSurface(pUnmanaged, true);
        }
      }

      return null;
    } 

    #endregion


    #region Properties

    /// <summary>
    /// Indicates whether the surface is associative with the objects it was
    /// built from.
    /// </summary>
    public bool IsAssociative
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // This forwards to the inherited property. It exists to attach the one-byte boolean return
        // marshaling.
        return base.IsAssociative;
      }
    } 

    #endregion


  }


  /// <summary>
  /// Civil general surface properties (edit grip)
  /// </summary>
  public class GeneralSurfaceProperties
  {
    #region Fields
    protected Surface m_surface;
    protected bool m_includeInvisible; 
    #endregion


    #region Constructors
    
    /// <summary>
    /// Constructor for general surface properties
    /// </summary>
    /// <param name="surface">The surface of the property</param>
    /// <param name="includeInvisible">whether to include data claimed as invisible by AutoCAD</param>
    public GeneralSurfaceProperties(Surface surface, [MarshalAs(UnmanagedType.U1)] bool includeInvisible)
    {
      m_surface = surface;
      m_includeInvisible = includeInvisible;
    }
    /// <summary>
    /// Constructor for general surface properties
    /// </summary>
    /// <param name="surface">The surface of the property</param>
    public GeneralSurfaceProperties(Surface surface)
    {
      m_surface = surface;
      // The single-argument constructor always excludes invisible data.
      m_includeInvisible = false;
    }


    #endregion


    #region Properties
    /// <summary>
    /// Get the surface that owns this general surface property
    /// </summary>
    public Surface Surface
    {
      get { return m_surface; }
    } 
    #endregion




  }
  /// <summary>
  /// Civil Tin surface properties (edit grip)
  /// </summary>
  public class TinSurfaceProperties: TinSurfaceObject
  {
    #region Fields
    protected bool m_includeInvisible; 
    #endregion


    #region Constructors

    /// <summary>
    /// Constructor for TIN surface properties
    /// </summary>
    /// <param name="surface">The surface of the property</param>
    /// <param name="includeInvisible">whether to include data claimed as invisible by AutoCAD</param>
    public TinSurfaceProperties(TinSurfaceStatic surface, [MarshalAs(UnmanagedType.U1)] bool includeInvisible)
      : base(surface)
    {
      m_includeInvisible = includeInvisible;
    }

    /// <summary>
    /// Constructor for TIN surface properties
    /// </summary>
    /// <param name="surface">The surface of the property</param>
    public TinSurfaceProperties(TinSurfaceStatic surface)
      : base(surface)
    {
      // The single-argument constructor always excludes invisible data.
      m_includeInvisible = false;
    } 
    #endregion

  }
  /// <summary>
  /// Civil Terrain surface properties (edit grip)
  /// </summary>
  public class TerrainSurfaceProperties: TinSurfaceObject
  {
    #region Fields
    protected bool m_includeInvisible; 
    #endregion


    #region Constructors

    /// <summary>
    /// Constructor for Terrain surface properties
    /// </summary>
    /// <param name="surface">The surface of the property</param>
    /// <param name="includeInvisible">whether to include data claimed as invisible by AutoCAD</param>
    public TerrainSurfaceProperties(TinSurfaceStatic surface, [MarshalAs(UnmanagedType.U1)] bool includeInvisible)
      : base(surface)
    {
      m_includeInvisible = includeInvisible;
    }

    /// <summary>
    /// Constructor for Terrain surface properties
    /// </summary>
    /// <param name="surface">The surface of the property</param>
    public TerrainSurfaceProperties(TinSurfaceStatic surface): base(surface)
    {
      // The single-argument constructor always excludes invisible data.
      m_includeInvisible = false;
    }
    #endregion

  }

  /// <summary>
  /// Represents a SelteVel 3D grading surface 
  /// </summary>
  [WrapperAttribute("BsysCvDbGrading")]
  public class Grading : TinSurfaceStatic
  {
    internal unsafe BGE_Unmanaged_Imprints.CivilGradingImp* GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilGradingImp*) MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }

    protected internal Grading(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }


  /// <summary>
  /// Represents a SelteVel 3D TIN volume surface
  /// </summary>
  [WrapperAttribute("BsysCvDbTinVolumeSurface")]
  public class TinVolumeSurface: TinSurfaceStatic
  {
    internal unsafe BGE_Unmanaged_Imprints.CivilTinVolumeSurfaceImp* GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilTinVolumeSurfaceImp*) MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }
    /// <summary>
    /// Internal rather than protected internal, so only this assembly can wrap a native volume
    /// surface.
    /// </summary>
    unsafe internal TinVolumeSurface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }



    #region Properties

    /// <summary>
    /// Gets the volume properties of this volume, including the input items
    /// </summary>
    public VolumeSurfaceProperties VolumeProperties
    {
      get {
        // Each read builds a new wrapper, so two reads never return the same instance.
        return new VolumeSurfaceProperties(this);
      }
    } 
    #endregion

  }

  /// <summary>
  /// Civil volume surface properties (edit grip)
  /// </summary>
  public class VolumeSurfaceProperties : TinSurfaceObject
  {
    #region Constructors
    /// <summary>
    /// Setup a volume surface property with a TinSurfaceObject object
    /// </summary>
    unsafe public VolumeSurfaceProperties(TinVolumeSurface surface)
      : base(surface)
    {

    }
    #endregion



  }
}


#pragma warning restore 1591
