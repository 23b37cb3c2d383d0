using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.IO;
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
/// Wraps a native point-filter result. The wrapper does not own either pointer, and nothing in this
/// class frees them.
/// </summary>
public sealed class PointFilterResult : object, IDisposable {
  private unsafe AcEdInputPointFilterResult * m_pImp;
  private unsafe AcMgPointFilter * m_pFilter;
  
  public unsafe PointFilterResult (AcEdInputPointFilterResult * @params, AcMgPointFilter * pFilter) {
    this.m_pImp = @params;
    this.m_pFilter = pFilter;
  }
  
  public unsafe String ToolTipText {
    get {
      // Copies the native characters into a managed string. KeepAlive keeps the wrapper reachable
      // until the native read has finished.
      String toolTip = new String(NativeMethods.GetToolTipText(m_pImp));
      GC.KeepAlive(this);
      return toolTip;
    }
  }
  
  public unsafe Boolean DisplayObjectSnapGlyph {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      Boolean display = NativeMethods.GetDisplayObjectSnapGlyph(m_pImp);
      GC.KeepAlive(this);
      return display;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      NativeMethods.SetDisplayObjectSnapGlyph(m_pImp, value);
      GC.KeepAlive(this);
    }
  }
  
  public unsafe Boolean Retry {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      Boolean retry = NativeMethods.GetRetry(m_pImp);
      GC.KeepAlive(this);
      return retry;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      NativeMethods.SetRetry(m_pImp, value);
      GC.KeepAlive(this);
    }
  }
  
  protected void Dispose ([MarshalAs(UnmanagedType.U1)] Boolean disposing) {
  }
  
  public void Dispose () {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}

/// <summary>
/// Event data for one point-filter call. CallNext starts true, so a handler has to clear it
/// explicitly.
/// </summary>
public sealed class PointFilterEventArgs : EventArgs, IDisposable {
  private Boolean m_callNext;
  private unsafe AcEdInputPointFilterResult * m_pResultParams;
  private unsafe AcEdInputPoint * m_pInputParams;
  private InputPointContext m_context;
  private PointFilterResult m_result;
  private unsafe AcMgPointFilter * m_pFilter;
  
  internal unsafe PointFilterEventArgs (AcEdInputPoint * pInputParams, AcEdInputPointFilterResult * pResultParams, AcMgPointFilter * pFilter) {
    m_callNext = true;
    m_pResultParams = pResultParams;
    m_pInputParams = pInputParams;
    m_context = null;
    m_pFilter = pFilter;
    // Wraps the same result pointer this object holds. It is built eagerly, unlike Context.
    m_result = new PointFilterResult(m_pResultParams, m_pFilter);
  }
  
  /// <summary>
  /// Disposes the context wrapper if one was built, then drops the native pointers. The pointers
  /// are not freed, since this object does not own them.
  /// </summary>
  private unsafe void ReleaseNative () {
    InputPointContext context = m_context;
    if (context != null) {
      ((IDisposable) context).Dispose();
    }
    m_pInputParams = null;
    m_pFilter = null;
    m_pResultParams = null;
  }
  
  public Boolean CallNext {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return m_callNext;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      m_callNext = value;
    }
  }
  
  public PointFilterResult Result {
    get {
      return m_result;
    }
  }
  
  public unsafe InputPointContext Context {
    get {
      // Built only on first access, so a handler that never reads Context costs no wrapper.
      // ReleaseNative disposes it.
      if (m_context == null) {
        m_context = new InputPointContext(m_pInputParams);
      }
      return m_context;
    }
  }
  
  protected void Dispose ([MarshalAs(UnmanagedType.U1)] Boolean disposing) {
    if (disposing) {
      ReleaseNative();
    }
  }
  
  public void Dispose () {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}

/// <summary>
/// Owns a native user-interaction object for a modal WPF window, a raw window handle or a WinForms
/// control. Every constructor requires that window to be the active one.
/// </summary>
public sealed class EditorUserInteraction : Object, IDisposable {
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
      // The handle must equal the current active window. Otherwise an ArgumentException is thrown
      // before anything is allocated.
      if (handle.ToPointer() != (void *) NativeMethods.GetActiveWindow()) {
        throw new ArgumentException("Window is not active");
      }
      // Raw 40-byte block that is constructed in place below. Every OperatorDelete of this block
      // must pass the same size.
      memory = (MgUserInteraction *) NativeMethods.OperatorNew(40ul);
      Boolean constructed = false;
      try {
        // If the allocation returned null, m_pUI stays null and the later release skips it.
        userInteraction = (memory != null) ? NativeMethods.ConstructUserInteraction(memory, editor.Document.GetImpObj(), true) : default(MgUserInteraction *);
        constructed = true;
      }
      finally {
        // Construction threw, so the block holds no object yet and only the memory is freed. On
        // success, ownership passes to m_pUI.
        if (!constructed) {
          NativeMethods.OperatorDelete((void *) memory, 40ul);
        }
      }
      this.m_pUI = userInteraction;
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
  /// The native destructor runs before the 40-byte block is freed. Clearing m_pUI afterwards makes
  /// a second call do nothing.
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
  
