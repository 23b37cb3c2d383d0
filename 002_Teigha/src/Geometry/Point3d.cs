using System;

namespace Teigha.Geometry
{
  public struct Point3d : IEquatable<Point3d>, IFormattable
  {
    readonly double m_x, m_y, m_z;

    public Point3d(double x, double y, double z)
    {
      m_x = x;
      m_y = y;
      m_z = z;
    }

    public Point3d(double[] xyz)
    {
      if (xyz == null)
        throw new ArgumentNullException("xyz");
      if (xyz.Length != 3)
        throw new ArgumentException("Three values are needed.", "xyz");
      m_x = xyz[0];
      m_y = xyz[1];
      m_z = xyz[2];
    }

    public static Point3d Origin { get { return new Point3d(0.0, 0.0, 0.0); } }

    public double X { get { return m_x; } }

    public double Y { get { return m_y; } }

    public double Z { get { return m_z; } }

    public double[] ToArray() { return new double[] { m_x, m_y, m_z }; }

    public Vector3d GetAsVector() { return new Vector3d(m_x, m_y, m_z); }

    public double DistanceTo(Point3d point) { return (this - point).Length; }

    public bool IsEqualTo(Point3d a) { return IsEqualTo(a, Tolerance.Global); }

    public bool IsEqualTo(Point3d a, Tolerance tol) { return DistanceTo(a) <= tol.EqualPoint; }

    /// <summary>The point moved by the matrix as a homogeneous coordinate (w = 1).</summary>
    public Point3d TransformBy(Matrix3d m)
    {
      double w = m[3, 0] * m_x + m[3, 1] * m_y + m[3, 2] * m_z + m[3, 3];
      if (w == 0.0)
        w = 1.0;
      return new Point3d((m[0, 0] * m_x + m[0, 1] * m_y + m[0, 2] * m_z + m[0, 3]) / w,
                         (m[1, 0] * m_x + m[1, 1] * m_y + m[1, 2] * m_z + m[1, 3]) / w,
                         (m[2, 0] * m_x + m[2, 1] * m_y + m[2, 2] * m_z + m[2, 3]) / w);
    }

    public static Point3d operator +(Point3d p, Vector3d v) { return new Point3d(p.m_x + v.X, p.m_y + v.Y, p.m_z + v.Z); }

    public static Point3d operator -(Point3d p, Vector3d v) { return new Point3d(p.m_x - v.X, p.m_y - v.Y, p.m_z - v.Z); }

    public static Vector3d operator -(Point3d p, Point3d q) { return new Vector3d(p.m_x - q.m_x, p.m_y - q.m_y, p.m_z - q.m_z); }

    public static bool operator ==(Point3d a, Point3d b) { return a.IsEqualTo(b); }

    public static bool operator !=(Point3d a, Point3d b) { return !a.IsEqualTo(b); }

    public bool Equals(Point3d other) { return m_x == other.m_x && m_y == other.m_y && m_z == other.m_z; }

    public override bool Equals(object obj) { return obj is Point3d && Equals((Point3d)obj); }

    public override int GetHashCode() { return m_x.GetHashCode() ^ (m_y.GetHashCode() * 31) ^ (m_z.GetHashCode() * 17); }

    public override string ToString() { return ToString(null, null); }

    public string ToString(IFormatProvider provider) { return ToString(null, provider); }

    public string ToString(string format, IFormatProvider provider)
    {
      return "(" + m_x.ToString(format, provider) + "," + m_y.ToString(format, provider) + "," + m_z.ToString(format, provider) + ")";
    }
  }

  public struct Vector3d : IEquatable<Vector3d>
  {
    readonly double m_x, m_y, m_z;

    public Vector3d(double x, double y, double z)
    {
      m_x = x;
      m_y = y;
      m_z = z;
    }

    public static Vector3d XAxis { get { return new Vector3d(1.0, 0.0, 0.0); } }

    public static Vector3d YAxis { get { return new Vector3d(0.0, 1.0, 0.0); } }

    public static Vector3d ZAxis { get { return new Vector3d(0.0, 0.0, 1.0); } }

    public double X { get { return m_x; } }

    public double Y { get { return m_y; } }

    public double Z { get { return m_z; } }

    public double Length { get { return Math.Sqrt(m_x * m_x + m_y * m_y + m_z * m_z); } }

    public double DotProduct(Vector3d v) { return m_x * v.m_x + m_y * v.m_y + m_z * v.m_z; }

    public Vector3d CrossProduct(Vector3d v)
    {
      return new Vector3d(m_y * v.m_z - m_z * v.m_y, m_z * v.m_x - m_x * v.m_z, m_x * v.m_y - m_y * v.m_x);
    }

    /// <summary>The unit vector in the same direction; a zero vector stays zero.</summary>
    public Vector3d GetNormal()
    {
      double len = Length;
      return len == 0.0 ? this : new Vector3d(m_x / len, m_y / len, m_z / len);
    }

    public bool IsEqualTo(Vector3d a) { return IsEqualTo(a, Tolerance.Global); }

    public bool IsEqualTo(Vector3d a, Tolerance tol) { return (this - a).Length <= tol.EqualVector; }

    public static Vector3d operator +(Vector3d a, Vector3d b) { return new Vector3d(a.m_x + b.m_x, a.m_y + b.m_y, a.m_z + b.m_z); }

    public static Vector3d operator -(Vector3d a, Vector3d b) { return new Vector3d(a.m_x - b.m_x, a.m_y - b.m_y, a.m_z - b.m_z); }

    public static Vector3d operator -(Vector3d a) { return new Vector3d(-a.m_x, -a.m_y, -a.m_z); }

    public static Vector3d operator *(double f, Vector3d a) { return new Vector3d(f * a.m_x, f * a.m_y, f * a.m_z); }

    public static Vector3d operator *(Vector3d a, double f) { return f * a; }

    public static bool operator ==(Vector3d a, Vector3d b) { return a.IsEqualTo(b); }

    public static bool operator !=(Vector3d a, Vector3d b) { return !a.IsEqualTo(b); }

    public bool Equals(Vector3d other) { return m_x == other.m_x && m_y == other.m_y && m_z == other.m_z; }

    public override bool Equals(object obj) { return obj is Vector3d && Equals((Vector3d)obj); }

    public override int GetHashCode() { return m_x.GetHashCode() ^ (m_y.GetHashCode() * 31) ^ (m_z.GetHashCode() * 17); }

    public override string ToString() { return "(" + m_x.ToString() + "," + m_y.ToString() + "," + m_z.ToString() + ")"; }
  }
}
