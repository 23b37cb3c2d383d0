/*
 * Wraps a native quad item list behind a private protected constructor, so only derived classes in
 * this assembly can build one, and GetImpObj casts the base pointer back to the native type.
 */
namespace Seltevel.Quad
{
  using global::System;
  using global::System.Collections;
  using global::System.Drawing;
  using global::System.Runtime.CompilerServices;
  using global::System.Runtime.InteropServices;
  using global::Teigha.Runtime;

  public partial class QuadItems : DisposableWrapper
  {
    private unsafe AcEdQuadItems* acEdQuadItems;

    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      this.GetImpObj();
    }

    /// <summary>
    /// Virtual, so derived wrappers may return a different native pointer.
    /// </summary>
    internal virtual unsafe AcEdQuadItems* GetImpObj()
    {
      return (AcEdQuadItems*)base.UnmanagedObject.ToPointer();
    }

    private protected QuadItems(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
