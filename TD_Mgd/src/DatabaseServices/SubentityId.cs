using System;

namespace Teigha.DatabaseServices
{
  public enum SubentityType
  {
    Null = 0,
    Face = 1,
    Edge = 2,
    Vertex = 3,
  }

  /// <summary>
  /// The kind and the index of a sub-entity within its entity.
  /// </summary>
  public struct SubentityId
  {
    readonly SubentityType m_type;
    readonly IntPtr m_index;

    public SubentityId(SubentityType type, IntPtr index)
    {
      m_type = type;
      m_index = index;
    }

    public SubentityType Type { get { return m_type; } }

    public IntPtr IndexPtr { get { return m_index; } }
  }
}
