namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  ///A collection of stories attached to one or two columns.
  ///A building may have multiple disjoint parts but all agree on ground level.
  ///A building may nest within another building only for an "addition to" type.
  ///</summary>
  ///<inheritdoc cref="BIMObject"/>
  public partial class BIMBuilding : BIMSpatialLocation {
    /// <summary>
    ///Property: The pointer to a unmanaged BimBuildingImp object.
    ///</summary>
    internal unsafe BimBuildingImp* GetImpObj() {
      // Throws NullReferenceException if this wrapper is detached.
      return (BimBuildingImp*)base.GetImpObj();
    }

    /// <summary>
    ///Constructs a BimObject to story to another BimBuildingImp
    ///</summary>
    /// <param name="toCopy">
    ///BIM typed object which is to be copied.
    ///</param>
    public unsafe BIMBuilding(BIMBuilding toCopy) : base(Module1.CyvivikManagedNew_BimBuildingCyvivik(toCopy.GetImpObj())) {
      // The copy happens in the base constructor call; if anything fails afterwards the wrapper is
      // disposed.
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
    ///Constructs an undefined BimBuildingImp instance.
    ///CraetedBy value is initialized and the building type is un-initialized.
    ///</summary>
    public unsafe BIMBuilding() : base(Module1.BimBuildingCyvivik_Constructor()) {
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
    private protected unsafe BIMBuilding(BimBuildingImp* imp) : base(Module1.CyvivikManagedNew_BimBuildingCyvivik(imp)) {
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
    ///An arbitrary BimBuildingImp.
    ///</param>
    /// <param name="b">
    ///An arbitrary BimBuildingImp.
    ///</param>
    /// <returns>
    ///Returns true if a and b are not the same.
    ///Returns false otherwise.
    ///</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(BIMBuilding a, BIMBuilding b) {
      // Returns the negation of ==.
      return !(a == b);
    }

    /// <summary>
    ///Sets this BimObjectImp to null.
    ///</summary>
    public override unsafe void SetNull() {
      // Resets the value in place; ownership of the native block does not change.
      Module1.BimObjectCyvivik_SetNull(this.GetImpObj());
      GC.KeepAlive(this);
    }

    /// <summary>
    ///Property: Obtain type description of this instance.
    ///</summary>
    public override BimTypeObject GetTypeDesc {
      get {
        return BimTypeObject.BimBuilding;
      }
    }
  }

  partial class BIMBuilding {
    public static unsafe BIMBuilding Cast(BIMObject other) {
      if (other == null)
        return null;
      // Returns null when other is not a building.
      BimBuildingImp* retValue = Module1.BimObjectCyvivik_as_BimBuilding(other.GetImpObj());
      // Wraps a copy, so other keeps its own native object.
      if (retValue != null)
        return new BIMBuilding(retValue);
      return null;
    }
  }
}
