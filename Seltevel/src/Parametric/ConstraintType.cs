namespace Seltevel.Parametric {
/// <summary>
/// Kinds of geometric and dimensional constraints.
/// </summary>
public enum ConstraintType {
  Coincident,
  Concentric,
  Fixed,
  Parallel,
  Perpendicular,
  Horizontal,
  Vertical,
  Angular,
  Diameter,
  Distance,
  Radius,
  Tangent,
  Symmetric,
  Auto,
  Cluster,
}

/// <summary>
/// Parts of a coordinate system that a constraint argument can name.
/// </summary>
public enum CoordinateSystemObject {
  Origin,
}
}
