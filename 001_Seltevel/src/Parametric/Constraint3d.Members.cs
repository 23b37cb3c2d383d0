using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Seltevel.Parametric {
public partial class Constraint3d {
  /// <summary>
  /// Constructs a constraint of the given type.
  /// </summary>
  public unsafe Constraint3d (ConstraintType constraintType) : base((IntPtr) NativeMethods.NewConstraintHandle(ConstraintsGroup3d.ConvertConstraintType(constraintType)), true) {
  }
  
  /// <summary>
  /// The type of the constraint.
  /// </summary>
  public unsafe ConstraintType ConstraintType {
    get {
      ConstraintType type = ConstraintsGroup3d.ConvertConstraintType(NativeMethods.AcConstraint_getConstraintType(this.GetImpObj()));
      GC.KeepAlive(this);
      return type;
    }
  }
}

public partial class ConstraintsGroup3d {
  /// <summary>
  /// Constructs an empty constraints group.
  /// </summary>
  public unsafe ConstraintsGroup3d () : base((IntPtr) NativeMethods.NewConstraintsGroupHandle(), true) {
  }
  
  /// <summary>
  /// Maps each native value by name. Undefined has no managed value and throws.
  /// </summary>
  internal static ConstraintType ConvertConstraintType (AcConstraint.ConstraintType constraintType) {
    switch (constraintType) {
      case AcConstraint.ConstraintType.Coincident: return ConstraintType.Coincident;
      case AcConstraint.ConstraintType.Concentric: return ConstraintType.Concentric;
      case AcConstraint.ConstraintType.Fixed: return ConstraintType.Fixed;
      case AcConstraint.ConstraintType.Parallel: return ConstraintType.Parallel;
      case AcConstraint.ConstraintType.Perpendicular: return ConstraintType.Perpendicular;
      case AcConstraint.ConstraintType.Horizontal: return ConstraintType.Horizontal;
      case AcConstraint.ConstraintType.Vertical: return ConstraintType.Vertical;
      case AcConstraint.ConstraintType.Angular: return ConstraintType.Angular;
      case AcConstraint.ConstraintType.Diameter: return ConstraintType.Diameter;
      case AcConstraint.ConstraintType.Distance: return ConstraintType.Distance;
      case AcConstraint.ConstraintType.Radius: return ConstraintType.Radius;
      case AcConstraint.ConstraintType.Tangent: return ConstraintType.Tangent;
      case AcConstraint.ConstraintType.Symmetric: return ConstraintType.Symmetric;
      case AcConstraint.ConstraintType.Auto: return ConstraintType.Auto;
      case AcConstraint.ConstraintType.Cluster: return ConstraintType.Cluster;
      default: throw new ArgumentOutOfRangeException("constraintType");
    }
  }
}
}
