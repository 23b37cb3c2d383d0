using System;

namespace Seltevel.Civil {
  /// <summary>
  /// Turning direction of a horizontal arc.
  /// </summary>
  public enum ArcDirection {
    Clockwise = 0,
    CounterClockwise = 1
  }

  /// <summary>
  /// Meaning of the type-specific value of an arc, by the native arc parameter type numbers.
  /// </summary>
  public enum ArcParameterType {
    Radius = 0,
    Length = 1,
    DeltaAngle = 2
  }

  /// <summary>
  /// Kind of arc that AddArcBetween makes.
  /// </summary>
  public enum ArcType {
    Simple = 0,
    Compound = 1,
    Reverse = 2
  }

  /// <summary>
  /// Mathematical definition of a spiral.
  /// </summary>
  public enum SpiralDefinitionType {
    Clothoid = 0,
    CubicParabola = 1,
    Bloss = 2
  }

  /// <summary>
  /// Meaning of the type-specific value of a spiral.
  /// </summary>
  public enum SpiralParameterType {
    ParameterA = 0,
    Length = 1
  }

  /// <summary>
  /// Turning side of a spiral.
  /// </summary>
  public enum SpiralDirection {
    Left = 0,
    Right = 1
  }

  /// <summary>
  /// Whether a spiral leads into a curve or out of it.
  /// </summary>
  public enum SpiralCurveType {
    InCurve = 0,
    OutCurve = 1
  }

  /// <summary>
  /// Display style of a horizontal alignment.
  /// </summary>
  public enum HAVisualStyle {
    Elements = 0,
    Tangents = 1,
    ElementsAndTangents = 2
  }

  /// <summary>
  /// Display style of a vertical alignment.
  /// </summary>
  public enum VAVisualStyle {
    Elements = 0,
    Tangents = 1,
    ElementsAndTangents = 2
  }

  /// <summary>
  /// Kind of a vertical alignment.
  /// </summary>
  public enum VAType {
    Layout = 0,
    Surface = 1
  }

  /// <summary>
  /// Kind of a vertical alignment element, by the native element type numbers.
  /// </summary>
  public enum VAElementType {
    Tangent = 0,
    CircularArc = 1,
    Parabola = 2,
    PVI = 3
  }

  /// <summary>
  /// How a vertical element is held to its neighbours.
  /// </summary>
  public enum VATangencyConstraint {
    Fixed = 0,
    Floating = 1,
    Free = 2
  }

  /// <summary>
  /// Which parameter of a vertical element is kept when its neighbours change.
  /// </summary>
  public enum VAParameterConstraint {
    Radius = 0,
    Length = 1
  }

  /// <summary>
  /// Turning direction of a vertical arc.
  /// </summary>
  public enum VerticalArcDirection {
    Clockwise = 0,
    CounterClockwise = 1
  }

  /// <summary>
  /// Whether stations increase or decrease after a station equation.
  /// </summary>
  public enum StationEquationType {
    Increasing = 0,
    Decreasing = 1
  }

  /// <summary>
  /// Kind of a TIN surface constraint.
  /// </summary>
  public enum TinConstraintType {
    Boundary = 0,
    Breakline = 1,
    Wall = 2
  }

  /// <summary>
  /// Kind of a TIN boundary.
  /// </summary>
  public enum TinBoundaryType {
    Outer = 0,
    Hide = 1,
    Show = 2
  }

  /// <summary>
  /// Kind of a TIN breakline.
  /// </summary>
  public enum TinBreaklineType {
    Standard = 0,
    NonDestructive = 1
  }

  /// <summary>
  /// Elevation taken where breaklines cross.
  /// </summary>
  public enum TinIntersectionElevation {
    None = 0,
    Average = 1,
    Minimum = 2,
    Maximum = 3
  }

  /// <summary>
  /// Kind of a TIN wall.
  /// </summary>
  public enum TinWallType {
    Normal = 0,
    Projected = 1
  }

  /// <summary>
  /// Side of a TIN wall.
  /// </summary>
  public enum TinWallSide {
    Left = 0,
    Right = 1
  }

  /// <summary>
  /// Style format of a grading slope, by the native slope format numbers.
  /// </summary>
  public enum GradingFormat {
    /// <summary>No format: values pass unchanged.</summary>
    NoFormat = 0,
    /// <summary>1:N, a ratio rise/run of 1 to N.</summary>
    OneToN = 1,
    /// <summary>N:1, a ratio rise/run of N to 1.</summary>
    NToOne = 2,
    /// <summary>A percentage.</summary>
    Percent = 3,
    /// <summary>An angle in degrees.</summary>
    Angle = 4
  }
}
