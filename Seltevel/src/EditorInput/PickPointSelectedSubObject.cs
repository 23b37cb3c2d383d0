/*
 * A selected subentity chosen by a pick point. It keeps that point's descriptor, exposes it as
 * PickPoint and adds it to its text form.
 */
using System;
using Teigha.DatabaseServices;

namespace Seltevel.EditorInput {
public sealed class PickPointSelectedSubObject : SelectedSubObject {
  private PickPointDescriptor m_descriptor;
  
  public PickPointSelectedSubObject (FullSubentityPath path, SelectionMethod method, IntPtr gsMarker, PickPointDescriptor descriptor) : base(path, method, gsMarker) {
    m_descriptor = descriptor;
  }
  
  [Obsolete("Use IntPtr overload instead.")]
  public PickPointSelectedSubObject (FullSubentityPath path, SelectionMethod method, Int32 gsMarker, PickPointDescriptor descriptor) : base(path, method, gsMarker) {
    m_descriptor = descriptor;
  }
  
  public String ToString (IFormatProvider provider) {
    // Yields "(B,(p))" for base text B and pick point p, without the spaces that
    // PickPointSelectedObject puts in.
    return String.Format(provider, "({0},{1})", new Object [] {base.ToString(provider), m_descriptor});
  }
  
  public sealed override String ToString () {
    return this.ToString(null);
  }
  
  public PickPointDescriptor PickPoint {
    get {
      return m_descriptor;
    }
  }
}
}
