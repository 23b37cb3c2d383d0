namespace Seltevel.Bim {
  /// <summary>
  ///Workflow and display rule definition matrix.
  ///</summary>
  public class BIMPolicies : Teigha.Runtime.DisposableWrapper {
    /// <summary>
    ///Property: The pointer to a unmanaged BimPoliciesImp object.
    ///</summary>
    internal unsafe BimPoliciesImp* GetImpObj() {
      // Returns the raw pointer unchecked; it is null when detached.
      return (BimPoliciesImp*)(this.UnmanagedObject).ToPointer();
    }
  }
}
