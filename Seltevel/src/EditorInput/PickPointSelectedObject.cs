using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using Seltevel;
using Seltevel.Runtime;
using Seltevel.ApplicationServices;
using Seltevel.EditorInput;
using Seltevel.GraphicsInterface;
using Seltevel.PlottingServices;
using Seltevel.Colors;
using Seltevel.Plugins;
using Seltevel.Windows;
using Seltevel.PublishInterface;
using Seltevel.BR;
using Seltevel.Internal;
using Seltevel.LayerManager;
using Seltevel.Threading;
using Seltevel.Parametric;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.DataExchange;
using Teigha.DataLinks;
using Teigha.Geometry;
using Teigha.LayoutManager;
using Teigha.UsrTraits;
using Teigha.Plctrans;
using Teigha.Runtime;
using c;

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
    // Uses the spaced "( a, b )" format, unlike the compact "(a,b)" of PickPointSelectedSubObject.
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
