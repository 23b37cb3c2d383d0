/*
 * The subentity counterpart of a fence-selected object. It carries the points where the fence
 * crossed the subentity, returns them as given and appends them to its text form.
 */
using System;
using System.Text;
using Teigha.DatabaseServices;

namespace Seltevel.EditorInput {
public sealed class FenceSelectedSubObject : SelectedSubObject {
  /// <summary>
  /// Stored by reference, so changes the caller makes to the array show through
  /// GetIntersectionPoints.
  /// </summary>
  private PickPointDescriptor[] m_descriptor;
  
  public FenceSelectedSubObject (FullSubentityPath path, SelectionMethod method, IntPtr gsMarker, PickPointDescriptor[] descriptors) : base(path, method, gsMarker) {
    m_descriptor = descriptors;
  }
  
  [Obsolete("Use IntPtr overload instead.")]
  public FenceSelectedSubObject (FullSubentityPath path, SelectionMethod method, Int32 gsMarker, PickPointDescriptor[] descriptors) : base(path, method, gsMarker) {
    m_descriptor = descriptors;
  }
  
  public PickPointDescriptor[] GetIntersectionPoints () {
    return m_descriptor;
  }
  
  public String ToString (IFormatProvider provider) {
    StringBuilder builder = new StringBuilder();
    builder.Append("(");
    builder.Append(base.ToString(provider));
    // Base text B with descriptors p1 and p2 gives "(B(p1)(p2))".
    for (Int32 i = 0; i < m_descriptor.Length; i = i + 1) {
      builder.Append(m_descriptor[i].ToString(provider));
    }
    builder.Append(")");
    return builder.ToString();
  }
  
  public sealed override String ToString () {
    return this.ToString(null);
  }
}
}
