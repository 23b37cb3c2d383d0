using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Seltevel.Civil
{
  public abstract partial class TinSurfaceObject
  {
    /// <summary>
    /// Binds the object to its owning surface.
    /// </summary>
    protected TinSurfaceObject(TinSurfaceStatic surface)
    {
      m_surface = surface;
    }
  }

  public abstract partial class Surface
  {
    /// <summary>
    /// Indicates whether the surface is associative with the objects it was built from.
    /// </summary>
    public bool IsAssociative
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        unsafe
        {
          bool result = MgdBge_Unmanaged_Imprints_Module.IsAssociative(GetImpObj());
          GC.KeepAlive(this);
          return result;
        }
      }
    }
  }

  public abstract partial class TinSurfaceStatic
  {
    /// <summary>
    /// Get the triangles of this TIN surface
    /// </summary>
    /// <param name="includeInvisible">whether to include the hidden triangles</param>
    public IEnumerable<TinSurfaceTriangle> GetTriangles([MarshalAs(UnmanagedType.U1)] bool includeInvisible)
    {
      var result = new List<TinSurfaceTriangle>();
      unsafe
      {
        int count = MgdBge_Unmanaged_Imprints_Module.GetTriangleCount(GetImpObj(), includeInvisible);
        for (int i = 0; i < count; i++)
          result.Add(new TinSurfaceTriangle(this, MgdBge_Unmanaged_Imprints_Module.GetTriangle(GetImpObj(), includeInvisible, i)));
      }
      GC.KeepAlive(this);
      return result;
    }
  }
}
