namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  ///Represents a constructed part of a building. Identifies the performance
  ///criteria if any that are used to select the building materials. Includes the
  ///location of the assembly.
  ///</summary>
  public partial class BIMComposition : BIMObject {
    /// <summary>
    ///Property: The pointer to a unmanaged BimCompositionImp object.
    ///</summary>
    internal unsafe BimCompositionImp* GetImpObj() {
      // Throws NullReferenceException if this wrapper is detached.
      return (BimCompositionImp*)base.GetImpObj();
    }

    /// <summary>
    ///Constructs a BimObject to BimCompositionImp to another BimCompositionImp
    ///</summary>
    /// <param name="toCopy">
    ///BIM typed object which is to be copied.
    ///</param>
    public unsafe BIMComposition(BIMComposition toCopy) : base(Module1.CyvivikManagedNew_BimCompositionCyvivik(toCopy.GetImpObj())) {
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
    ///Constructs an undefined BimCompositionImp instance.
    ///CraetedBy value is initialized and the composition type is un-initialized.
    ///</summary>
    public unsafe BIMComposition() : base(Module1.BimCompositionCyvivik_Constructor()) {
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
    private protected unsafe BIMComposition(BimCompositionImp* imp) : base(Module1.CyvivikManagedNew_BimCompositionCyvivik(imp)) {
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
    ///An arbitrary BimCompositionImp.
    ///</param>
    /// <param name="b">
    ///An arbitrary BimCompositionImp.
    ///</param>
    /// <returns>
    ///Returns true if a and b are not the same.
    ///Returns false otherwise.
    ///</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(BIMComposition a, BIMComposition b) {
      // Returns the negation of ==.
      return !(a == b);
    }

    /// <summary>
    ///Sets this BimObjectImp to null.
    ///</summary>
    public override unsafe void SetNull() {
      // Resets the value in place; the native block is kept.
      Module1.BimCompositionCyvivik_SetNull(this.GetImpObj());
      GC.KeepAlive(this);
    }

    /// <summary>
    ///Property: Obtain type description of this instance.
    ///</summary>
    public override BimTypeObject GetTypeDesc {
      get {
        return BimTypeObject.BimComposition;
      }
    }
  }

  partial class BIMComposition {
    public static unsafe BIMComposition Cast(BIMObject @object) {
      if (@object == null)
        return null;
      // Null means the object is not a composition, and the cast then returns null.
      BimCompositionImp* retValue = Module1.BimCompositionCyvivik_as_BimComposition(@object.GetImpObj());
      // Wraps a copy, so the argument keeps its own native object.
      if (retValue != null)
        return new BIMComposition(retValue);
      return null;
    }
  }
}
