namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  ///Represents a compartment in a building in which people can work.
  ///</summary>
  ///<inheritdoc cref="BIMObject"/>
  public partial class BIMRoom : BIMObject {
    /// <summary>
    ///Property: The pointer to a unmanaged BimRoomImp object.
    ///</summary>
    internal unsafe BimRoomImp* GetImpObj() {
      // Throws NullReferenceException if this wrapper is detached.
      return (BimRoomImp*)base.GetImpObj();
    }

    /// <summary>
    ///Constructs a BimObject to BimRoomImp to another BimRoomImp
    ///</summary>
    /// <param name="toCopy">
    ///BIM typed object which is to be copied.
    ///</param>
    public unsafe BIMRoom(BIMRoom toCopy) : base(Module1.CyvivikManagedNew_BimRoomCyvivik(toCopy.GetImpObj())) {
      // The copy is made in the base constructor call; the wrapper is disposed if construction
      // does not finish.
      bool __calledConstructor = false;
      try {
        GC.KeepAlive(this);
        __calledConstructor = true;
      }
      finally {
        if (!__calledConstructor) {
          this.Dispose(true);
        }
      }
    }

    /// <summary>
    ///Constructs an undefined BimRoomImp instance.
    ///CraetedBy value is initialized and the room type is un-initialized.
    ///</summary>
    public unsafe BIMRoom() : base(Module1.BimRoomCyvivik_Constructor()) {
      bool __calledConstructor = false;
      try {
        GC.KeepAlive(this);
        __calledConstructor = true;
      }
      finally {
        if (!__calledConstructor) {
          this.Dispose(true);
        }
      }
    }

    /// <summary>
    /// Wraps a copy of imp; imp stays owned by the caller.
    /// </summary>
    private protected unsafe BIMRoom(BimRoomImp* imp) : base(Module1.CyvivikManagedNew_BimRoomCyvivik(imp)) {
      bool __calledConstructor = false;
      try {
        GC.KeepAlive(this);
        __calledConstructor = true;
      }
      finally {
        if (!__calledConstructor) {
          this.Dispose(true);
        }
      }
    }

    /// <summary>
    ///Determines if this is not same as the object.
    ///</summary>
    /// <param name="a">
    ///An arbitrary BimRoomImp.
    ///</param>
    /// <param name="b">
    ///An arbitrary BimRoomImp.
    ///</param>
    /// <returns>
    ///Returns true if a and b are not the same.
    ///Returns false otherwise.
    ///</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(BIMRoom a, BIMRoom b) {
      // Returns the negation of ==.
      return !(a == b);
    }

    /// <summary>
    ///Sets this BimObjectImp to null.
    ///</summary>
    public override unsafe void SetNull() {
      // Resets the value in place; the native block is kept.
      Module1.BimObjectCyvivik_SetNull(this.GetImpObj());
      GC.KeepAlive(this);
    }

    /// <summary>
    ///Property: Obtain type description of this instance.
    ///</summary>
    public override BimTypeObject GetTypeDesc {
      get {
        // A room reports BimRoomObject, not a type named after the class.
        return BimTypeObject.BimRoomObject;
      }
    }

    /// <summary>
    ///Property: Name of the object when displayed in a user interface.
    ///</summary>
    public override string Name {
      get {
        // Name is kept in step with RoomName, so setting either one changes both.
        return this.RoomName;
      }
      set {
        this.RoomName = value;
      }
    }
  }
}
