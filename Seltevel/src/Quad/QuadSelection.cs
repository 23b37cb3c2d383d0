/*
 * Wraps a native quad selection that only derived classes in this assembly can construct, and
 * hands the pointer and auto-delete flag to the base class.
 */
namespace Seltevel.Quad
{
  using global::System;
  using global::System.Collections;
  using global::System.Drawing;
  using global::System.Runtime.CompilerServices;
  using global::System.Runtime.InteropServices;
  using global::Teigha.Runtime;

  public class QuadSelection : DisposableWrapper
  {
    private unsafe AcEdQuadSelection* acQuadSelection;

    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      this.GetImpObj();
    }

    private protected QuadSelection(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Virtual, so derived wrappers may return a different native pointer; this version casts the
    /// base's stored one.
    /// </summary>
    internal virtual unsafe AcEdQuadSelection* GetImpObj()
    {
      return (AcEdQuadSelection*)base.UnmanagedObject.ToPointer();
    }
  }
}
