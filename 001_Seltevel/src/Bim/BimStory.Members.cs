namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;
  using System.Runtime.InteropServices;

  public partial class BIMStory {
    /// <summary>
    ///Determines if a and b are the same object.
    ///</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(BIMStory a, BIMStory b) {
      return AreEqual(a, b);
    }
  }
}
