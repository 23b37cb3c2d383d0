/*
 * A selected object chosen by a pick point. It keeps that point's descriptor, exposes it as
 * PickPoint and appends it to its text form.
 */
using System;
using Teigha.DatabaseServices;

namespace Seltevel.EditorInput {
public sealed class PickPointSelectedObject : SelectedObject {
  private PickPointDescriptor m_pickPointDes;
  
  public PickPointSelectedObject (ObjectId idObj, SelectionMethod met, IntPtr gsMarker, PickPointDescriptor des) : base(idObj, met, gsMarker) {
    m_pickPointDes = des;
  }
  
  [Obsolete("Use IntPtr overload instead.")]
  public PickPointSelectedObject (ObjectId idObj, SelectionMethod met, Int32 gsMarker, PickPointDescriptor des) : base(idObj, met, gsMarker) {
    m_pickPointDes = des;
  }
  
  public String ToString (IFormatProvider fmPv) {
    // Yields "( B, (p) )" for base text B and pick point p, with spaces inside the outer
    // parentheses.
    return String.Format(fmPv, "( {0}, {1} )", new Object [] {base.ToString(fmPv), m_pickPointDes});
  }
  
  public sealed override String ToString () {
    return this.ToString(null);
  }
  
  public PickPointDescriptor PickPoint {
    get {
      return m_pickPointDes;
    }
  }
}
}
