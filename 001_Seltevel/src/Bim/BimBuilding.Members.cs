namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;
  using System.Runtime.InteropServices;

  public partial class BIMBuilding {
    /// <summary>
    ///Determines if a and b are the same object.
    ///</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(BIMBuilding a, BIMBuilding b) {
      return AreEqual(a, b);
    }
  }
}
