using System;
using System.Collections;
using System.Collections.Generic;

namespace Teigha.Geometry
{
  public class Point3dCollection : IList, ICollection, IEnumerable
  {
    readonly List<Point3d> m_points = new List<Point3d>();

    public Point3dCollection()
    {
    }

    public Point3dCollection(Point3d[] points)
    {
      m_points.AddRange(points);
    }

    public int Count { get { return m_points.Count; } }

    public Point3d this[int index]
    {
      get { return m_points[index]; }
      set { m_points[index] = value; }
    }

    public int Add(Point3d value)
    {
      m_points.Add(value);
      return m_points.Count - 1;
    }

    public bool Contains(Point3d value) { return IndexOf(value) >= 0; }

    /// <summary>The first point equal to value within the global tolerance, or -1.</summary>
    public int IndexOf(Point3d value) { return m_points.FindIndex(p => p.IsEqualTo(value)); }

    public void Insert(int index, Point3d value) { m_points.Insert(index, value); }

    public void Remove(Point3d value)
    {
      int i = IndexOf(value);
      if (i >= 0)
        m_points.RemoveAt(i);
    }

    public void RemoveAt(int index) { m_points.RemoveAt(index); }

    public void Clear() { m_points.Clear(); }

    public void CopyTo(Point3d[] array, int index) { m_points.CopyTo(array, index); }

    public IEnumerator GetEnumerator() { return m_points.GetEnumerator(); }

    object IList.this[int index]
    {
      get { return m_points[index]; }
      set { m_points[index] = (Point3d)value; }
    }

    int IList.Add(object value) { return Add((Point3d)value); }
    bool IList.Contains(object value) { return value is Point3d && Contains((Point3d)value); }
    int IList.IndexOf(object value) { return value is Point3d ? IndexOf((Point3d)value) : -1; }
    void IList.Insert(int index, object value) { Insert(index, (Point3d)value); }
    void IList.Remove(object value) { if (value is Point3d) Remove((Point3d)value); }
    bool IList.IsFixedSize { get { return false; } }
    bool IList.IsReadOnly { get { return false; } }
    void ICollection.CopyTo(Array array, int index) { ((ICollection)m_points).CopyTo(array, index); }
    bool ICollection.IsSynchronized { get { return false; } }
    object ICollection.SyncRoot { get { return this; } }
  }

  public abstract class Entity3d : Teigha.Runtime.DisposableWrapper
  {
    protected Entity3d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  public abstract class Curve3d : Entity3d
  {
    protected Curve3d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
