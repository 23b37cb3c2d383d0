namespace Seltevel.Quad
{
  using global::System;
  using global::System.Runtime.InteropServices;

  public partial class QuadItems
  {
    /// <summary>
    /// Appends a registered item to the quad menu.
    /// </summary>
    /// <returns>false when no item is registered under the id.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Append(string id)
    {
      bool result = NativeMethods.AcEdQuadItems_appendItem(this.GetImpObj(), id);
      GC.KeepAlive(this);
      return result;
    }
  }
}
