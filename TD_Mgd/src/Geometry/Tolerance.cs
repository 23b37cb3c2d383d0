using System;

namespace Teigha.Geometry
{
  /// <summary>
  /// Distances below EqualPoint make two points equal; below EqualVector, two vectors.
  /// </summary>
  public struct Tolerance
  {
    readonly double m_equalVector;
    readonly double m_equalPoint;

    public Tolerance(double equalVector, double equalPoint)
    {
      m_equalVector = equalVector;
      m_equalPoint = equalPoint;
    }

    public static Tolerance Global { get { return new Tolerance(1e-12, 1e-10); } }

    public double EqualVector { get { return m_equalVector; } }

    public double EqualPoint { get { return m_equalPoint; } }
  }
}
