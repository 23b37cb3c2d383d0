namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  ///Base class for BIM objects which occupy a spatial location.
  ///Contains a generated-by value and a location.
  ///</summary>
  ///<inheritdoc cref="BIMObject"/>
  public partial class BIMSpatialLocation : BIMObject {
    /// <summary>
    ///Property: The pointer to a unmanaged BimSpatialLocationImp object.
    ///</summary>
    internal unsafe BimSpatialLocationImp* GetImpObj() {
      // Goes through the base accessor, so a detached wrapper throws NullReferenceException.
      return (BimSpatialLocationImp*)base.GetImpObj();
    }

    /// <summary>
    ///Constructs a BimObject to location from a building.
    ///</summary>
    /// <param name="toCopy">
    ///BIM typed object which is to be copied.
    ///</param>
    public unsafe BIMSpatialLocation(BIMBuilding toCopy) : base(Module1.BimSpatialLocationCyvivik_Constructor()) {
      // Stays false until the native setup has finished; if setup throws, the finally block
      // disposes the half-built wrapper.
      bool __calledConstructor = false;
      try {
        // Copies the first 8 bytes of the building's native object and passes them by value;
        // toCopy must not be null.
        Module1.BimSpatialLocationCyvivik_Constructor_BimBuilding(this.GetImpObj(), *(long*)toCopy.GetImpObj());
        GC.KeepAlive(this);
        __calledConstructor = true;
      }
      finally {
        if (!__calledConstructor) {
          // Frees the native object from the base constructor so that it does not leak when
          // initialization fails.
          this.Dispose(true);
        }
      }
    }

    /// <summary>
    ///Constructs a BimObject to location from a story.
    ///</summary>
    /// <param name="toCopy">
    ///BIM typed object which is to be copied.
    ///</param>
    public unsafe BIMSpatialLocation(BIMStory toCopy) : base(Module1.BimSpatialLocationCyvivik_Constructor()) {
      bool __calledConstructor = false;
      try {
        // Sets up this location from a copy of the story's first 8 native bytes.
        Module1.BimSpatialLocationCyvivik_Constructor_BimStory(this.GetImpObj(), *(long*)toCopy.GetImpObj());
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
    ///Constructs a BimObject to location to another BimSpatialLocationImp
    ///</summary>
    /// <param name="toCopy">
    ///BIM typed object which is to be copied.
    ///</param>
    public unsafe BIMSpatialLocation(BIMSpatialLocation toCopy) : base(Module1.CyvivikManagedNew_BimSpatialLocationCyvivik(toCopy.GetImpObj())) {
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
    ///Constructs an BimSpatialLocationImp instance.
    ///CraetedBy value is initialized and the location is initialized to 0.
    ///</summary>
    public unsafe BIMSpatialLocation() : base(Module1.BimSpatialLocationCyvivik_Constructor()) {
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
    /// Wraps a new copy of imp, so the caller still owns imp itself.
    /// </summary>
    private protected unsafe BIMSpatialLocation(BimSpatialLocationImp* imp) : base(Module1.CyvivikManagedNew_BimSpatialLocationCyvivik(imp)) {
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
    ///An arbitrary BimSpatialLocationImp.
    ///</param>
    /// <param name="b">
    ///An arbitrary BimSpatialLocationImp.
    ///</param>
    /// <returns>
    ///Returns true if a and b are not the same.
    ///Returns false otherwise.
    ///</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(BIMSpatialLocation a, BIMSpatialLocation b) {
      // Relies on the == operator of this type; true exactly when == is false.
      return !(a == b);
    }

    /// <summary>
    ///Sets this BimObjectImp to null.
    ///</summary>
    public override unsafe void SetNull() {
      // The native object stays owned by this wrapper; only its value is reset.
      Module1.BimObjectCyvivik_SetNull(this.GetImpObj());
      GC.KeepAlive(this);
    }

    /// <summary>
    ///Property: Obtain type description of this instance.
    ///</summary>
    public override BimTypeObject GetTypeDesc {
      get {
        return BimTypeObject.BimSpatialLocation;
      }
    }
  }

  partial class BIMSpatialLocation {
    public static unsafe BIMSpatialLocation Cast(BIMObject other) {
      // A null argument gives null, so no native call is made.
      if (other == null)
        return null;
      // Null means the native object is not a spatial location, and the cast then returns null.
      BimSpatialLocationImp* retValue = Module1.BimObjectCyvivik_as_BimSpatialLocation(other.GetImpObj());
      if (retValue != null)
        return new BIMSpatialLocation(retValue);
      return null;
    }
  }
}
