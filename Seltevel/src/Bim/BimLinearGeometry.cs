namespace Seltevel.Bim {
  /// <summary>
  ///LinearGeometry is a non-rectangular section of shape.
  ///BimBeam is defined as a rectangular section containing a LinearGeometry.
  ///Variables for the BimBeam section width and height may be found in both the
  ///LinearGeometry as well as in the BimBeam containing the LinearGeometry.
  ///Width and height values for the BimBeam containing the LinearGeometry are
  ///usually enough to define the cross section.
  ///Area is calculated at end relative to width, height, and scales.
  ///</summary>
  public class BIMLinearGeometry : Teigha.Runtime.DisposableWrapper {
    /// <summary>
    ///Property: The pointer to a unmanaged BimLinearGeometryImp object.
    ///</summary>
    internal unsafe BimLinearGeometryImp* GetImpObj() {
      // Returns the raw pointer unchecked; it is null when detached.
      return (BimLinearGeometryImp*)(this.UnmanagedObject).ToPointer();
    }
  }
}
