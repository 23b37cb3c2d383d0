/*
 * A fence-selected object that also carries the points where the fence crossed it. The points are
 * returned as given and written into its text form after the base description.
 */
using System;
using System.Text;
using Teigha.DatabaseServices;

namespace Seltevel.EditorInput {
public sealed class FenceSelectedObject : SelectedObject {
  /// <summary>
  /// Kept as passed, not copied, so GetIntersectionPoints hands back the caller's array.
  /// </summary>
  private PickPointDescriptor[] m_des;
  
  public FenceSelectedObject (ObjectId objId, SelectionMethod selMet, IntPtr gsMarker, PickPointDescriptor[] pickPntDesArr) : base(objId, selMet, gsMarker) {
    m_des = pickPntDesArr;
  }
  
  [Obsolete("Use IntPtr overload instead.")]
  public FenceSelectedObject (ObjectId objId, SelectionMethod selMet, Int32 gsMarker, PickPointDescriptor[] pickPntDesArr) : base(objId, selMet, gsMarker) {
    m_des = pickPntDesArr;
  }
  
  public PickPointDescriptor[] GetIntersectionPoints () {
    return m_des;
  }
  
  public String ToString (IFormatProvider fmPv) {
    StringBuilder builder = new StringBuilder();
    builder.Append("(");
    builder.Append(base.ToString(fmPv));
    // With base text B and two descriptors the result is "(B(p1)(p2))", each descriptor printing
    // its point in parentheses.
    for (Int32 i = 0; i < m_des.Length; i = i + 1) {
      builder.Append(m_des[i].ToString(fmPv));
    }
    builder.Append(")");
    return builder.ToString();
  }
  
  public sealed override String ToString () {
    return this.ToString(null);
  }
}
}
