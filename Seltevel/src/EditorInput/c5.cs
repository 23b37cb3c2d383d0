using System;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Text;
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
/// <summary>
/// Returned to the caller of a command. It is its own awaiter, so await calls IsCompleted,
/// OnCompleted and GetResult on this same object.
/// </summary>
public sealed class CommandResult : Object, INotifyCompletion {
  private Boolean m_completed;
  private Action m_continuation;
  
  public Boolean IsCompleted {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return m_completed;
    }
  }
  
  public CommandResult GetAwaiter () {
    return this;
  }
  
  public void OnCompleted (Action continuation) {
    // Only one continuation is stored, and a second call replaces the first.
    m_continuation = continuation;
  }
  
  public void GetResult () {
    // A cancelled command is reported through Interop.Check at the point of the await.
    if (NativeMethods.acedCmdCWasCancelled()) {
      Teigha.Runtime.Interop.Check(180);
    }
    GC.KeepAlive(this);
  }
  
  internal CommandResult () {
    m_completed = false;
  }
  
  internal Int32 Callback () {
    Int32 result;
    try {
      // Marked complete before the continuation runs, so code resuming inside it sees IsCompleted
      // as true.
      m_completed = true;
      m_continuation();
      return 5100;
    }
    catch (System.Exception ) {
      result = -5002;
    }
    return result;
  }
}

public sealed class FenceSelectedObject : SelectedObject {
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
    // Descriptors are appended directly after the base text with no separator between them.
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

public sealed class FenceSelectedSubObject : SelectedSubObject {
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
    // Same layout as FenceSelectedObject: the base text followed by the descriptors with no
    // separators.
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
