/*
 * Holds a native user-interaction object built for an editor's document while a given window is
 * the active one. Each constructor checks that the window, handle or form is the current active
 * window. It then allocates 40 bytes with the native operator new and constructs the native object
 * in place for the editor's document. If construction throws, the finally block frees the raw
 * memory. Dispose or End destroys the native object and frees the same 40 bytes, after which the
 * pointer is null.
 */
using System;
using System.Runtime.InteropServices;

namespace Seltevel.EditorInput {
public sealed class EditorUserInteraction : Object, IDisposable {
  /// <summary>
  /// Owned native object; null after a null allocation and after release.
  /// </summary>
  private unsafe MgUserInteraction * m_pUI;
  
  internal unsafe EditorUserInteraction (Editor editor, System.Windows.Window window) {
    if (window != null && editor != null) {
      MgUserInteraction * memory;
      MgUserInteraction * userInteraction;
      System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(window);
      if (helper == null) {
        throw new ArgumentNullException("Invalid window");
      }
      System.IntPtr handle = helper.Handle;
      // Comparing with GetActiveWindow rejects a window that is not the active one before any
      // native memory is allocated.
      if (handle.ToPointer() != (void *) NativeMethods.GetActiveWindow()) {
        throw new ArgumentException("Window is not active");
      }
      memory = (MgUserInteraction *) NativeMethods.OperatorNew(40ul);
      Boolean constructed = false;
      try {
        // A null allocation leaves the pointer null instead of constructing into it. constructed
        // stays false only if the native constructor throws; the finally block then frees the
        // memory, so the exception propagates with nothing leaked.
        userInteraction = (memory != null) ? NativeMethods.ConstructUserInteraction(memory, editor.Document.GetImpObj(), true) : default(MgUserInteraction *);
        constructed = true;
      }
      finally {
        if (!constructed) {
          NativeMethods.OperatorDelete((void *) memory, 40ul);
        }
      }
      this.m_pUI = userInteraction;
      // Keeps this object reachable until the native pointer has been stored.
      GC.KeepAlive(this);
    } else {
      throw new ArgumentNullException("Invalid window");
    }
  }
  
  internal unsafe EditorUserInteraction (Editor editor, System.IntPtr hwnd) {
    if (hwnd.ToPointer() != (void *) NativeMethods.GetActiveWindow()) {
      throw new ArgumentException("Window is not active");
    }
    MgUserInteraction * memory = (MgUserInteraction *) NativeMethods.OperatorNew(40ul);
    MgUserInteraction * userInteraction;
    Boolean constructed = false;
    try {
      userInteraction = (memory != null) ? NativeMethods.ConstructUserInteraction(memory, editor.Document.GetImpObj(), true) : default(MgUserInteraction *);
      constructed = true;
    }
    finally {
      if (!constructed) {
        NativeMethods.OperatorDelete((void *) memory, 40ul);
      }
    }
    this.m_pUI = userInteraction;
    GC.KeepAlive(this);
  }
  
  internal unsafe EditorUserInteraction (Editor editor, System.Windows.Forms.Control modalForm) {
    if (modalForm != null && editor != null) {
      MgUserInteraction * memory;
      MgUserInteraction * userInteraction;
      System.IntPtr handle = modalForm.Handle;
      if (handle.ToPointer() != (void *) NativeMethods.GetActiveWindow()) {
        throw new ArgumentException("Form is not active");
      }
      memory = (MgUserInteraction *) NativeMethods.OperatorNew(40ul);
      Boolean constructed = false;
      try {
        userInteraction = (memory != null) ? NativeMethods.ConstructUserInteraction(memory, editor.Document.GetImpObj(), true) : default(MgUserInteraction *);
        constructed = true;
      }
      finally {
        if (!constructed) {
          NativeMethods.OperatorDelete((void *) memory, 40ul);
        }
      }
      this.m_pUI = userInteraction;
      GC.KeepAlive(this);
    } else {
      throw new ArgumentNullException();
    }
  }
  
  /// <summary>
  /// Runs the native destructor, then frees with the same 40-byte size used at allocation. Clearing
  /// the pointer makes a second call, such as End after Dispose, do nothing.
  /// </summary>
  private unsafe void ReleaseUserInteraction () {
    MgUserInteraction * userInteraction = m_pUI;
    if (userInteraction != null) {
      NativeMethods.DestructUserInteraction(userInteraction);
      NativeMethods.OperatorDelete((void *) userInteraction, 40ul);
    }
    m_pUI = null;
    GC.KeepAlive(this);
  }
  
  public void End () {
    Dispose();
  }
  
  /// <summary>
  /// Only the disposing path releases; false leaves the native object in place.
  /// </summary>
  protected void Dispose ([MarshalAs(UnmanagedType.U1)] Boolean disposing) {
    if (disposing) {
      ReleaseUserInteraction();
    }
  }
  
  public void Dispose () {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}
}
