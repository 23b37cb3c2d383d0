using System;
using System.Text;

namespace Teigha.Geometry
{
  /// <summary>
  /// A 4×4 matrix, row-major. new Matrix3d() is all zeros; Identity is the unit matrix.
  /// </summary>
  public unsafe struct Matrix3d
  {
    // Separate fields rather than a fixed buffer: Mono loses a fixed buffer's values when the
    // struct is returned from a method.
    double m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33;

    private double Get(int i)
    {
      fixed (double* e = &m00)
        return e[i];
    }

    public Matrix3d(double[] data)
    {
      if (data == null)
        throw new ArgumentNullException("data");
      if (data.Length != 16)
        throw new ArgumentException("Sixteen values are needed.", "data");
      this = default(Matrix3d);
      fixed (double* e = &m00)
        for (int i = 0; i < 16; i++)
          e[i] = data[i];
    }

    public static Matrix3d Identity
    {
      get { return new Matrix3d(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 }); }
    }

    public double this[int row, int column]
    {
      get
      {
        if ((uint)row > 3 || (uint)column > 3)
          throw new IndexOutOfRangeException();
        return Get(row * 4 + column);
      }
    }

    public double[] ToArray()
    {
      double[] a = new double[16];
      for (int i = 0; i < 16; i++)
        a[i] = Get(i);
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
            s += a.Get(i * 4 + k) * b.Get(k * 4 + j);
          r[i * 4 + j] = s;
        }
      return new Matrix3d(r);
    }

    public override string ToString() { return ToString(null); }

    /// <summary>Rows in parentheses, e.g. ((1,0,0,0),(0,1,0,0),(0,0,1,0),(0,0,0,1)).</summary>
    public string ToString(IFormatProvider provider)
    {
      StringBuilder sb = new StringBuilder("(");
      for (int i = 0; i < 4; i++)
      {
        sb.Append(i == 0 ? "(" : ",(");
        for (int j = 0; j < 4; j++)
        {
          if (j > 0)
            sb.Append(',');
          sb.Append(Get(i * 4 + j).ToString(provider));
        }
        sb.Append(')');
      }
      return sb.Append(')').ToString();
    }
  }

  /// <summary>
  /// A 3×3 matrix of the plane, row-major. new Matrix2d() is all zeros.
  /// </summary>
  public unsafe struct Matrix2d
  {
    // Separate fields rather than a fixed buffer: Mono loses a fixed buffer's values when the
    // struct is returned from a method.
    double m00, m01, m02, m10, m11, m12, m20, m21, m22;

    private double Get(int i)
    {
      fixed (double* e = &m00)
        return e[i];
    }

    public Matrix2d(double[] data)
    {
      if (data == null)
        throw new ArgumentNullException("data");
      if (data.Length != 9)
        throw new ArgumentException("Nine values are needed.", "data");
      this = default(Matrix2d);
      fixed (double* e = &m00)
        for (int i = 0; i < 9; i++)
          e[i] = data[i];
    }

    public double this[int row, int column]
    {
      get
      {
        if ((uint)row > 2 || (uint)column > 2)
          throw new IndexOutOfRangeException();
        return Get(row * 3 + column);
      }
    }
  }
}
