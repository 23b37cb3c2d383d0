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

/// <summary>
/// Selection set whose ids live in m_ids. Count, GetObjectIds and enumeration all read that array,
/// and GetObjectIds returns the array itself rather than a copy.
/// </summary>
internal sealed partial class SelectionSetDelayMarshalled : SelectionSet {
  private Boolean m_bIsSubIndex;
  private ObjectId[] m_ids;
  private unsafe AcEdSelectionSetService * m_ssService;
  
  internal SelectionSetDelayMarshalled (IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] Boolean autoDelete) : base(unmanagedPointer, autoDelete) {
  }
  
  private unsafe void ReleaseNative () {
    m_ssService = null;
    m_ids = null;
  }
  
  public sealed override global::System.Collections.IEnumerator GetEnumerator () {
    return new SelectedObjectEnumerator(this);
  }
  
  public sealed override ObjectId[] GetObjectIds () {
    return m_ids;
  }
  
  public sealed override Int32 Count {
    get {
      return m_ids.Length;
    }
  }
  
  [HandleProcessCorruptedStateExceptions]
  protected sealed override void Dispose ([MarshalAs(UnmanagedType.U1)] Boolean disposing) {
    if (disposing) {
      try {
        // base.Dispose always runs, even if releasing the fields throws.
        ReleaseNative();
      }
      finally {
        base.Dispose(true);
      }
    } else {
      base.Dispose(false);
    }
  }
}

internal class SelectedObjectEnumerator : global::System.Collections.IEnumerator {
  private SelectionSetDelayMarshalled m_col;
  private Int32 m_idx;
  
  public SelectedObjectEnumerator (SelectionSetDelayMarshalled selSet) {
    m_col = selSet;
    // Starts before the first element, as IEnumerator requires. The first MoveNext moves to index
    // 0.
    m_idx = -1;
  }
  
  [return: MarshalAs(UnmanagedType.U1)]
  public virtual Boolean MoveNext () {
    m_idx = m_idx + 1;
    // Count is read on every step, so the bound follows the set's current size.
    return m_idx < m_col.Count;
  }
  
  public virtual void Reset () {
    m_idx = -1;
  }
  
  public virtual Object Current {
    get {
      // Throws before the first MoveNext and after MoveNext has returned false.
      if (m_idx >= 0) {
        Int32 index = m_idx;
        if (index < m_col.Count) {
          return m_col[index];
        }
      }
      throw new InvalidOperationException();
    }
  }
}
}
