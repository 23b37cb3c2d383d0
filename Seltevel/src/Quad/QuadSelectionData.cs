/*
 * Wraps native selection data, with the base class holding the pointer and GetImpObj casting it,
 * and the nested SelectedType enum supplies flag values.
 */
namespace Seltevel.Quad
{
  using global::System;
  using global::System.Drawing;
  using global::System.Runtime.CompilerServices;
  using global::System.Runtime.InteropServices;
  using global::Teigha.Geometry;
  using global::Teigha.Runtime;

  public class QuadSelectionData : DisposableWrapper
  {
    private unsafe AcSelectionData* pQuadSelectionData;

    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      this.GetImpObj();
    }

    private protected QuadSelectionData(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    internal virtual unsafe AcSelectionData* GetImpObj()
    {
      return (AcSelectionData*)base.UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// The values are distinct powers of two, so they combine as bit flags; for example Entity |
    /// Boundary is 5.
    /// </summary>
    public enum SelectedType
    {
      Entity = 1,
      Subent = 2,
      Boundary = 4,
    }
  }
}
