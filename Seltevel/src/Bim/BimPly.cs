namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;

  /// <summary>
  ///A single layer of material with a function and a thickness.
  ///</summary>
  ///<inheritdoc cref="BIMObject"/>
  public partial class BIMPly : BIMObject {
    /// <summary>
    ///Property: The pointer to a unmanaged BimPlyImp object.
    ///</summary>
    internal unsafe BimPlyImp* GetImpObj() {
      // Throws NullReferenceException if this wrapper is detached.
      return (BimPlyImp*)base.GetImpObj();
    }

    /// <summary>
    ///Constructs a ply of the given material, function and thickness.
    ///</summary>
    /// <param name="materialObject">
    ///Material of the ply.
    ///</param>
    /// <param name="function">
    ///Function of the material.
    ///</param>
    /// <param name="thickness">
    ///Thickness of the ply.
    ///</param>
    public unsafe BIMPly(BIMMaterial materialObject, MaterialFunction function, double thickness) : base(Module1.BimPlyCyvivik_Constructor(materialObject.GetImpObj(), (EMaterialFunction)function, thickness)) {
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
    ///Constructs a BimObject to BimPlyImp to another BimPlyImp
    ///</summary>
    /// <param name="toCopy">
    ///BIM typed object which is to be copied.
    ///</param>
    public unsafe BIMPly(BIMPly toCopy) : base(Module1.CyvivikManagedNew_BimPlyCyvivik(toCopy.GetImpObj())) {
      // The copy is made in the base constructor call; this block only marks construction as
      // finished.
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
    ///Constructs an undefined BimPlyImp instance.
    ///</summary>
    public unsafe BIMPly() : base(Module1.BimPlyCyvivik_Constructor()) {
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
    private protected unsafe BIMPly(BimPlyImp* imp) : base(Module1.CyvivikManagedNew_BimPlyCyvivik(imp)) {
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
    ///Sets this BimObjectImp to null.
    ///</summary>
    public override unsafe void SetNull() {
      // Resets the value only; the wrapper still owns the native block.
      Module1.BimPlyCyvivik_SetNull(this.GetImpObj());
      GC.KeepAlive(this);
    }

    /// <summary>
    ///Property: Obtain type description of this instance.
    ///</summary>
    public override BimTypeObject GetTypeDesc {
      get {
        return BimTypeObject.BimPly;
      }
    }

    public static unsafe BIMPly Cast(BIMObject other) {
      if (other == null)
        return null;
      // Null means other is not a ply, and the cast then returns null.
      BimPlyImp* retValue = Module1.BimObjectCyvivik_as_BimPly(other.GetImpObj());
      if (retValue != null)
        return new BIMPly(retValue);
      return null;
    }
  }
}
