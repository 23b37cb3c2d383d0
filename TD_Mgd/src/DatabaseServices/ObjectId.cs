using System;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Identifies a database object by the address of its native stub; Null is the zero id.
  /// </summary>
  public struct ObjectId : IEquatable<ObjectId>
  {
    readonly IntPtr m_id;

    public ObjectId(IntPtr id)
    {
      m_id = id;
    }

    public static ObjectId Null { get { return new ObjectId(IntPtr.Zero); } }

    public bool IsNull { get { return m_id == IntPtr.Zero; } }

    public IntPtr OldIdPtr { get { return m_id; } }

    public bool Equals(ObjectId other) { return m_id == other.m_id; }

    public override bool Equals(object obj) { return obj is ObjectId && Equals((ObjectId)obj); }

    public override int GetHashCode() { return m_id.GetHashCode(); }

    public static bool operator ==(ObjectId a, ObjectId b) { return a.m_id == b.m_id; }

    public static bool operator !=(ObjectId a, ObjectId b) { return a.m_id != b.m_id; }

    /// <summary>
    /// The id in parentheses, e.g. "(8796093022224)"; the null id gives "(0)".
    /// </summary>
    public override string ToString()
    {
      return "(" + m_id.ToInt64().ToString() + ")";
    }
  }
}
