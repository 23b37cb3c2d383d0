namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;
  using System.Runtime.InteropServices;

  public partial class BIMMaterial {
    /// <summary>
    ///Determines if a and b are the same object.
    ///</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(BIMMaterial a, BIMMaterial b) {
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
