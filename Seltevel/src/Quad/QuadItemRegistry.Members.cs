namespace Seltevel.Quad
{
  using global::System;
  using global::System.Runtime.InteropServices;

  public partial class QuadItemRegistry
  {
    /// <summary>
    /// Registers an item of the quad menu under its id.
    /// </summary>
    /// <returns>false when the id is empty or already registered.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool AddItem(string id, string displayName)
    {
      bool result = NativeMethods.AcEdQuadItemRegistry_addItem(this.GetImpObj(), id, displayName);
      GC.KeepAlive(this);
      return result;
    }
  }
}
