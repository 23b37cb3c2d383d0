using System;

namespace Teigha.Geometry
{
  public struct Point2d : IEquatable<Point2d>, IFormattable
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
      if (xy.Length != 2)
        throw new ArgumentException("Two values are needed.", "xy");
      m_x = xy[0];
      m_y = xy[1];
    }

    public static Point2d Origin { get { return new Point2d(0.0, 0.0); } }

    public double X { get { return m_x; } }

    public double Y { get { return m_y; } }

    public double[] ToArray() { return new double[] { m_x, m_y }; }

    public Vector2d GetAsVector() { return new Vector2d(m_x, m_y); }

    public double GetDistanceTo(Point2d point) { return (this - point).Length; }

    public bool IsEqualTo(Point2d a) { return IsEqualTo(a, Tolerance.Global); }

    /// <summary>Equal when the distance between the points is at most tol.EqualPoint.</summary>
    public bool IsEqualTo(Point2d a, Tolerance tol) { return GetDistanceTo(a) <= tol.EqualPoint; }

    public static Point2d operator +(Point2d p, Vector2d v) { return new Point2d(p.m_x + v.X, p.m_y + v.Y); }

    public static Point2d operator -(Point2d p, Vector2d v) { return new Point2d(p.m_x - v.X, p.m_y - v.Y); }

    public static Vector2d operator -(Point2d p, Point2d q) { return new Vector2d(p.m_x - q.m_x, p.m_y - q.m_y); }

    public static bool operator ==(Point2d a, Point2d b) { return a.IsEqualTo(b); }

    public static bool operator !=(Point2d a, Point2d b) { return !a.IsEqualTo(b); }

    public bool Equals(Point2d other) { return m_x == other.m_x && m_y == other.m_y; }

    public override bool Equals(object obj) { return obj is Point2d && Equals((Point2d)obj); }

    public override int GetHashCode() { return m_x.GetHashCode() ^ (m_y.GetHashCode() * 31); }

    public override string ToString() { return ToString(null, null); }

    public string ToString(IFormatProvider provider) { return ToString(null, provider); }

    public string ToString(string format, IFormatProvider provider)
    {
      return "(" + m_x.ToString(format, provider) + "," + m_y.ToString(format, provider) + ")";
    }
  }

  public struct Vector2d : IEquatable<Vector2d>
  {
    readonly double m_x, m_y;

    public Vector2d(double x, double y)
    {
      m_x = x;
      m_y = y;
    }

    public static Vector2d XAxis { get { return new Vector2d(1.0, 0.0); } }

    public static Vector2d YAxis { get { return new Vector2d(0.0, 1.0); } }

    public double X { get { return m_x; } }

    public double Y { get { return m_y; } }

    public double Length { get { return Math.Sqrt(m_x * m_x + m_y * m_y); } }

    public double DotProduct(Vector2d v) { return m_x * v.m_x + m_y * v.m_y; }

    public bool IsEqualTo(Vector2d a) { return IsEqualTo(a, Tolerance.Global); }

    public bool IsEqualTo(Vector2d a, Tolerance tol) { return (this - a).Length <= tol.EqualVector; }

    public static Vector2d operator +(Vector2d a, Vector2d b) { return new Vector2d(a.m_x + b.m_x, a.m_y + b.m_y); }

    public static Vector2d operator -(Vector2d a, Vector2d b) { return new Vector2d(a.m_x - b.m_x, a.m_y - b.m_y); }

    public static Vector2d operator -(Vector2d a) { return new Vector2d(-a.m_x, -a.m_y); }

    public static Vector2d operator *(double f, Vector2d a) { return new Vector2d(f * a.m_x, f * a.m_y); }

    public static Vector2d operator *(Vector2d a, double f) { return f * a; }

    public static bool operator ==(Vector2d a, Vector2d b) { return a.IsEqualTo(b); }

    public static bool operator !=(Vector2d a, Vector2d b) { return !a.IsEqualTo(b); }

    public bool Equals(Vector2d other) { return m_x == other.m_x && m_y == other.m_y; }

    public override bool Equals(object obj) { return obj is Vector2d && Equals((Vector2d)obj); }

    public override int GetHashCode() { return m_x.GetHashCode() ^ (m_y.GetHashCode() * 31); }

    public override string ToString() { return "(" + m_x.ToString() + "," + m_y.ToString() + ")"; }
  }
}
