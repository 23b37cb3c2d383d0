/*
 * Wraps a native boundary object: the base class holds the unmanaged pointer and auto-delete flag
 * given to the constructor, and GetImpObj casts that pointer to the boundary type.
 */
namespace Seltevel.Quad
{
  using global::System;
  using global::System.Drawing;
  using global::System.Runtime.CompilerServices;
  using global::System.Runtime.InteropServices;
  using global::Teigha.Geometry;
  using global::Teigha.Runtime;

  public class QuadBoundary : DisposableWrapper
  {
    private unsafe AcBoundary* pQuadBoundary;
    private protected unsafe AcBoundary* m_pAcBoundary;

    private protected QuadBoundary(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      this.GetImpObj();
    }

    /// <summary>
    /// Virtual, so a derived wrapper can return its own native pointer instead of this cast.
    /// </summary>
    internal virtual unsafe AcBoundary* GetImpObj()
    {
      return (AcBoundary*)base.UnmanagedObject.ToPointer();
    }
  }
}
