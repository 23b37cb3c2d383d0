using System;

namespace Seltevel.Parametric {
  /// <summary>
  ///Drawing content management node.
  ///Parameter base class. It contains common parameter properties.
  ///</summary>
  public class Parameter : Teigha.Runtime.DisposableWrapper {
    /// <summary>
    ///Overridden in implementing class to delete the unmanaged object.
    ///Called when DisposableWrapper is disposed.
    ///</summary>
    protected sealed override unsafe void DeleteUnmanagedObject() {
      // The pointer is null once the wrapper was detached or never attached, so there is nothing
      // to destroy then.
      ParameterImp* imp = (ParameterImp*)this.UnmanagedObject.ToPointer();
      if (imp != null) {
        // The native destructor runs first and the 16-byte block is freed only after it, matching
        // the Size=16 layout of ParameterImp.
        Module1.Management_Paramerizer_Parameter_Destructor(imp);
        Module1.delete(imp, 16uL);
      }
      // Keeps this wrapper alive until the native calls have returned, so finalization cannot free
      // the object while it is still in use.
      GC.KeepAlive(this);
    }

    /// <summary>
    ///Property: The pointer to a unmanaged AcVariable object.
    ///</summary>
    internal virtual unsafe AcVariable* GetImpObj() {
      // The returned pointer belongs to the native parameter and is valid only while this wrapper
      // is undisposed.
      AcVariable* variable = Module1.Management_Paramerizer_Parameter_GetImpObj(
        (ParameterImp*)(this.UnmanagedObject).ToPointer());
      GC.KeepAlive(this);
      return variable;
    }
  }
}

/// <summary>
/// Size must stay 16 because every delete of this type passes 16 as the block size.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ParameterImp {
  /// <summary>
  /// Runs the destructor only and frees no memory; the caller keeps ownership of the block.
  /// </summary>
  public static unsafe void Release(ParameterImp* imp) {
    Module1.Management_Paramerizer_Parameter_Destructor(imp);
  }
  private long m_storage;
};

/// <summary>
///Drawing content management node.
///Class manipulates parameters list of design table configuration.
///</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct DesignTableConfigurationImp {
  public static unsafe void Release(DesignTableConfigurationImp* imp) {
    Module1.Management_Paramerizer_DesignTableConfiguration_Destructor(imp);
  }
  private long m_storage;
};

namespace Seltevel.Parametric {
  public class DesignTableConfiguration : Teigha.Runtime.DisposableWrapper {
    /// <summary>
    ///Overridden in implementing class to delete the unmanaged object.
    ///Called when DisposableWrapper is disposed.
    ///</summary>
    protected sealed override unsafe void DeleteUnmanagedObject() {
      // A null pointer means nothing is owned, so disposal does nothing.
      DesignTableConfigurationImp* imp = (DesignTableConfigurationImp*)this.UnmanagedObject.ToPointer();
      if (imp != null) {
        // Destroy before delete; the 16 passed to delete must match the Size=16 of
        // DesignTableConfigurationImp.
        Module1.Management_Paramerizer_DesignTableConfiguration_Destructor(imp);
        Module1.delete(imp, 16uL);
      }
      GC.KeepAlive(this);
    }
  }

  public class DesignTable : Teigha.Runtime.DisposableWrapper {
    /// <summary>
    ///Overridden in implementing class to delete the unmanaged object.
    ///Called when DisposableWrapper is disposed.
    ///</summary>
    protected sealed override unsafe void DeleteUnmanagedObject() {
      // Same teardown rule as the other wrappers: destroy, then free the 16-byte block, and skip
      // both on null.
      DesignTableImp* imp = (DesignTableImp*)this.UnmanagedObject.ToPointer();
      if (imp != null) {
        Module1.Management_Paramerizer_DesignTable_Destructor(imp);
        Module1.delete(imp, 16uL);
      }
      GC.KeepAlive(this);
    }
  }
}

/// <summary>
/// Size=16 has to agree with the size that DesignTable passes to delete.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct DesignTableImp {
  public static unsafe void Release(DesignTableImp* imp) {
    Module1.Management_Paramerizer_DesignTable_Destructor(imp);
  }
  private long m_storage;
};
