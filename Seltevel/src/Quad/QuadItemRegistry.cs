/*
 * Wraps a native quad item registry that only derived classes in this assembly can construct, and
 * GetImpObj reads it back by casting the base's stored pointer.
 */
namespace Seltevel.Quad
{
  using global::System;
  using global::System.Drawing;
  using global::System.Runtime.CompilerServices;
  using global::System.Runtime.InteropServices;
  using global::Teigha.Runtime;

  public partial class QuadItemRegistry : DisposableWrapper
  {
    private unsafe AcEdQuadItemRegistry* pQuadItemRegistry;

    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      this.GetImpObj();
    }

    /// <summary>
    /// Virtual, so a derived wrapper can change which native pointer is returned.
    /// </summary>
    internal virtual unsafe AcEdQuadItemRegistry* GetImpObj()
    {
      return (AcEdQuadItemRegistry*)base.UnmanagedObject.ToPointer();
    }

    private protected QuadItemRegistry(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
