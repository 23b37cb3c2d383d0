using System;

/// <summary>
///Drawing content management node.
///Entry of configuration.
///</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct DesignTableConfigurationEntryImp {
  /// <summary>
  /// Runs the destructor only; freeing the block is left to the owner.
  /// </summary>
  public static unsafe void Release(DesignTableConfigurationEntryImp* imp) {
    Module1.Management_Paramerizer_DesignTableConfigurationEntry_Destructor(imp);
  }
  private long m_storage;
};

namespace Seltevel.Parametric {
  /// <summary>
  ///Drawing content management node.
  ///Entry of configuration.
  ///</summary>
  public class DesignTableConfigurationEntry : Teigha.Runtime.DisposableWrapper {
    /// <summary>
    ///Overridden in implementing class to delete the unmanaged object.
    ///Called when DisposableWrapper is disposed.
    ///</summary>
    protected sealed override unsafe void DeleteUnmanagedObject() {
      // On null nothing is destroyed; otherwise destroy and then free the 16 bytes the struct
      // layout declares.
      DesignTableConfigurationEntryImp* imp = (DesignTableConfigurationEntryImp*)this.UnmanagedObject.ToPointer();
      if (imp != null) {
        Module1.Management_Paramerizer_DesignTableConfigurationEntry_Destructor(imp);
        Module1.delete(imp, 16uL);
      }
      GC.KeepAlive(this);
    }
  }
}
