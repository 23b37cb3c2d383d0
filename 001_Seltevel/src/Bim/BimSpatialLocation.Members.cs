namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;
  using System.Runtime.InteropServices;

  public partial class BIMSpatialLocation {
    /// <summary>
    ///Wraps the native object that a building or story constructor made.
    ///</summary>
    private protected BIMSpatialLocation(IntPtr unmanagedPointer) : base(unmanagedPointer) {
    }

    /// <summary>
    ///Determines if a and b are the same object.
    ///</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(BIMSpatialLocation a, BIMSpatialLocation b) {
      return AreEqual(a, b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool IsNull() {
      return this.IsNullImp();
    }

    public override string GetTypeName {
      get {
        return this.GetTypeNameImp();
      }
    }

    public override string Description {
      get {
        return this.DescriptionImp;
      }
      set {
        this.DescriptionImp = value;
      }
    }

    public override string Name {
      get {
        return this.NameImp;
      }
      set {
        this.NameImp = value;
      }
    }
  }
}
