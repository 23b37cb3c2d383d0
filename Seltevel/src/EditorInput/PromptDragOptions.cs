/*
 * Holds what a drag prompt needs: the selection whose object ids are dragged, the cursor kind, and
 * the callback that turns each cursor point into a transform. DoIt in the same class wraps Sample
 * in a DragSamplerType delegate and hands it to the native drag. The flag properties use the
 * shared m_getFlags bits and refuse changes once read-only; Callback, Cursor and Selection have no
 * such check.
 */
using System;
using System.Runtime.InteropServices;

namespace Seltevel.EditorInput {
public partial class PromptDragOptions : PromptEditorOptions {
  private DragCallback m_callback;
  private DragCursor m_cursor;
  private SelectionSet m_sel;
  
  public PromptDragOptions (SelectionSet selection, String messageAndKeywords, DragCallback callback) : base(messageAndKeywords) {
    m_sel = selection;
    m_callback = callback;
    m_cursor = default(DragCursor);
  }
  
  public PromptDragOptions (SelectionSet selection, String messageAndKeywords, String globalKeywords, DragCallback callback) : base(messageAndKeywords, globalKeywords) {
    m_sel = selection;
    m_callback = callback;
    m_cursor = default(DragCursor);
  }
  
  public Boolean AllowArbitraryInput {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return (m_getFlags >> 7 & 1) != 0;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      if (value) {
        throwIfReadOnly();
        m_getFlags |= 128;
        return;
      } else {
        throwIfReadOnly();
        m_getFlags &= -129;
      }
    }
  }
  
  public Boolean AllowNone {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return (~m_getFlags & 1) != 0;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      if (value) {
        throwIfReadOnly();
        m_getFlags &= -2;
        return;
      } else {
        throwIfReadOnly();
        m_getFlags |= 1;
      }
    }
  }
  
  public DragCallback Callback {
    get {
      return m_callback;
    }
    set {
      m_callback = value;
    }
  }
  
  public DragCursor Cursor {
    get {
      return m_cursor;
    }
    set {
      m_cursor = value;
    }
  }
  
  public SelectionSet Selection {
    get {
      return m_sel;
    }
    set {
      m_sel = value;
    }
  }
  
  private void CommonInit (SelectionSet selection, DragCallback callback) {
    m_sel = selection;
    m_callback = callback;
    m_cursor = default(DragCursor);
  }
  
  /// <summary>
  /// The native sampler signature: it reads the current point as three doubles and writes 16 matrix
  /// values, and the int it returns is a SamplerStatus.
  /// </summary>
  internal unsafe delegate Int32 DragSamplerType (Double * current, c.BlockTransform * xform);
}
}
