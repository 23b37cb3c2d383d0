namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  ///Represents a floor that is constructed in a building.
  ///Stories share a ceiling and planar walls.
  ///Floors can be grouped by height relative to the ground,
  ///by belonging to another logical section, such as a wing,
  ///by property, etc.
  ///Either form can be used to group alike stories together.
  ///The Workflow defines for the group.
  ///</summary>
  ///<inheritdoc cref="BIMObject"/>
  public partial class BIMStory : BIMSpatialLocation {
    /// <summary>
    ///Property: The pointer to a unmanaged BimStoryImp object.
    ///</summary>
    internal unsafe BimStoryImp* GetImpObj() {
      // Throws NullReferenceException if this wrapper is detached.
      return (BimStoryImp*)base.GetImpObj();
    }

    /// <summary>
    ///Constructs a BimObject to story to another BimStoryImp
    ///</summary>
    /// <param name="toCopy">
    ///BIM typed object which is to be copied.
    ///</param>
    public unsafe BIMStory(BIMStory toCopy) : base(Module1.CyvivikManagedNew_BimStoryCyvivik(toCopy.GetImpObj())) {
      // Construction finishes only after the native copy succeeded; otherwise the wrapper is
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
    ///Constructs an undefined BimStoryImp instance.
    ///CraetedBy value is initialized and the story type is un-initialized.
    ///</summary>
    public unsafe BIMStory() : base(Module1.BimStoryCyvivik_Constructor()) {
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
    private protected unsafe BIMStory(BimStoryImp* imp) : base(Module1.CyvivikManagedNew_BimStoryCyvivik(imp)) {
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
    ///An arbitrary BimStoryImp.
    ///</param>
    /// <param name="b">
    ///An arbitrary BimStoryImp.
    ///</param>
    /// <returns>
    ///Returns true if a and b are not the same.
    ///Returns false otherwise.
    ///</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(BIMStory a, BIMStory b) {
      // Returns the negation of ==.
      return !(a == b);
    }

    /// <summary>
    ///Sets this BimObjectImp to null.
    ///</summary>
    public override unsafe void SetNull() {
      // Resets the value; the native block itself is not freed.
      Module1.BimObjectCyvivik_SetNull(this.GetImpObj());
      GC.KeepAlive(this);
    }

    /// <summary>
    ///Property: Obtain type description of this instance.
    ///</summary>
    public override BimTypeObject GetTypeDesc {
      get {
        return BimTypeObject.BimStory;
      }
    }
  }

  partial class BIMStory {
    public static unsafe BIMStory Cast(BIMObject other) {
      if (other == null)
        return null;
      // Returns null when other is not a story.
      BimStoryImp* retValue = Module1.BimObjectCyvivik_as_BimStory(other.GetImpObj());
      // Wraps a copy, so other keeps its own native object.
      if (retValue != null)
        return new BIMStory(retValue);
      return null;
    }
  }
}
