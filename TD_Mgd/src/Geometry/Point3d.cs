using System;

namespace Teigha.Geometry
{
  public struct Point3d : IFormattable
  {
    readonly double m_x, m_y, m_z;

    public Point3d(double x, double y, double z)
    {
      m_x = x;
      m_y = y;
      m_z = z;
    }

    public double X { get { return m_x; } }

    public double Y { get { return m_y; } }

    public double Z { get { return m_z; } }

    /// <summary>
    /// For example, the distance from (0,0,0) to (1,2,2) is 3.
    /// </summary>
    public double DistanceTo(Point3d point) { return (this - point).Length; }

    /// <summary>
    /// p minus q is the vector pointing from q to p.
    /// </summary>
    public static Vector3d operator -(Point3d p, Point3d q) { return new Vector3d(p.m_x - q.m_x, p.m_y - q.m_y, p.m_z - q.m_z); }

    public override string ToString() { return ToString(null, null); }

    public string ToString(string format, IFormatProvider provider)
    {
      return "(" + m_x.ToString(format, provider) + "," + m_y.ToString(format, provider) + "," + m_z.ToString(format, provider) + ")";
    }
  }

  public struct Vector3d
  {
    readonly double m_x, m_y, m_z;

    public Vector3d(double x, double y, double z)
    {
      m_x = x;
      m_y = y;
      m_z = z;
    }

    public static Vector3d XAxis { get { return new Vector3d(1.0, 0.0, 0.0); } }

    public static Vector3d ZAxis { get { return new Vector3d(0.0, 0.0, 1.0); } }

    public double X { get { return m_x; } }

    public double Y { get { return m_y; } }

    public double Z { get { return m_z; } }

    public double Length { get { return Math.Sqrt(m_x * m_x + m_y * m_y + m_z * m_z); } }

    public Vector3d CrossProduct(Vector3d v)
    {
      // ZAxis.CrossProduct(XAxis) gives (0,1,0); swapping the operands flips the sign.
      return new Vector3d(m_y * v.m_z - m_z * v.m_y, m_z * v.m_x - m_x * v.m_z, m_x * v.m_y - m_y * v.m_x);
    }

    /// <summary>The unit vector in the same direction; a zero vector stays zero.</summary>
    public Vector3d GetNormal()
    {
      double len = Length;
      // Only an exact zero length is returned unchanged; for example, (3,0,4) becomes (0.6,0,0.8).
      return len == 0.0 ? this : new Vector3d(m_x / len, m_y / len, m_z / len);
    }
  }
}