  /// <summary>
  /// Same as Dispose: it ends the interaction and frees the native object.
  /// </summary>
  public void End () {
    Dispose();
  }
  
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
      // Reads bit 7 (value 128) of m_getFlags. In the setter, -129 is ~128 and clears only that
      // bit.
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
      // This bit is inverted: bit 0 set means an empty reply is refused. Setting AllowNone to true
      // clears it, since -2 is ~1.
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
  
  internal unsafe delegate Int32 DragSamplerType (Double * current, c.BlockTransform * xform);
}

internal sealed class FilterExtractor {
  private FilterExtractor () {
  }
}

public class PromptFileNameResult : PromptResult {
  private String[] m_hFilesNamesArray;
  private Boolean m_readOn;
  
  internal unsafe PromptFileNameResult (Int32 sts, Char * res, [MarshalAs(UnmanagedType.U1)] Boolean readOn) : base(sts, res) {
    m_hFilesNamesArray = null;
    m_readOn = readOn;
  }
  
  public Boolean ReadOnly {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return m_readOn;
    }
  }
}

public abstract partial class PromptFileOptions : Object {
  private String m_hCap;
  private String m_hDlgName;
  private String m_hFlt;
  private Int32 m_flags;
  private String m_hInitDirectory;
  private String m_hInitFileName;
  private String m_hMsg;
  private Boolean m_showReadOn;
  
  private protected PromptFileOptions (String msg) {
    m_hMsg = msg;
    m_flags = 0;
  }
  
  private String GetDialogCaption () {
    String caption = m_hCap;
    if (caption != null) {
      return caption;
    }
    // With no explicit caption, the prompt message serves as the dialog caption.
    return m_hMsg;
  }
  
  private String GetDialogName () {
    if (m_hDlgName != null) {
      return m_hDlgName;
    }
    if (m_hCap == null) {
      return null;
    }
    // Fallback used when no explicit name is set: the caption with spaces turned into underscores,
    // so "Select Drawing" gives "Select_Drawing". Unlike DialogCaption, this does not fall back to
    // the message, so it is null when no caption is set.
    return m_hCap.Replace(" ", "_");
  }
  
  private String GetExtensions () {
    return m_hFlt;
  }
  
  public Boolean AllowUrls {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      // This bit is inverted: bit 7 set means URLs are refused. Refusing URLs also clears bit 6,
      // which TransferRemoteFiles reads, so these setters never leave bits 6 and 7 both set.
      return (~m_flags >> 7 & 1) != 0;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      if (value) {
        m_flags &= -129;
      } else {
        m_flags &= -65;
        m_flags |= 128;
      }
    }
  }
  
  public String DialogCaption {
    get {
      return GetDialogCaption();
    }
    set {
      m_hCap = value;
    }
  }
  
  public String DialogName {
    get {
      return GetDialogName();
    }
    set {
      m_hDlgName = value;
    }
  }
  
  public String Filter {
    get {
      return m_hFlt;
    }
    set {
      m_hFlt = value;
    }
  }
  
  public String InitialDirectory {
    get {
      return m_hInitDirectory;
    }
    set {
      if (value != null) {
        Char separator = global::System.IO.Path.DirectorySeparatorChar;
        // Normalises the path to exactly one trailing separator, whether it ended with several or
        // none: C:\Work becomes C:\Work\. Only DirectorySeparatorChar is trimmed, so a trailing
        // '/' stays and a separator is appended after it.
        m_hInitDirectory = value.TrimEnd(new Char [] {separator}) + new String(separator, 1);
      } else {
        m_hInitDirectory = value;
      }
    }
  }
  
  public String InitialFileName {
    get {
      return m_hInitFileName;
    }
    set {
      m_hInitFileName = value;
    }
  }
  
  private protected Boolean ShowReadOnlyCore {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return m_showReadOn;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      m_showReadOn = value;
    }
  }
  
  private protected Int32 Flags {
    get {
      return m_flags;
    }
    set {
      m_flags = value;
    }
  }
}

public class PromptOpenFileOptions : PromptFileOptions {
  public PromptOpenFileOptions (String msg) : base(msg) {
  }
  
  public Boolean SearchPathW {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      // Reads bit 3 (value 8) of Flags. In the setter, -9 is ~8.
      return (Flags >> 3 & 1) != 0;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      if (value) {
        Flags |= 8;
      } else {
        Flags &= -9;
      }
    }
  }
  
  public Boolean TransferRemoteFiles {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      // This bit is inverted: bit 6 set means remote files are not transferred. Turning transfer
      // off also clears bit 7, which makes AllowUrls read true.
      return (~Flags >> 6 & 1) != 0;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      if (value) {
        Flags &= -65;
      } else {
        Flags |= 64;
        Flags &= -129;
      }
    }
  }
}

public class PromptSaveFileOptions : PromptFileOptions {
  public PromptSaveFileOptions (String msg) : base(msg) {
    // Save options start with bit 0 set. Open options start with all flags clear.
    Flags = 1;
  }
}
}

namespace Seltevel.Runtime {
public sealed partial class Converter {
  private Converter () {
  }
  
  public static Double StringToAngle (String value) {
    // Parses with the current angular unit format. StringToDistance does the same with the current
    // distance format.
    return Converter.StringToAngle(value, AngularUnitFormat.Current);
  }
  
  public static Double StringToDistance (String value) {
    return Converter.StringToDistance(value, DistanceUnitFormat.Current);
  }
}
}
