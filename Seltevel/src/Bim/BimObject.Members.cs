/*
 * Managed wrappers for native BIM objects. BIMObject holds the native pointer, deletes it when the
 * wrapper releases it, and supplies shared helpers that forward equality, the null test, the type
 * name, the name and the description to native calls. The derived classes expose those helpers
 * through their == operators and overrides. Each native call takes its pointer from GetImpObj and
 * is followed by GC.KeepAlive, so the wrapper, and with it the native object it owns, stays alive
 * until the call returns.
 */
namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;
  using System.Runtime.InteropServices;

  public abstract partial class BIMObject {
    /// <summary>
    ///Wraps the native object that the derived constructor made; the wrapper owns it.
    ///</summary>
    protected BIMObject(IntPtr unmanagedPointer) : base(unmanagedPointer, true) {
    }

    /// <summary>
    ///Deletes the 8-byte native object.
    ///</summary>
    protected override unsafe void DeleteUnmanagedObject() {
      // UnmanagedObject is zero when nothing is wrapped; ToPointer then gives null, and the check
      // below skips the delete.
      BimObjectImp* _pThis = (BimObjectImp*)(this.UnmanagedObject).ToPointer();
      if (_pThis != null) {
        Module1.delete(_pThis, 8uL);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    ///Determines if a and b are the same object. The == operators of the derived classes and the
    ///IsNull, GetTypeName, Name and Description overrides below share these members.
    ///</summary>
    internal static unsafe bool AreEqual(BIMObject a, BIMObject b) {
      // The same reference is equal without a native call, and that includes both being null; for
      // example, a == b with both null returns true.
      if (ReferenceEquals(a, b))
        return true;
      // Exactly one null gives false, so past this line both wrappers are non-null and GetImpObj
      // can be called on each.
      if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
        return false;
      bool result = Module1.BimObjectCyvivik_IsEqual(a.GetImpObj(), b.GetImpObj());
      // Both wrappers stay reachable past the native comparison, so neither can be finalized, and
      // its native object deleted, while IsEqual still reads it.
      GC.KeepAlive(a);
      GC.KeepAlive(b);
      return result;
    }

    public override bool Equals(object obj) {
      // An obj that is null or not a BIMObject becomes null through as, and AreEqual then returns
      // false because this is never null.
      return AreEqual(this, obj as BIMObject);
    }

    public override unsafe int GetHashCode() {
      // Hashes the first 8 bytes at the native object's address, read as a long; a wrapper with a
      // zero pointer hashes to 0.
      return this.UnmanagedObject == IntPtr.Zero ? 0 : (*(long*)this.GetImpObj()).GetHashCode();
    }

    internal unsafe bool IsNullImp() {
      bool result = Module1.BimObjectCyvivik_IsNull(this.GetImpObj());
      GC.KeepAlive(this);
      return result;
    }

    internal unsafe string GetTypeNameImp() {
      string result = Module1.BimObjectCyvivik_GetTypeName(this.GetImpObj());
      GC.KeepAlive(this);
      return result;
    }

    internal unsafe string NameImp {
      get {
        string result = Module1.BimObjectCyvivik_GetName(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set {
        // The value is not checked here: it goes straight to the native call, null included.
        Module1.BimObjectCyvivik_SetName(this.GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }

    internal unsafe string DescriptionImp {
      get {
        string result = Module1.BimObjectCyvivik_GetDescription(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set {
        Module1.BimObjectCyvivik_SetDescription(this.GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }
  }

  public partial class BIMSpatialLocation {
    /// <summary>
    ///Wraps the native object that a building or story constructor made.
    ///</summary>
    private protected BIMSpatialLocation(IntPtr unmanagedPointer) : base(unmanagedPointer) {
    }

    /// <summary>
    /// MarshalAs U1 makes the bool cross to native callers as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(BIMSpatialLocation a, BIMSpatialLocation b) {
      // Two null references compare equal; otherwise the result comes from the native IsEqual, not
      // from reference identity.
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

    public override string Name {
      get {
        return this.NameImp;
      }
      set {
        this.NameImp = value;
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
  }

  public partial class BIMBuilding {
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(BIMBuilding a, BIMBuilding b) {
      return AreEqual(a, b);
    }
  }

  public partial class BIMStory {
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(BIMStory a, BIMStory b) {
      return AreEqual(a, b);
    }
  }

  public partial class BIMRoom {
    /// <summary>
    /// Operands typed BIMRoom use this operator, which runs the same AreEqual check as every other
    /// class here.
    /// </summary>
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
        // The room name goes through its own native getter and setter, not through the NameImp
        // calls that the Name overrides in the other classes use.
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

  public partial class BIMMaterial {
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

    public override string Name {
      get {
        return this.NameImp;
      }
      set {
        this.NameImp = value;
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
  }

  public partial class BIMComposition {
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(BIMComposition a, BIMComposition b) {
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

    public override string Name {
      get {
        return this.NameImp;
      }
      set {
        this.NameImp = value;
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
  }

  public partial class BIMPly {
    /// <summary>
    /// These overrides forward to the BIMObject helpers in the same way as the classes above.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool IsNull() {
      return this.IsNullImp();
    }

    public override string GetTypeName {
      get {
        return this.GetTypeNameImp();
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

    public override string Description {
      get {
        return this.DescriptionImp;
      }
      set {
        this.DescriptionImp = value;
      }
    }
  }
}
