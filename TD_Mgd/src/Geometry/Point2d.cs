using System;

namespace Teigha.Geometry
{
  public struct Point2d : IFormattable
  {
    readonly double m_x, m_y;

    public Point2d(double x, double y)
    {
      m_x = x;
      m_y = y;
    }

    /// <summary>Takes X and Y from the first two entries, e.g. { 12.5, 2.5 }.</summary>
    public Point2d(double[] xy)
    {
      if (xy == null)
        throw new ArgumentNullException("xy");
      // Needs exactly two values: a longer array is refused, not truncated.
      if (xy.Length != 2)
        throw new ArgumentException("Two values are needed.", "xy");
      m_x = xy[0];
      m_y = xy[1];
    }

    public double X { get { return m_x; } }

    public double Y { get { return m_y; } }

    /// <summary>Equal when the distance between the points is at most tol.EqualPoint.</summary>
    public bool IsEqualTo(Point2d a, Tolerance tol)
    {
      double dx = m_x - a.m_x, dy = m_y - a.m_y;
      // Uses straight-line distance, not a per-axis test: (0,0) and (3,4) are 5 apart, so they are
      // equal only when EqualPoint is at least 5.
      return Math.Sqrt(dx * dx + dy * dy) <= tol.EqualPoint;
    }

    public override string ToString() { return ToString(null, null); }

    public string ToString(string format, IFormatProvider provider)
    {
      // A null format and provider use the current culture; for example, "(12.5,2.5)" where the
      // decimal mark is a point.
      return "(" + m_x.ToString(format, provider) + "," + m_y.ToString(format, provider) + ")";
    }
  }

  public struct Vector2d
  {
    readonly double m_x, m_y;

    public Vector2d(double x, double y)
    {
      m_x = x;
      m_y = y;
    }

    public double X { get { return m_x; } }

    public double Y { get { return m_y; } }
  }
}
