namespace Seltevel.Bim {
  /// <summary>
  ///Definition of dialogs to fill in and see.
  ///</summary>
  public class BIMDialogs : Teigha.Runtime.DisposableWrapper {
    /// <summary>
    ///Property: The pointer to a unmanaged BimDialogsImp object.
    ///</summary>
    internal unsafe BimDialogsImp* GetImpObj() {
      // Returns the raw pointer unchecked; it is null when detached.
      return (BimDialogsImp*)(this.UnmanagedObject).ToPointer();
    }
  }
}
