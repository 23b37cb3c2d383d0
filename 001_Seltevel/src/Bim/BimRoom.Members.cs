namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;
  using System.Runtime.InteropServices;

  public partial class BIMRoom {
    /// <summary>
    ///Determines if a and b are the same object.
    ///</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(BIMRoom a, BIMRoom b) {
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

    /// <summary>
    ///Property: Name of the room.
    ///</summary>
    public unsafe string RoomName {
      get {
        string result = Module1.BimRoomCyvivik_GetRoomName(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set {
        Module1.BimRoomCyvivik_SetRoomName(this.GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }
  }
}
