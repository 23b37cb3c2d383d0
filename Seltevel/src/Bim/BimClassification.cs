namespace Seltevel.Bim {
  /// <summary>
  ///A classification assigns a component to a standard.
  ///A standard is an organizational system, such as "UNIFORMAT" or "MasterFormat".
  ///Any component may have zero or more classification assignments.
  ///</summary>
  public class BIMClassification : Teigha.Runtime.DisposableWrapper {
    /// <summary>
    ///Property: The pointer to a unmanaged BimClassificationImp object.
    ///</summary>
    internal unsafe BimClassificationImp* GetImpObj() {
      // Returns the raw pointer unchecked; it is null once the wrapper is detached.
      return (BimClassificationImp*)(this.UnmanagedObject).ToPointer();
    }
  }
}
