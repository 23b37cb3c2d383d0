namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;

  public partial class BIMInformationalAssets : Teigha.Runtime.DisposableWrapper {
    /// <summary>
    ///Property: The pointer to a unmanaged BimInformationalAssetsImp object.
    ///</summary>
    internal unsafe BimInformationalAssetsImp* GetImpObj() {
      // Returns the raw pointer unchecked; it is null when detached.
      return (BimInformationalAssetsImp*)(this.UnmanagedObject).ToPointer();
    }

    /// <summary>
    ///Overridden in implementing class to delete the unmanaged object.
    ///Called when DisposableWrapper is disposed.
    ///</summary>
    protected sealed override unsafe void DeleteUnmanagedObject() {
      BimInformationalAssetsImp* _pThis = this.GetImpObj();
      if (_pThis != null) {
        // Uses the same destructor and 24-byte size as BIMAssets, so the native layouts have to
        // agree.
        Module1.BIMAssets_Destructor((BimMaterialImp*)_pThis);
        Module1.delete(_pThis, 24uL);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    ///Set value to null.
    ///</summary>
    public virtual unsafe void SetNull() {
      // The pointer is not null-checked, so this must not be called after disposal.
      Module1.BimMaterialCyvivik_SetNull((BimMaterialImp*)this.GetImpObj());
      GC.KeepAlive(this);
    }
  }
}
