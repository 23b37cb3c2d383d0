using System;

namespace Seltevel.Ifc
{
  public sealed unsafe partial class IfcEntityDesc
  {
    /// <summary>
    /// Wraps a descriptor of the native catalogue. The wrapper borrows it (autoDelete false), as
    /// DeleteUnmanagedObject expects.
    /// </summary>
    internal IfcEntityDesc(Ice.IfcApi.EntityDesc* pDesc)
      : base(new IntPtr(pDesc), false)
    {
    }
  }
}
