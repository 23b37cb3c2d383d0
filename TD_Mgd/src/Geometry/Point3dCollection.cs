using System;
using System.Collections.Generic;

namespace Teigha.Geometry
{
  public class Point3dCollection
  {
    readonly List<Point3d> m_points = new List<Point3d>();

    public Point3dCollection(Point3d[] points)
    {
      // A null array throws here. The points are copied, so later changes to the array are not
      // seen.
      m_points.AddRange(points);
    }

    public int Count { get { return m_points.Count; } }

    /// <summary>
    /// Throws if the array does not have room for Count points starting at index.
    /// </summary>
    public void CopyTo(Point3d[] array, int index) { m_points.CopyTo(array, index); }
  }

  public abstract class Curve3d : Teigha.Runtime.DisposableWrapper
  {
    protected Curve3d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
