namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  ///Material of a BIM object, with its informational, physical and BIM assets.
  ///</summary>
  ///<inheritdoc cref="BIMObject"/>
  public partial class BIMMaterial : BIMObject {
    /// <summary>
    ///Property: The pointer to a unmanaged BimMaterialImp object.
    ///</summary>
    internal unsafe BimMaterialImp* GetImpObj() {
      // Throws NullReferenceException if this wrapper is detached.
      return (BimMaterialImp*)base.GetImpObj();
    }

    /// <summary>
    ///Constructs a BimObject to BimMaterialImp to another BimMaterialImp
    ///</summary>
    /// <param name="toCopy">
    ///BIM typed object which is to be copied.
    ///</param>
    public unsafe BIMMaterial(BIMMaterial toCopy) : base(Module1.CyvivikManagedNew_BimMaterialCyvivik(toCopy.GetImpObj())) {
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
    ///Constructs an undefined BimMaterialImp instance.
    ///</summary>
    public unsafe BIMMaterial() : base(Module1.BimMaterialCyvivik_Constructor()) {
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
    private protected unsafe BIMMaterial(BimMaterialImp* imp) : base(Module1.CyvivikManagedNew_BimMaterialCyvivik(imp)) {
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
    ///An arbitrary BimMaterialImp.
    ///</param>
    /// <param name="b">
    ///An arbitrary BimMaterialImp.
    ///</param>
    /// <returns>
    ///Returns true if a and b are not the same.
    ///Returns false otherwise.
    ///</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(BIMMaterial a, BIMMaterial b) {
      // Returns the negation of ==.
      return !(a == b);
    }

    /// <summary>
    ///Sets this BimObjectImp to null.
    ///</summary>
    public override unsafe void SetNull() {
      // Resets the value only; the wrapper still owns the native block.
      Module1.BimMaterialCyvivik_SetNull(this.GetImpObj());
      GC.KeepAlive(this);
    }

    /// <summary>
    ///Property: Obtain type description of this instance.
    ///</summary>
    public override BimTypeObject GetTypeDesc {
      get {
        return BimTypeObject.BimMaterial;
      }
    }

    /// <summary>
    ///Gets the informational assets of this material.
    ///</summary>
    /// <param name="createIfMissing">
    ///Creates the assets when they do not exist yet.
    ///</param>
    public unsafe BIMInformationalAssets GetInformationAssets([MarshalAs(UnmanagedType.U1)] bool createIfMissing) {
      if (this == null)
        return null;
      // Each call returns a new wrapper that the caller must dispose.
      return new BIMInformationalAssets(this.GetImpObj(), createIfMissing);
    }

    /// <summary>
    ///Gets the physical assets of this material.
    ///</summary>
    /// <param name="createIfMissing">
    ///Creates the assets when they do not exist yet.
    ///</param>
    public unsafe BIMPhysicalAssets GetPhysicalAssets([MarshalAs(UnmanagedType.U1)] bool createIfMissing) {
      if (this == null)
        return null;
      // Each call returns a new wrapper that the caller must dispose.
      return new BIMPhysicalAssets(this.GetImpObj(), createIfMissing);
    }

    /// <summary>
    ///Gets the BIM assets of this material.
    ///</summary>
    /// <param name="createIfMissing">
    ///Creates the assets when they do not exist yet.
    ///</param>
    public unsafe BIMAssets GetBimAssets([MarshalAs(UnmanagedType.U1)] bool createIfMissing) {
      if (this == null)
        return null;
      // Each call returns a new wrapper that the caller must dispose.
      return new BIMAssets(this.GetImpObj(), createIfMissing);
    }

    public static unsafe BIMMaterial Cast(BIMObject other) {
      if (other == null)
        return null;
      // Returns null when other is not a material.
      BimMaterialImp* retValue = Module1.BimObjectCyvivik_as_BimMaterial(other.GetImpObj());
      if (retValue != null)
        return new BIMMaterial(retValue);
      return null;
    }
  }
}
