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
  private Seltevel.ApplicationServices.Document m_document;
  private unsafe AcMgPointMonitor *m_pointMonitor;
  private unsafe AcMgPointFilter *m_pointFilter;
  private unsafe MgdAcEdInputContextReactorImpl *m_reactor;

  internal unsafe Editor(Seltevel.ApplicationServices.Document document)
  {
    m_document = document;
    // Thirty-two bytes are taken from the dispatcher's allocator and the reactor is built in
    // place. If construction throws, the finally block returns that memory with the same size. If
    // the allocation itself gave null, m_reactor is left null and no exception is raised here.
    MgdAcEdInputContextReactorImpl* memory = (MgdAcEdInputContextReactorImpl*) MgdAcEditorReactorDispatcher.@new(32ul);
    bool constructed = false;
    MgdAcEdInputContextReactorImpl* reactor = null;
    try
    {
      if (memory != null)
        reactor = MgdAcEditorReactorDispatcher.ConstructInputContextReactor(memory, (AcApDocument*) m_document.UnmanagedObject.ToPointer());
      // This is set only after construction returns, so the finally block frees the memory only
      // when ConstructInputContextReactor threw.
      constructed = true;
    }
    finally
    {
      if (!constructed)
        MgdAcEditorReactorDispatcher.delete((void*) memory, 32ul);
    }
    m_reactor = reactor;
    // Keeps this instance reachable until the native calls above have finished, so the collector
    // cannot reclaim it part-way through.
    GC.KeepAlive(this);
  }

  private void Destroy()
  {
    // This is the only release path shown. It runs from Dispose(true).
    FreeResources();
  }

  #region General Methods

  public void Regen()
  {
    // A regeneration request for the drawing. It does not depend on this instance's state, and
    // KeepAlive only keeps the instance reachable until the call returns.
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
    // The returned object must be disposed to restore forms mode, so callers should wrap it in a
    // using statement.
    return new EditorUserInteraction (this, window);
  }
  
  /// <summary>
  /// Another overload on StartUserInteraction. An HWND
  /// can come from any window that is not necessarily
  /// a WPF window.
  /// </summary>
  public EditorUserInteraction StartUserInteraction(IntPtr hwnd)
  {
    // Same contract as the Window overload, but usable for any native window handle.
    return new EditorUserInteraction(this, hwnd);
  }
  /// <summary>
  /// Another overload on StartUserInteraction, taking a
  /// Windows Forms control.
  /// </summary>
  /// <param name="modalForm">The control whose window is used</param>
  public EditorUserInteraction StartUserInteraction(Control modalForm)
  {
    // Same contract, using the Windows Forms control's window.
    return new EditorUserInteraction(this, modalForm);
  }

  #endregion

  #region SelectionSets and entity selection (Entity Picking) Methods

  public PromptSelectionResult SelectAll()
  {
    // Passing null selects every entity without a filter.
    return SelectAll(null);
  }

  public PromptSelectionResult SelectCrossingPolygon(Point3dCollection polygon)
  {
    // Passing null means no filter. The polygon points are handed on unchanged.
    return SelectCrossingPolygon(polygon, null);
  }

  public PromptSelectionResult SelectCrossingWindow(Point3d pt1, Point3d pt2)
  {
    // The two corners are passed in the order given, with no filter.
    return SelectCrossingWindow(pt1, pt2, null);
  }

  public PromptSelectionResult SelectFence(Point3dCollection fence)
  {
    // The fence points are passed on with no filter.
    return SelectFence(fence, null);
  }

  public PromptSelectionResult SelectWindow(Point3d pt1, Point3d pt2)
  {
    // The two corners are passed in the order given, with no filter.
    return SelectWindow(pt1, pt2, null);
  }

  public PromptSelectionResult SelectWindowPolygon(Point3dCollection polygon)
  {
    // The polygon points are passed on with no filter.
    return SelectWindowPolygon(polygon, null);
  }

  public DBObjectCollection TraceBoundary(Point3d seedPoint, [MarshalAs(UnmanagedType.U1)] bool detectIslands)
  {
    // true maps to Nested and false to Outer, so islands are traced only when asked for.
    IslandDetectionDepth depth = detectIslands ? IslandDetectionDepth.Nested : IslandDetectionDepth.Outer;
    return TraceBoundary(seedPoint, depth);
  }

  #endregion

  #region User Input Methods (getstuff)

  public PromptDoubleResult GetAngle(string msg)
  {
    // The message-only overloads build default options, so every other setting keeps its default.
    PromptAngleOptions opts = new PromptAngleOptions(msg);
    return GetAngle(opts);
  }

  public PromptDoubleResult GetAngle(PromptAngleOptions opts)
  {
    // This uses 'as', so a result of another type comes back as null. The other getters use a
    // cast, which throws InvalidCastException instead.
    return DoPrompt(opts) as PromptDoubleResult;
  }

  public PromptDoubleResult GetDouble(string msg)
  {
    PromptDoubleOptions opts = new PromptDoubleOptions(msg);
    return GetDouble(opts);
  }

  public PromptDoubleResult GetDouble(PromptDoubleOptions opts)
  {
    // A direct cast, so a result that is not a PromptDoubleResult throws rather than returning
    // null.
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

  public PromptResult GetKeywords(string msg, params string[] args)
  {
    PromptKeywordOptions opts = new PromptKeywordOptions(msg);
    // An empty argument list adds no keywords, and the prompt then runs with none.
    for (int i = 0; i < args.Length; i++)
    {
      string keyword = args[i];
      // The same string is given for each name of the keyword, so one argument defines the whole
      // keyword. Duplicate strings are passed on as given.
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
    // Passing null selects with no filter.
    return GetSelection(opts, null);
  }

  public PromptSelectionResult GetSelection()
  {
    // Null options are forwarded, and the null-filter overload is used in turn.
    return GetSelection(null);
  }

  public PromptPointResult Drag(SelectionSet selection, string message, DragCallback callback)
  {
    PromptDragOptions drag = new PromptDragOptions(selection, message, callback);

    // Dragging goes straight through the options object rather than DoPrompt, so the prompting
    // events raised around DoPrompt are not involved here.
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
    // File prompts also bypass DoPrompt and run on the options object itself.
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
  /// A single backslash string. It is static and readonly, shared by all editors.
  /// </summary>
  public static readonly string PauseToken = @"\";

  public Seltevel.ApplicationServices.Document Document
  {
    get { return m_document; }
  }

  public bool IsDragging
  {
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      bool result;
      // Any nonzero native result counts as dragging.
      result = MgdAcEditorReactorDispatcher.acedIsDragging() != 0;
      GC.KeepAlive(this);
      return result;
    }
  }

  #endregion

  #region PointMonitor and PointFilter

  public unsafe event PointMonitorEventHandler PointMonitor
  {
    add
    {
      // One native monitor of 40 bytes is created on the first subscription and shared by every
      // later handler. It is built in place, and its memory is freed with the matching size only
      // if construction throws.
      if (m_pointMonitor == null)
      {
        AcMgPointMonitor* memory = (AcMgPointMonitor*) MgdAcMgPointMonitorBridge.@new(40ul);
        bool constructed = false;
        AcMgPointMonitor* monitor = null;
        try
        {
          if (memory != null)
            monitor = MgdAcMgPointMonitorBridge.ConstructPointMonitor(memory, this);
          // This is reached even when the allocation gave null. In that case monitor stays null,
          // and the handler below is passed a null monitor.
          constructed = true;
        }
        finally
        {
          if (!constructed)
            MgdAcMgPointMonitorBridge.delete((void*) memory, 40ul);
        }
        m_pointMonitor = monitor;
      }
      // Every subscription, including the first, is handed to the shared monitor. Adding the same
      // delegate twice passes it twice.
      MgdAcMgPointMonitorBridge.AddPointMonitorHandler(m_pointMonitor, value);
      GC.KeepAlive(this);
    }
    remove
    {
      // Removing a handler before any was added is a no-op, because no monitor exists yet.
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

  internal void OnEnteringQuiescentState(EventArgs e)
  {
    // Each raiser checks for null first, so raising an event with no subscribers does nothing.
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

  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // Dispose(false) releases nothing, so a finalizer path would leave the native reactor and
    // monitor as they are.
    if (disposing)
      Destroy();
  }
  public void Dispose()
  {
    this.Dispose(true);
    // The finalizer is suppressed because the managed Dispose path has already run.
    GC.SuppressFinalize(this);
  }
	}

#pragma warning restore 1591

}


#pragma warning disable 1591

namespace Seltevel.Civil
{
  using System;
  using Teigha.Runtime;

  /// <summary>
  /// Represents a civil 3d surface object in SelteVel
  /// </summary>
  public abstract partial class TinSurfaceObject: DisposableWrapper
  {
    private TinSurfaceStatic m_surface;

    /// <summary>
    /// Nothing native is deleted here. These property objects only refer to a surface and do not
    /// own any unmanaged object of their own.
    /// </summary>
    protected override void DeleteUnmanagedObject()
    {
    }

    #region Properties

    /// <summary>
    /// Get the owning surface of this surface property
    /// </summary>
    public TinSurfaceStatic Surface
    {
      get { return m_surface; }
    } 

    #endregion


  }


  /// <summary>
  /// Represents a civil 3d entity object in SelteVel.
  /// </summary>
  public abstract class Entity: Teigha.DatabaseServices.Entity {

    /// <summary>
    /// Each derived class declares its own GetImpObj that hides this one and returns a more
    /// specific pointer type. Which one runs depends on the static type of the reference it is
    /// called through.
    /// </summary>
    internal unsafe BGE_Unmanaged_Imprints.CivilEntityImp* GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilEntityImp*) MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }

    protected internal Entity(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }

  /// <summary>
  /// Represents a civil 3d surface object in SelteVel.
  /// </summary>

  public abstract partial class Surface: Entity
  {
    internal unsafe BGE_Unmanaged_Imprints.CivilSurfaceImp* GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilSurfaceImp*) MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }

    protected internal Surface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }


    #region Properties


    /// <summary>
    /// Get the general surface properties in invisibility state chosen by user
    /// </summary>
    /// <param name="includeInvisible">Whether to include invisible data</param>
    public GeneralSurfaceProperties GetGeneralProperties([MarshalAs(UnmanagedType.U1)] bool includeInvisible)
    {
      byte invFlag = (byte) (includeInvisible ? 1 : 0);
      return new GeneralSurfaceProperties(this, invFlag != 0);
    }

    /// <summary>
    /// Gets the general surface properties.
    /// </summary>
    /// <value>The general surface properties.</value>
    public GeneralSurfaceProperties GeneralProperties
    {
      get {
        return new GeneralSurfaceProperties(this, true);
      }
    }

    #endregion


  }

  /// <summary>
  /// Represents a civil 3d TIN surface object in SelteVel
  /// </summary>
  public abstract partial class TinSurfaceStatic : Surface
  {
    internal unsafe BGE_Unmanaged_Imprints.CivilTinSurfaceStaticImp* GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilTinSurfaceStaticImp*) MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }

    /// <summary>
    /// Construction only forwards the pointer and the ownership flag. No native call is made here.
    /// </summary>
    protected internal TinSurfaceStatic(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }




    #region Properties

    /// <summary>
    /// Gets the tin properties.
    /// </summary>
    /// <value>The tin properties.</value>
    public TinSurfaceProperties TinProperties
    {
      get {
        // Always built with includeInvisible false. Use GetTinProperties(true) to include
        // invisible data.
        return new TinSurfaceProperties(this, false);
      }
    }

    /// <summary>
    /// Gets the terrain properties.
    /// </summary>
    /// <value>The terrain properties.</value>
    public TerrainSurfaceProperties TerrainProperties
    {
      get {
        // Always built with includeInvisible false. Use GetTerrainProperties(true) to include
        // invisible data.
        return new TerrainSurfaceProperties(this, false);
      }
    }


    /// <summary>
    /// Get the triangles of this TIN surface excluding hidden ones
    /// </summary>
    public System.Collections.Generic.IEnumerable<TinSurfaceTriangle> Triangles
    {
      // Always passes false, so the enumeration covers only the triangles selected by that flag.
      get { return GetTriangles(false); }
    }

    /// <summary>
    /// Gets the tin properties.
    /// </summary>
    /// <param name="includeInvisible">whether to include all geometric data</param>
    public TinSurfaceProperties GetTinProperties([MarshalAs(UnmanagedType.U1)] bool includeInvisible)
    {
      return new TinSurfaceProperties(this, includeInvisible);

    }

    /// <summary>
    /// Gets the terrain properties.
    /// </summary>
    /// <param name="includeInvisible">whether to include all geometric data</param>
    public TerrainSurfaceProperties GetTerrainProperties([MarshalAs(UnmanagedType.U1)] bool includeInvisible)
    {
      return new TerrainSurfaceProperties(this, includeInvisible);

    } 
    #endregion

  }

  /// <summary>
  /// Represents a SelteVel 3D TIN surface
  /// </summary>
  [WrapperAttribute("BsysCvDbTinSurface")]
  public class TinSurface : TinSurfaceStatic
  {
    internal unsafe BGE_Unmanaged_Imprints.CivilTinSurfaceImp *GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilTinSurfaceImp *) MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) (this.UnmanagedObject).ToPointer(), true);
    }

    protected internal TinSurface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }


    #region Static methods

    /// <summary>
    /// Merge the second TIN surface onto the first TIN surface
    /// </summary>
    /// <param name="theOne">The first surface to merge point into</param>
    /// <param name="theOther">The second surface to merge point onto</param>
    /// <returns>The merged TIN surface, or null if either surface is null
    /// or the merge fails.</returns>
    public static TinSurface Merge(TinSurface theOne, TinSurface theOther)
    {
      // If either argument is null, the result is null, and the native merge is never called.
      if (theOne != null && theOther != null)
      {
        unsafe {
          BGE_Unmanaged_Imprints.AcDbCivilTinSurface* resEnt = MgdBge_Unmanaged_Imprints_Module.MergeTinSurfaces((BGE_Unmanaged_Imprints.AcDbCivilTinSurface*)theOne.GetImpObj(), 
                                                                                                     (BGE_Unmanaged_Imprints.AcDbCivilTinSurface*)theOther.GetImpObj());
          // A null result from the native merge is returned as null rather than thrown.
          if (resEnt == null) { return null; }
          IntPtr pUnmanaged = new IntPtr(resEnt);
          // autoDelete is true, so the new wrapper owns the merged native surface and deletes it
          // when disposed.
          return new TinSurface(pUnmanaged, true);
        }
      }

      return null;
    } 

    #endregion


    #region Properties

    /// <summary>
    /// Indicates whether the surface is associative with the objects it was
    /// built from.
    /// </summary>
    public bool IsAssociative
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // This forwards to the inherited property. It exists to attach the one-byte boolean return
        // marshaling.
        return base.IsAssociative;
      }
    } 

    #endregion


  }


  /// <summary>
  /// Civil general surface properties (edit grip)
  /// </summary>
  public class GeneralSurfaceProperties
  {
    #region Fields
    protected Surface m_surface;
    protected bool m_includeInvisible; 
    #endregion


    #region Constructors
    
    /// <summary>
    /// Constructor for general surface properties
    /// </summary>
    /// <param name="surface">The surface of the property</param>
    /// <param name="includeInvisible">whether to include data claimed as invisible by AutoCAD</param>
    public GeneralSurfaceProperties(Surface surface, [MarshalAs(UnmanagedType.U1)] bool includeInvisible)
    {
      m_surface = surface;
      m_includeInvisible = includeInvisible;
    }
    /// <summary>
    /// Constructor for general surface properties
    /// </summary>
    /// <param name="surface">The surface of the property</param>
    public GeneralSurfaceProperties(Surface surface)
    {
      m_surface = surface;
      // The single-argument constructor always excludes invisible data.
      m_includeInvisible = false;
    }


    #endregion


    #region Properties
    /// <summary>
    /// Get the surface that owns this general surface property
    /// </summary>
    public Surface Surface
    {
      get { return m_surface; }
    } 
    #endregion




  }
  /// <summary>
  /// Civil Tin surface properties (edit grip)
  /// </summary>
  public class TinSurfaceProperties: TinSurfaceObject
  {
    #region Fields
    protected bool m_includeInvisible; 
    #endregion


    #region Constructors

    /// <summary>
    /// Constructor for TIN surface properties
    /// </summary>
    /// <param name="surface">The surface of the property</param>
    /// <param name="includeInvisible">whether to include data claimed as invisible by AutoCAD</param>
    public TinSurfaceProperties(TinSurfaceStatic surface, [MarshalAs(UnmanagedType.U1)] bool includeInvisible)
      : base(surface)
    {
      m_includeInvisible = includeInvisible;
    }

    /// <summary>
    /// Constructor for TIN surface properties
    /// </summary>
    /// <param name="surface">The surface of the property</param>
    public TinSurfaceProperties(TinSurfaceStatic surface)
      : base(surface)
    {
      // The single-argument constructor always excludes invisible data.
      m_includeInvisible = false;
    } 
    #endregion

  }
  /// <summary>
  /// Civil Terrain surface properties (edit grip)
  /// </summary>
  public class TerrainSurfaceProperties: TinSurfaceObject
  {
    #region Fields
    protected bool m_includeInvisible; 
    #endregion


    #region Constructors

    /// <summary>
    /// Constructor for Terrain surface properties
    /// </summary>
    /// <param name="surface">The surface of the property</param>
    /// <param name="includeInvisible">whether to include data claimed as invisible by AutoCAD</param>
    public TerrainSurfaceProperties(TinSurfaceStatic surface, [MarshalAs(UnmanagedType.U1)] bool includeInvisible)
      : base(surface)
    {
      m_includeInvisible = includeInvisible;
    }

    /// <summary>
    /// Constructor for Terrain surface properties
    /// </summary>
    /// <param name="surface">The surface of the property</param>
    public TerrainSurfaceProperties(TinSurfaceStatic surface): base(surface)
    {
      // The single-argument constructor always excludes invisible data.
      m_includeInvisible = false;
    }
    #endregion

  }

  /// <summary>
  /// Represents a SelteVel 3D grading surface 
  /// </summary>
  [WrapperAttribute("BsysCvDbGrading")]
  public class Grading : TinSurfaceStatic
  {
    internal unsafe BGE_Unmanaged_Imprints.CivilGradingImp* GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilGradingImp*) MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }

    protected internal Grading(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }


  /// <summary>
  /// Represents a SelteVel 3D TIN volume surface
  /// </summary>
  [WrapperAttribute("BsysCvDbTinVolumeSurface")]
  public class TinVolumeSurface: TinSurfaceStatic
  {
    internal unsafe BGE_Unmanaged_Imprints.CivilTinVolumeSurfaceImp* GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilTinVolumeSurfaceImp*) MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }
    /// <summary>
    /// Internal rather than protected internal, so only this assembly can wrap a native volume
    /// surface.
    /// </summary>
    unsafe internal TinVolumeSurface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }



    #region Properties

    /// <summary>
    /// Gets the volume properties of this volume, including the input items
    /// </summary>
    public VolumeSurfaceProperties VolumeProperties
    {
      get {
        // Each read builds a new wrapper, so two reads never return the same instance.
        return new VolumeSurfaceProperties(this);
      }
    } 
    #endregion

  }

  /// <summary>
  /// Civil volume surface properties (edit grip)
  /// </summary>
  public class VolumeSurfaceProperties : TinSurfaceObject
  {
    #region Constructors
    /// <summary>
    /// Setup a volume surface property with a TinSurfaceObject object
    /// </summary>
    unsafe public VolumeSurfaceProperties(TinVolumeSurface surface)
      : base(surface)
    {

    }
    #endregion



  }


  /// <summary>
  /// Represents a civil 3d 2D alignment view object in SelteVel
  /// </summary>
  [WrapperAttribute("CivilDbView")]
  public class AlignmentView : Teigha.DatabaseServices.Entity
  {
    internal unsafe BGE_Unmanaged_Imprints.CivilAlignmentViewImp* GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilAlignmentViewImp*)MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }

    /// <summary>
    /// autoDelete decides whether disposing this wrapper deletes the native view.
    /// </summary>
    protected internal AlignmentView(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    #region Properties

    /// <summary>
    /// Gets the view name.
    /// </summary>
    /// <value>The view name.</value>
    unsafe public string Name
    {
      get
      {
        // The native string is copied into a managed string before the check. An empty name is
        // reported as null, not as "".
        var name = new String(MgdBge_Unmanaged_Imprints_Module.GetViewName((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj()));
        if (String.IsNullOrEmpty(name)) { GC.KeepAlive(this); return null; }
        GC.KeepAlive(this);
        return name;
      }
    }

    /// <summary>
    /// Gets the view description.
    /// </summary>
    /// <value>The description.</value>
    unsafe public string Description
    {
      get
      {
        // An empty description is reported as null, not as "", the same as Name.
        var desc = new String(MgdBge_Unmanaged_Imprints_Module.GetViewDescription((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj()));
        if (String.IsNullOrEmpty(desc)) { GC.KeepAlive(this); return null; }
        GC.KeepAlive(this);
        return desc;
      }
    }

    /// <summary>
    /// Gets the graph count.
    /// </summary>
    /// <value>The graph count.</value>
    unsafe public uint GraphCount
    {
      get
      {
        // The count comes from the native view on every read and is never cached.
        uint result = MgdBge_Unmanaged_Imprints_Module.GetGraphCount((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }

    /// <summary>
    /// Gets or sets the base elevation of this view
    /// </summary>
    /// <value>The base elevation.</value>
    unsafe public double BaseElevation
    {
      get
      {
        // Each getter reads the native view anew, so values set elsewhere are visible at once.
        double result = MgdBge_Unmanaged_Imprints_Module.GetBaseElevation((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        // The value is not range-checked here. When the native setter reports failure, an
        // InvalidOperationException is thrown, and in that case KeepAlive below is skipped.
        if (!MgdBge_Unmanaged_Imprints_Module.SetBaseElevation((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj(), value))
          throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the horizontal scale.
    /// </summary>
    /// <value>The horizontal scale.</value>
    unsafe public double HorizontalScale
    {
      get
      {
        double result = MgdBge_Unmanaged_Imprints_Module.GetHorizontalScale((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        // The native side rejects values by returning false. Zero or negative scales are not
        // screened before the call.
        if (!MgdBge_Unmanaged_Imprints_Module.SetHorizontalScale((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj(), value))
          throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    unsafe public double VerticalScale
    {
      get
      {
        double result = MgdBge_Unmanaged_Imprints_Module.GetVerticalScale((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        // Same rule as HorizontalScale: any value the native setter refuses raises
        // InvalidOperationException.
        if (!MgdBge_Unmanaged_Imprints_Module.SetVerticalScale((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj(), value))
          throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    unsafe public double Length
    {
      get
      {
        double result = MgdBge_Unmanaged_Imprints_Module.GetLength((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        // The length is passed through unchecked. Refusal by the native setter surfaces as
        // InvalidOperationException.
        if (!MgdBge_Unmanaged_Imprints_Module.SetLength((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj(), value))
          throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    unsafe public double Height
    {
      get
      {
        double result = MgdBge_Unmanaged_Imprints_Module.GetHeight((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        // The height is passed through unchecked. Refusal by the native setter surfaces as
        // InvalidOperationException.
        if (!MgdBge_Unmanaged_Imprints_Module.SetHeight((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj(), value))
          throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    } 
    #endregion
  }

  /// <summary>
  /// Represents a civil 3d 2D alignment vertical view object in SelteVel (also known as profile view)
  /// </summary>
  [WrapperAttribute("BsysCvDbVAlignmentView")]
  public class AlignmentViewVertical : AlignmentView
  {
    internal unsafe BGE_Unmanaged_Imprints.CivilAlignmentViewVerticalImp* GetImpObj()
    {
      // This hides AlignmentView.GetImpObj with the vertical-view pointer type. The base property
      // getters still call the base version.
      return (BGE_Unmanaged_Imprints.CivilAlignmentViewVerticalImp*)MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }

    protected internal AlignmentViewVertical(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}


#pragma warning restore 1591
