/*
 * Wraps a native editor for one document and exposes it as managed prompt, selection, drag,
 * file-dialog, regen and point-monitor calls. Most string overloads build a matching options
 * object from the message and forward to the options overload, which passes it to DoPrompt and
 * casts the result to that prompt's result type. Drag and file dialogs instead call DoIt on the
 * options object. Native state is held as raw pointers: the input-context reactor is created in
 * the constructor and the point monitor on the first PointMonitor subscription, and Dispose(true)
 * hands release to FreeResources through Destroy. Managed events live in private delegate fields
 * that the internal On* methods raise with this editor as sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.Remoting.Lifetime;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.DatabaseServices;
using ApplicationServices = Seltevel.ApplicationServices;
using Seltevel.Windows;
using System.Windows;
using System.Windows.Forms;

namespace Seltevel.EditorInput {
#pragma warning disable 1591

	[WrapperAttribute("AcEditor")]
	public sealed partial class Editor : MarshalByRefObject, IDisposable
	{
  /// <summary>
  /// The owning document; its UnmanagedObject pointer is what the native reactor is built against,
  /// and the Document property returns it unchanged.
  /// </summary>
  private Seltevel.ApplicationServices.Document m_document;
  /// <summary>
  /// Stays null until the first handler is added to PointMonitor; the remove accessor never clears
  /// it, so later subscriptions reuse the same native monitor.
  /// </summary>
  private unsafe AcMgPointMonitor *m_pointMonitor;
  private unsafe AcMgPointFilter *m_pointFilter;
  /// <summary>
  /// Native input-context reactor built in the constructor; it stays null if the allocator returned
  /// null.
  /// </summary>
  private unsafe MgdAcEdInputContextReactorImpl *m_reactor;

  /// <summary>
  /// Builds the reactor with a two-step pattern: raw 32-byte allocation first, then in-place
  /// construction bound to the document's native pointer.
  /// </summary>
  internal unsafe Editor(Seltevel.ApplicationServices.Document document)
  {
    m_document = document;
    // Allocation and construction are separate so the finally block can return the raw memory if
    // construction throws.
    MgdAcEdInputContextReactorImpl* memory = (MgdAcEdInputContextReactorImpl*) MgdAcEditorReactorDispatcher.@new(32ul);
    bool constructed = false;
    MgdAcEdInputContextReactorImpl* reactor = null;
    try
    {
      if (memory != null)
        reactor = MgdAcEditorReactorDispatcher.ConstructInputContextReactor(memory, (AcApDocument*) m_document.UnmanagedObject.ToPointer());
      // Set only after construction returns; if ConstructInputContextReactor throws, the flag is
      // still false and the 32 bytes are deleted below. A null allocation skips construction but
      // still counts as constructed, leaving the reactor null.
      constructed = true;
    }
    finally
    {
      if (!constructed)
        MgdAcEditorReactorDispatcher.delete((void*) memory, 32ul);
    }
    // Assigned only once construction has finished, so the field never holds a half-built reactor.
    m_reactor = reactor;
    // Keeps this editor reachable until the native calls above have returned.
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Reached from Dispose(true); native cleanup is left to FreeResources.
  /// </summary>
  private void Destroy()
  {
    FreeResources();
  }

  #region General Methods

  /// <summary>
  /// Calls the native regen entry point, which takes no document argument, then keeps this object
  /// alive across the call.
  /// </summary>
  public void Regen()
  {
    MgdAcEditorReactorDispatcher.ads_regen();
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Allows for interaction with the user for formal input
  /// </summary>
  /// <remarks>Allows the program to disable forms mode (using the window
  /// passed as parameter) while the code is interacting with the user
  /// (the editor can only output strings and receives formal messages
  /// from forms while in forms mode) and enable it back at the end of
  /// the user interaction.
  /// EditorUserInteraction is disposable and thus it must be put inside
  /// a using statement.</remarks>
  public EditorUserInteraction StartUserInteraction (System.Windows.Window window)
  {
    // The returned object changes forms-mode state, so callers need to dispose it, as the remarks
    // above say; the HWND and Control overloads below build the same type from other window
    // handles.
    return new EditorUserInteraction (this, window);
  }
  
  /// <summary>
  /// Another overload on StartUserInteraction. An HWND
  /// can come from any window that is not necessarily
  /// a WPF window.
  /// </summary>
  public EditorUserInteraction StartUserInteraction(IntPtr hwnd)
  {
    return new EditorUserInteraction(this, hwnd);
  }
  /// <summary>
  /// Another overload on StartUserInteraction, taking a
  /// Windows Forms control.
  /// </summary>
  /// <param name="modalForm">The control whose window is used</param>
  public EditorUserInteraction StartUserInteraction(Control modalForm)
  {
    return new EditorUserInteraction(this, modalForm);
  }

  #endregion

  #region SelectionSets and entity selection (Entity Picking) Methods

  /// <summary>
  /// This and the next five Select methods forward to overloads of the same name with null as the
  /// last argument.
  /// </summary>
  public PromptSelectionResult SelectAll()
  {
    return SelectAll(null);
  }

  public PromptSelectionResult SelectCrossingPolygon(Point3dCollection polygon)
  {
    return SelectCrossingPolygon(polygon, null);
  }

  public PromptSelectionResult SelectCrossingWindow(Point3d pt1, Point3d pt2)
  {
    return SelectCrossingWindow(pt1, pt2, null);
  }

  public PromptSelectionResult SelectFence(Point3dCollection fence)
  {
    return SelectFence(fence, null);
  }

  public PromptSelectionResult SelectWindow(Point3d pt1, Point3d pt2)
  {
    return SelectWindow(pt1, pt2, null);
  }

  public PromptSelectionResult SelectWindowPolygon(Point3dCollection polygon)
  {
    return SelectWindowPolygon(polygon, null);
  }

  /// <summary>
  /// Maps the flag to a depth and forwards: true traces Nested islands, false gives Outer only.
  /// </summary>
  public DBObjectCollection TraceBoundary(Point3d seedPoint, [MarshalAs(UnmanagedType.U1)] bool detectIslands)
  {
    IslandDetectionDepth depth = detectIslands ? IslandDetectionDepth.Nested : IslandDetectionDepth.Outer;
    return TraceBoundary(seedPoint, depth);
  }

  #endregion

  #region User Input Methods (getstuff)

  /// <summary>
  /// String overloads like this one build default options from the message and forward to the
  /// options overload, so behaviour differs only in the options that are set.
  /// </summary>
  public PromptDoubleResult GetAngle(string msg)
  {
    PromptAngleOptions opts = new PromptAngleOptions(msg);
    return GetAngle(opts);
  }

  public PromptDoubleResult GetAngle(PromptAngleOptions opts)
  {
    // Uses "as", so a result of another type comes back as null; the other getters use a cast,
    // which throws InvalidCastException in that case.
    return DoPrompt(opts) as PromptDoubleResult;
  }

  public PromptDoubleResult GetDouble(string msg)
  {
    PromptDoubleOptions opts = new PromptDoubleOptions(msg);
    return GetDouble(opts);
  }

  public PromptDoubleResult GetDouble(PromptDoubleOptions opts)
  {
    // Explicit cast: DoPrompt must return a PromptDoubleResult for double options, otherwise
    // InvalidCastException is thrown.
    return (PromptDoubleResult) DoPrompt(opts);
  }

  public PromptDoubleResult GetDistance(PromptDistanceOptions opts)
  {
    return (PromptDoubleResult) DoPrompt(opts);
  }

  public PromptDoubleResult GetDistance(string msg)
  {
    PromptDistanceOptions opts = new PromptDistanceOptions(msg);
    return GetDistance(opts);
  }

  public PromptPointResult GetCorner(PromptCornerOptions opts)
  {
    return (PromptPointResult) DoPrompt(opts);
  }

  /// <summary>
  /// Builds corner options from the message and base point; the corner is taken relative to
  /// basePnt.
  /// </summary>
  public PromptPointResult GetCorner(string msg, Point3d basePnt)
  {
    PromptCornerOptions opts = new PromptCornerOptions(msg, basePnt);
    return GetCorner(opts);
  }

  public PromptPointResult GetPoint(PromptPointOptions opts)
  {
    return (PromptPointResult) DoPrompt(opts);
  }

  public PromptPointResult GetPoint(string msg)
  {
    PromptPointOptions opts = new PromptPointOptions(msg);
    return GetPoint(opts);
  }

  public PromptResult GetString(PromptStringOptions opts)
  {
    // GetString returns the base PromptResult as DoPrompt gives it, with no cast.
    return DoPrompt(opts);
  }

  public PromptResult GetString(string msg)
  {
    PromptStringOptions opts = new PromptStringOptions(msg);
    return GetString(opts);
  }

  /// <summary>
  /// Prompt for keyword strings
  /// </summary>
  /// <param name="opts">Options object that define the keyword prompt</param>
  /// <returns>The string result entered or selected</returns>
  public PromptResult GetKeywords(PromptKeywordOptions opts)
  {
    return DoPrompt(opts);
  }

  /// <summary>
  /// Each argument becomes one keyword whose three name strings are all the same text, so args
  /// "Yes","No" add Yes/Yes/Yes and No/No/No, each with both flags true. An empty args array gives
  /// a prompt with no keywords; passing a null array throws when Length is read.
  /// </summary>
  public PromptResult GetKeywords(string msg, params string[] args)
  {
    PromptKeywordOptions opts = new PromptKeywordOptions(msg);
    for (int i = 0; i < args.Length; i++)
    {
      string keyword = args[i];
      opts.Keywords.Add(keyword, keyword, keyword, true, true);
    }

    return GetKeywords(opts);
  }

  public PromptIntegerResult GetInteger(PromptIntegerOptions opts)
  {
    return (PromptIntegerResult) DoPrompt(opts);
  }

  public PromptIntegerResult GetInteger(string msg)
  {
    PromptIntegerOptions opts = new PromptIntegerOptions(msg);
    return GetInteger(opts);
  }

  public PromptEntityResult GetEntity(PromptEntityOptions opts)
  {
    return (PromptEntityResult) DoPrompt(opts);
  }

  public PromptEntityResult GetEntity(string msg)
  {
    PromptEntityOptions opts = new PromptEntityOptions(msg);
    return GetEntity(opts);
  }

  public PromptNestedEntityResult GetNestedEntity(string msg)
  {
    PromptNestedEntityOptions opts = new PromptNestedEntityOptions(msg);
    return GetNestedEntity(opts);
  }

  public PromptNestedEntityResult GetNestedEntity(PromptNestedEntityOptions opts)
  {
    return (PromptNestedEntityResult) DoPrompt(opts);
  }

  public PromptSelectionResult GetSelection(PromptSelectionOptions opts)
  {
    // Forwards with null as the second argument of the two-parameter overload.
    return GetSelection(opts, null);
  }

  public PromptSelectionResult GetSelection()
  {
    // Passes null as the options, leaving the defaults to GetSelection.
    return GetSelection(null);
  }

  /// <summary>
  /// Drag does not go through DoPrompt; the options object runs the drag itself through DoIt, and
  /// its result is cast to a point result.
  /// </summary>
  public PromptPointResult Drag(SelectionSet selection, string message, DragCallback callback)
  {
    PromptDragOptions drag = new PromptDragOptions(selection, message, callback);

    return (PromptPointResult) drag.DoIt();
  }

  public PromptPointResult Drag(PromptDragOptions options)
  {
    return (PromptPointResult) options.DoIt();
  }

  #endregion

  #region File dialog methods

  /// <summary>
  /// Prompts the user for a filename and returns the result object. 
  /// </summary>
  /// <param name="msg">Prompt string</param>
  /// <returns>File name result object</returns>
  public PromptFileNameResult GetFileNameForOpen(string msg)
  {
    // File dialogs follow the same pattern as the prompts: the string overload builds default
    // options and the options overload calls DoIt.
    PromptOpenFileOptions opts = new PromptOpenFileOptions(msg);
    return GetFileNameForOpen(opts);
  }

  /// <summary>
  /// Prompts the user for a filename and returns the result object. 
  /// </summary>
  /// <param name="opt">File open options object</param>
  /// <returns>File name result object</returns>
  public PromptFileNameResult GetFileNameForOpen(PromptOpenFileOptions opt)
  {
    return opt.DoIt();
  }

  /// <summary>
  /// Prompts the user for a filename and returns the result object. 
  /// </summary>
  /// <param name="msg">Prompt string</param>
  /// <returns>File name result object</returns>
  public PromptFileNameResult GetFileNameForSave(string msg)
  {
    PromptSaveFileOptions opts = new PromptSaveFileOptions(msg);
    return GetFileNameForSave(opts);
  }

  /// <summary>
  /// Prompts the user for a filename and returns the result object. 
  /// </summary>
  /// <param name="opt">File save options object</param>
  /// <returns>File name result object</returns>
  public PromptFileNameResult GetFileNameForSave(PromptSaveFileOptions opt)
  {
    return opt.DoIt();
  }

  #endregion

  #region Properties


  /// <summary>
  /// A verbatim string holding a single backslash character.
  /// </summary>
  public static readonly string PauseToken = @"\";

  public Seltevel.ApplicationServices.Document Document
  {
    get { return m_document; }
  }

  /// <summary>
  /// Asks the native side on each read; there is no cached state.
  /// </summary>
  public bool IsDragging
  {
    // Marshals the bool as one byte for interop callers.
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      bool result;
      // A nonzero native return means a drag is in progress.
      result = MgdAcEditorReactorDispatcher.acedIsDragging() != 0;
      GC.KeepAlive(this);
      return result;
    }
  }

  #endregion

  #region PointMonitor and PointFilter

  /// <summary>
  /// Several managed handlers can share one native monitor object: it is created once, and each add
  /// or remove is passed to the bridge.
  /// </summary>
  public unsafe event PointMonitorEventHandler PointMonitor
  {
    add
    {
      // Lazy creation on the first subscription uses the same allocate, construct and
      // free-on-throw pattern as the constructor, with 40 bytes.
      if (m_pointMonitor == null)
      {
        AcMgPointMonitor* memory = (AcMgPointMonitor*) MgdAcMgPointMonitorBridge.@new(40ul);
        bool constructed = false;
        AcMgPointMonitor* monitor = null;
        try
        {
          if (memory != null)
            monitor = MgdAcMgPointMonitorBridge.ConstructPointMonitor(memory, this);
          // Set after ConstructPointMonitor returns, so a throwing construction deletes the raw 40
          // bytes in the finally block.
          constructed = true;
        }
        finally
        {
          if (!constructed)
            MgdAcMgPointMonitorBridge.delete((void*) memory, 40ul);
        }
        // Stored only after construction completes; later adds skip this block because the field
        // is non-null.
        m_pointMonitor = monitor;
      }
      // Runs on every add, including the first, after the monitor exists.
      MgdAcMgPointMonitorBridge.AddPointMonitorHandler(m_pointMonitor, value);
      GC.KeepAlive(this);
    }
    remove
    {
      // Removing a handler before any add has created the monitor does nothing except the
      // KeepAlive.
      if (m_pointMonitor != null)
      {
        MgdAcMgPointMonitorBridge.RemovePointMonitorHandler(m_pointMonitor, value);
      }
      GC.KeepAlive(this);
    }
  }

  #endregion

  #region Public events

#pragma warning disable 0067

  /// <summary>
  /// Backing delegates for the editor's events; each is null until a handler is attached, and the
  /// matching On* method checks for null before invoking.
  /// </summary>
  private EventHandler m_pEnteringQuiescentState = null;
  private EventHandler m_pLeavingQuiescentState = null;
  private PromptIntegerOptionsEventHandler m_pPromptingForIntegerEvent = null;
  private PromptIntegerResultEventHandler m_pPromptedForIntegerEvent = null;
  private PromptDoubleOptionsEventHandler m_pPromptingForDoubleEvent = null;
  private PromptDoubleResultEventHandler m_pPromptedForDoubleEvent = null;
  private PromptAngleOptionsEventHandler m_pPromptingForAngleEvent = null;
  private PromptDoubleResultEventHandler m_pPromptedForAngleEvent = null;
  private PromptDistanceOptionsEventHandler m_pPromptingForDistanceEvent = null;
  private PromptDoubleResultEventHandler m_pPromptedForDistanceEvent = null;
  private PromptPointOptionsEventHandler m_pPromptingForPointEvent = null;
  private PromptPointResultEventHandler m_pPromptedForPointEvent = null;
  private PromptPointOptionsEventHandler m_pPromptingForCornerEvent = null;
  private PromptPointResultEventHandler m_pPromptedForCornerEvent = null;
  private PromptStringOptionsEventHandler m_pPromptingForStringEvent = null;
  private PromptStringResultEventHandler m_pPromptedForStringEvent = null;
  private PromptKeywordOptionsEventHandler m_pPromptingForKeywordEvent = null;
  private PromptStringResultEventHandler m_pPromptedForKeywordEvent = null;
  private PromptEntityOptionsEventHandler m_pPromptingForEntityEvent = null;
  private PromptEntityResultEventHandler m_pPromptedForEntityEvent = null;
  private PromptForEntityEndingEventHandler m_pPromptForEntityEndingEvent = null;
  private PromptNestedEntityOptionsEventHandler m_pPromptingForNestedEntityEvent = null;
  private PromptNestedEntityResultEventHandler m_pPromptedForNestedEntityEvent = null;
  private PromptSelectionOptionsEventHandler m_pPromptingForSelectionEvent = null;
  private PromptSelectionResultEventHandler m_pPromptedForSelectionEvent = null;
  private PromptForSelectionEndingEventHandler m_pPromptForSelectionEndingEvent = null;
  private SelectionAddedEventHandler m_pSelectionAddedEvent = null;
  private SelectionRemovedEventHandler m_pSelectionRemovedEvent = null;
  private DraggingEventHandler m_pDraggingEvent = null;
  private DraggingEndedEventHandler m_pDraggingEndedEvent = null;

#pragma warning restore 0067

  /// <summary>
  /// Raises the event with this editor as sender; when no handler is attached the call does
  /// nothing.
  /// </summary>
  internal void OnEnteringQuiescentState(EventArgs e)
  {
    if (m_pEnteringQuiescentState != null)
      m_pEnteringQuiescentState(this, e);
  }
  internal void OnLeavingQuiescentState(EventArgs e)
  {
    if (m_pLeavingQuiescentState != null)
      m_pLeavingQuiescentState(this, e);
  }
  internal void OnPromptingForIntegerEvent(PromptIntegerOptionsEventArgs e)
  {
    if (m_pPromptingForIntegerEvent != null)
      m_pPromptingForIntegerEvent(this, e);
  }
  internal void OnPromptedForIntegerEvent(PromptIntegerResultEventArgs e)
  {
    if (m_pPromptedForIntegerEvent != null)
      m_pPromptedForIntegerEvent(this, e);
  }
  internal void OnPromptingForDoubleEvent(PromptDoubleOptionsEventArgs e)
  {
    if (m_pPromptingForDoubleEvent != null)
      m_pPromptingForDoubleEvent(this, e);
  }
  internal void OnPromptedForDoubleEvent(PromptDoubleResultEventArgs e)
  {
    if (m_pPromptedForDoubleEvent != null)
      m_pPromptedForDoubleEvent(this, e);
  }
  internal void OnPromptingForAngleEvent(PromptAngleOptionsEventArgs e)
  {
    if (m_pPromptingForAngleEvent != null)
      m_pPromptingForAngleEvent(this, e);
  }
  /// <summary>
  /// Angle results reuse the double-result argument and handler types, as distance results do
  /// below.
  /// </summary>
  internal void OnPromptedForAngleEvent(PromptDoubleResultEventArgs e)
  {
    if (m_pPromptedForAngleEvent != null)
      m_pPromptedForAngleEvent(this, e);
  }
  internal void OnPromptingForDistanceEvent(PromptDistanceOptionsEventArgs e)
  {
    if (m_pPromptingForDistanceEvent != null)
      m_pPromptingForDistanceEvent(this, e);
  }
  internal void OnPromptedForDistanceEvent(PromptDoubleResultEventArgs e)
  {
    if (m_pPromptedForDistanceEvent != null)
      m_pPromptedForDistanceEvent(this, e);
  }
  internal void OnPromptingForPointEvent(PromptPointOptionsEventArgs e)
  {
    if (m_pPromptingForPointEvent != null)
      m_pPromptingForPointEvent(this, e);
  }
  internal void OnPromptedForPointEvent(PromptPointResultEventArgs e)
  {
    if (m_pPromptedForPointEvent != null)
      m_pPromptedForPointEvent(this, e);
  }
  /// <summary>
  /// Corner prompts share the point option and result argument types with GetPoint, but use their
  /// own delegate fields.
  /// </summary>
  internal void OnPromptingForCornerEvent(PromptPointOptionsEventArgs e)
  {
    if (m_pPromptingForCornerEvent != null)
      m_pPromptingForCornerEvent(this, e);
  }
  internal void OnPromptedForCornerEvent(PromptPointResultEventArgs e)
  {
    if (m_pPromptedForCornerEvent != null)
      m_pPromptedForCornerEvent(this, e);
  }
  internal void OnPromptingForStringEvent(PromptStringOptionsEventArgs e)
  {
    if (m_pPromptingForStringEvent != null)
      m_pPromptingForStringEvent(this, e);
  }
  internal void OnPromptedForStringEvent(PromptStringResultEventArgs e)
  {
    if (m_pPromptedForStringEvent != null)
      m_pPromptedForStringEvent(this, e);
  }
  internal void OnPromptingForKeywordEvent(PromptKeywordOptionsEventArgs e)
  {
    if (m_pPromptingForKeywordEvent != null)
      m_pPromptingForKeywordEvent(this, e);
  }
  /// <summary>
  /// Keyword results are reported with the string-result argument type.
  /// </summary>
  internal void OnPromptedForKeywordEvent(PromptStringResultEventArgs e)
  {
    if (m_pPromptedForKeywordEvent != null)
      m_pPromptedForKeywordEvent(this, e);
  }
  internal void OnPromptingForEntityEvent(PromptEntityOptionsEventArgs e)
  {
    if (m_pPromptingForEntityEvent != null)
      m_pPromptingForEntityEvent(this, e);
  }
  internal void OnPromptedForEntityEvent(PromptEntityResultEventArgs e)
  {
    if (m_pPromptedForEntityEvent != null)
      m_pPromptedForEntityEvent(this, e);
  }
  /// <summary>
  /// Raises the entity-ending delegate stored in m_pPromptForEntityEndingEvent.
  /// </summary>
  internal void OnPromptedForEntityEndingEvent(PromptForEntityEndingEventArgs e)
  {
    if (m_pPromptForEntityEndingEvent != null)
      m_pPromptForEntityEndingEvent(this, e);
  }
  internal void OnPromptingForNestedEntityEvent(PromptNestedEntityOptionsEventArgs e)
  {
    if (m_pPromptingForNestedEntityEvent != null)
      m_pPromptingForNestedEntityEvent(this, e);
  }
  internal void OnPromptedForNestedEntityEvent(PromptNestedEntityResultEventArgs e)
  {
    if (m_pPromptedForNestedEntityEvent != null)
      m_pPromptedForNestedEntityEvent(this, e);
  }
  internal void OnPromptingForSelectionEvent(PromptSelectionOptionsEventArgs e)
  {
    if (m_pPromptingForSelectionEvent != null)
      m_pPromptingForSelectionEvent(this, e);
  }
  internal void OnPromptedForSelectionEvent(PromptSelectionResultEventArgs e)
  {
    if (m_pPromptedForSelectionEvent != null)
      m_pPromptedForSelectionEvent(this, e);
  }
  /// <summary>
  /// Raised through its own field, separate from the prompted-for-selection event above.
  /// </summary>
  internal void OnPromptForSelectionEndingEvent(PromptForSelectionEndingEventArgs e)
  {
    if (m_pPromptForSelectionEndingEvent != null)
      m_pPromptForSelectionEndingEvent(this, e);
  }
  internal void OnSelectionAddedEvent(SelectionAddedEventArgs e)
  {
    if (m_pSelectionAddedEvent != null)
      m_pSelectionAddedEvent(this, e);
  }
  internal void OnSelectionRemovedEvent(SelectionRemovedEventArgs e)
  {
    if (m_pSelectionRemovedEvent != null)
      m_pSelectionRemovedEvent(this, e);
  }
  internal void OnDraggingEvent(DraggingEventArgs e)
  {
    if (m_pDraggingEvent != null)
      m_pDraggingEvent(this, e);
  }
  internal void OnDraggingEndedEvent(DraggingEndedEventArgs e)
  {
    if (m_pDraggingEndedEvent != null)
      m_pDraggingEndedEvent(this, e);
  }

  #endregion

  private void addInputContextEvent() { }
  private void remInputContextEvent() { }

  /// <summary>
  /// Only the disposing path releases anything; a call with false does nothing.
  /// </summary>
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
      Destroy();
  }
  public void Dispose()
  {
    // Releases resources through Dispose(true), then tells the runtime not to run a finalizer for
    // this object.
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }
	}

#pragma warning restore 1591

}
