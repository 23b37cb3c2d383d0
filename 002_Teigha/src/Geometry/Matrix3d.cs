using System;
using System.Text;

namespace Teigha.Geometry
{
  /// <summary>
  /// A 4×4 matrix, row-major. new Matrix3d() is all zeros; Identity is the unit matrix.
  /// </summary>
  public unsafe struct Matrix3d : IEquatable<Matrix3d>, IFormattable
  {
    fixed double m_e[16];

    public Matrix3d(double[] data)
    {
      if (data == null)
        throw new ArgumentNullException("data");
      if (data.Length != 16)
        throw new ArgumentException("Sixteen values are needed.", "data");
      for (int i = 0; i < 16; i++)
        m_e[i] = data[i];
    }

    public static Matrix3d Identity
    {
      get { return new Matrix3d(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 }); }
    }

    public static Matrix3d Displacement(Vector3d v)
    {
      return new Matrix3d(new double[] { 1, 0, 0, v.X, 0, 1, 0, v.Y, 0, 0, 1, v.Z, 0, 0, 0, 1 });
    }

    public double this[int row, int column]
    {
      get
      {
        if ((uint)row > 3 || (uint)column > 3)
          throw new IndexOutOfRangeException();
        return m_e[row * 4 + column];
      }
    }

    public double[] ToArray()
    {
      double[] a = new double[16];
      for (int i = 0; i < 16; i++)
        a[i] = m_e[i];
      return a;
    }

    public static Matrix3d operator *(Matrix3d a, Matrix3d b)
    {
      double[] r = new double[16];
      for (int i = 0; i < 4; i++)
        for (int j = 0; j < 4; j++)
        {
          double s = 0.0;
          for (int k = 0; k < 4; k++)
            s += a.m_e[i * 4 + k] * b.m_e[k * 4 + j];
          r[i * 4 + j] = s;
        }
      return new Matrix3d(r);
    }

    public bool IsEqualTo(Matrix3d a) { return IsEqualTo(a, Tolerance.Global); }

    /// <summary>Equal when no two entries differ by more than tol.EqualPoint.</summary>
    public bool IsEqualTo(Matrix3d a, Tolerance tol)
    {
      for (int i = 0; i < 16; i++)
        if (Math.Abs(m_e[i] - a.m_e[i]) > tol.EqualPoint)
          return false;
      return true;
    }

    public static bool operator ==(Matrix3d a, Matrix3d b) { return a.IsEqualTo(b); }

    public static bool operator !=(Matrix3d a, Matrix3d b) { return !a.IsEqualTo(b); }

    public bool Equals(Matrix3d other)
    {
      for (int i = 0; i < 16; i++)
        if (m_e[i] != other.m_e[i])
          return false;
      return true;
    }

    public override bool Equals(object obj) { return obj is Matrix3d && Equals((Matrix3d)obj); }

    public override int GetHashCode()
    {
      int h = 0;
      for (int i = 0; i < 16; i++)
        h = h * 31 + m_e[i].GetHashCode();
      return h;
    }

    public override string ToString() { return ToString(null, null); }

    public string ToString(IFormatProvider provider) { return ToString(null, provider); }

    /// <summary>Rows in parentheses, e.g. ((1,0,0,0),(0,1,0,0),(0,0,1,0),(0,0,0,1)).</summary>
    public string ToString(string format, IFormatProvider provider)
    {
      StringBuilder sb = new StringBuilder("(");
      for (int i = 0; i < 4; i++)
      {
        sb.Append(i == 0 ? "(" : ",(");
        for (int j = 0; j < 4; j++)
        {
          if (j > 0)
            sb.Append(',');
          sb.Append(m_e[i * 4 + j].ToString(format, provider));
        }
        sb.Append(')');
      }
      return sb.Append(')').ToString();
    }
  }

  /// <summary>
  /// A 3×3 matrix of the plane, row-major. new Matrix2d() is all zeros.
  /// </summary>
  public unsafe struct Matrix2d : IEquatable<Matrix2d>
  {
    fixed double m_e[9];

    public Matrix2d(double[] data)
    {
      if (data == null)
        throw new ArgumentNullException("data");
      if (data.Length != 9)
        throw new ArgumentException("Nine values are needed.", "data");
      for (int i = 0; i < 9; i++)
        m_e[i] = data[i];
    }

    public static Matrix2d Identity { get { return new Matrix2d(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }); } }

    public double this[int row, int column]
    {
      get
      {
        if ((uint)row > 2 || (uint)column > 2)
          throw new IndexOutOfRangeException();
        return m_e[row * 3 + column];
      }
    }

    public bool Equals(Matrix2d other)
    {
      for (int i = 0; i < 9; i++)
        if (m_e[i] != other.m_e[i])
          return false;
      return true;
    }

    public override bool Equals(object obj) { return obj is Matrix2d && Equals((Matrix2d)obj); }

    public override int GetHashCode()
    {
      int h = 0;
      for (int i = 0; i < 9; i++)
        h = h * 31 + m_e[i].GetHashCode();
      return h;
    }
  }
}
