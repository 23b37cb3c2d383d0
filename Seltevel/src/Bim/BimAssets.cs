namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;

  public partial class BIMAssets : Teigha.Runtime.DisposableWrapper {
    /// <summary>
    ///Property: The pointer to a unmanaged BimAssetsImp object.
    ///</summary>
    internal unsafe BimAssetsImp* GetImpObj() {
      // Returns the raw pointer with no null check, so callers must allow for null.
      return (BimAssetsImp*)(this.UnmanagedObject).ToPointer();
    }

    /// <summary>
    ///Overridden in implementing class to delete the unmanaged object.
    ///Called when DisposableWrapper is disposed.
    ///</summary>
    protected sealed override unsafe void DeleteUnmanagedObject() {
      BimAssetsImp* _pThis = this.GetImpObj();
      if (_pThis != null) {
        Module1.BIMAssets_Destructor((BimMaterialImp*)_pThis);
        // The 24 given to delete must match the size of the native assets object.
        Module1.delete(_pThis, 24uL);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    ///Set value to null.
    ///</summary>
    public virtual unsafe void SetNull() {
      // The pointer is passed without a null check, so this must not be called after disposal.
      Module1.BimMaterialCyvivik_SetNull((BimMaterialImp*)this.GetImpObj());
      GC.KeepAlive(this);
    }
  }
}
