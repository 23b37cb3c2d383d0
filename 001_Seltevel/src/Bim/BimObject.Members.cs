namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;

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
      BimObjectImp* _pThis = (BimObjectImp*)(this.UnmanagedObject).ToPointer();
      if (_pThis != null) {
        Module1.delete(_pThis, 8uL);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    ///Determines if a and b are the same object.
    ///</summary>
    internal static unsafe bool AreEqual(BIMObject a, BIMObject b) {
      if (ReferenceEquals(a, b))
        return true;
      if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
        return false;
      bool result = Module1.BimObjectCyvivik_IsEqual(a.GetImpObj(), b.GetImpObj());
      GC.KeepAlive(a);
      GC.KeepAlive(b);
      return result;
    }

    public override bool Equals(object obj) {
      return AreEqual(this, obj as BIMObject);
    }

    public override unsafe int GetHashCode() {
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
}
