/*
 * Implements the prompting, filtered selection and input-event surface of the editor over native
 * calls. DoPrompt picks the event pair for the options type, raises the Prompting event, lets the
 * options run the prompt and raises the Prompted event with the result. Selection methods encode
 * the selection method as a short mode string, pass points and an optional filter to the native
 * selector, and free the native set once the managed result has been built from it. Event
 * accessors keep handlers in delegate fields: the prompt events bracket each change with the
 * input-context helpers, while PointFilter lazily allocates one native filter that FreeResources
 * later deletes.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.DatabaseServices;

namespace Seltevel.EditorInput {
#pragma warning disable 1591

  /// <summary>
  /// The rest of Editor: the prompt hub, the selection methods with filters, the point filter
  /// and the public events over the delegate fields.
  /// </summary>
  public sealed partial class Editor
  {
  /// <summary>
  /// Combined PointFilter handlers. The field is null before the first add and becomes null again
  /// once Delegate.Remove takes out the last handler, which is the case OnPointFilterEvent checks
  /// for.
  /// </summary>
  private PointFilterEventHandler m_pPointFilterEvent = null;

  /// <summary>
  /// Runs one prompt: raises the Prompting event with the options, lets the options ask the
  /// user, raises the Prompted event with the result and returns it.
  /// </summary>
  private unsafe PromptResult DoPrompt(PromptOptions opts)
  {
    // Every branch assigns result once from opts.DoIt(), so the Prompted event sees the reply to
    // the prompt just run.
    PromptResult result;
    // The checks run in order and the first matching type wins, so if one options type derives
    // from another, its branch has to come before its base's branch.
    if (opts is PromptIntegerOptions)
    {
      // The Prompting event fires before DoIt, so handlers see the options before the user is
      // asked. The Prompted event fires afterwards with the result cast to the matching result
      // type.
      OnPromptingForIntegerEvent(new PromptIntegerOptionsEventArgs((PromptIntegerOptions)opts));
      result = opts.DoIt();
      OnPromptedForIntegerEvent(new PromptIntegerResultEventArgs((PromptIntegerResult)result));
    }
    else if (opts is PromptDoubleOptions)
    {
      OnPromptingForDoubleEvent(new PromptDoubleOptionsEventArgs((PromptDoubleOptions)opts));
      result = opts.DoIt();
      OnPromptedForDoubleEvent(new PromptDoubleResultEventArgs((PromptDoubleResult)result));
    }
    else if (opts is PromptAngleOptions)
    {
      OnPromptingForAngleEvent(new PromptAngleOptionsEventArgs((PromptAngleOptions)opts));
      result = opts.DoIt();
      // Angle and distance prompts report through PromptDoubleResultEventArgs, the same result
      // args the double prompt uses, so their result must be a PromptDoubleResult or the cast
      // throws.
      OnPromptedForAngleEvent(new PromptDoubleResultEventArgs((PromptDoubleResult)result));
    }
    else if (opts is PromptDistanceOptions)
    {
      OnPromptingForDistanceEvent(new PromptDistanceOptionsEventArgs((PromptDistanceOptions)opts));
      result = opts.DoIt();
      OnPromptedForDistanceEvent(new PromptDoubleResultEventArgs((PromptDoubleResult)result));
    }
    else if (opts is PromptPointOptions)
    {
      OnPromptingForPointEvent(new PromptPointOptionsEventArgs((PromptPointOptions)opts));
      result = opts.DoIt();
      OnPromptedForPointEvent(new PromptPointResultEventArgs((PromptPointResult)result));
    }
    else if (opts is PromptCornerOptions)
    {
      // The corner event carries point options, built read-only from the corner's data as the
      // native side builds them.
      PromptCornerOptions corner = (PromptCornerOptions)opts;
      AcGePoint3d basePnt;
      basePnt.x = corner.BasePoint.X;
      basePnt.y = corner.BasePoint.Y;
      basePnt.z = corner.BasePoint.Z;
      // Builds the native point flags from the corner options: bit 1 when None is not allowed, 8
      // when limits are not checked, 0x20 for a dashed line and 0x80 for arbitrary input. With
      // every option false, flags is 1 | 8 = 9. With AllowNone, LimitsChecked and UseDashedLine
      // true, it is 0x20 = 32.
      int flags = (corner.AllowNone ? 0 : 1) | (corner.LimitsChecked ? 0 : 8) | (corner.UseDashedLine ? 0x20 : 0) | (corner.AllowArbitraryInput ? 0x80 : 0);
      // Pins the message and keyword list so the raw pointers handed to the PromptPointOptions
      // constructor stay valid while it runs. These pointers are valid only inside the block.
      fixed (char* msg = corner.Message)
      fixed (char* kwords = corner.Keywords.GetNativeList())
      {
        OnPromptingForCornerEvent(new PromptPointOptionsEventArgs(new PromptPointOptions(&basePnt, msg, flags, kwords)));
      }
      // The corner prompt itself runs on the original corner options; the rebuilt point options
      // feed only the Prompting event.
      result = opts.DoIt();
      OnPromptedForCornerEvent(new PromptPointResultEventArgs((PromptPointResult)result));
    }
    else if (opts is PromptStringOptions)
    {
      OnPromptingForStringEvent(new PromptStringOptionsEventArgs((PromptStringOptions)opts));
      result = opts.DoIt();
      // String and keyword results go to PromptStringResultEventArgs uncast, as the PromptResult
      // held in result.
      OnPromptedForStringEvent(new PromptStringResultEventArgs(result));
    }
    else if (opts is PromptKeywordOptions)
    {
      OnPromptingForKeywordEvent(new PromptKeywordOptionsEventArgs((PromptKeywordOptions)opts));
      result = opts.DoIt();
      OnPromptedForKeywordEvent(new PromptStringResultEventArgs(result));
    }
    else if (opts is PromptEntityOptions)
    {
      OnPromptingForEntityEvent(new PromptEntityOptionsEventArgs((PromptEntityOptions)opts));
      result = opts.DoIt();
      // For entity prompts, the ending event is raised before the Prompted event, with the result
      // and a null second argument.
      OnPromptedForEntityEndingEvent(new PromptForEntityEndingEventArgs((PromptEntityResult)result, null));
      OnPromptedForEntityEvent(new PromptEntityResultEventArgs((PromptEntityResult)result));
    }
    else if (opts is PromptNestedEntityOptions)
    {
      OnPromptingForNestedEntityEvent(new PromptNestedEntityOptionsEventArgs((PromptNestedEntityOptions)opts));
      result = opts.DoIt();
      OnPromptedForNestedEntityEvent(new PromptNestedEntityResultEventArgs((PromptNestedEntityResult)result));
    }
    else
    {
      // Any other options type is prompted without raising any event.
      result = opts.DoIt();
    }
    // Keeps this Editor reachable until the prompt and its events have finished.
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Deletes the native input-context reactor and the point monitor and filter, each with the
  /// size it was allocated with. The document manager calls this when the document goes.
  /// </summary>
  internal unsafe void FreeResources()
  {
    // Each pointer is set to null after deletion, so a second call skips blocks that are already
    // freed.
    if (m_reactor != null)
    {
      // The sizes passed to delete are 32 for the reactor and 40 for the monitor and the filter.
      // The filter's 40 matches the @new(40ul) in the PointFilter add accessor.
      MgdAcEditorReactorDispatcher.delete((void*)m_reactor, 32ul);
      m_reactor = null;
    }
    if (m_pointMonitor != null)
    {
      MgdAcMgPointMonitorBridge.delete((void*)m_pointMonitor, 40ul);
      m_pointMonitor = null;
    }
    if (m_pointFilter != null)
    {
      MgdAcMgPointMonitorBridge.delete((void*)m_pointFilter, 40ul);
      // With m_pointFilter null again, a later PointFilter subscription allocates and constructs a
      // new native filter.
      m_pointFilter = null;
    }
    GC.KeepAlive(this);
  }

  #region Selection with filters

  public PromptSelectionResult SelectAll(SelectionFilter filter)
  {
    // The Select methods differ only in the mode string and the points they pass. "X" passes no
    // points. "CP", "WP" and "F" pass the collection's points. "C" and "W" pass the two corners in
    // the given order. "P" and "I" pass neither points nor a filter.
    return SelectWorker("X", null, filter);
  }

  public PromptSelectionResult SelectCrossingPolygon(Point3dCollection polygon, SelectionFilter filter)
  {
    // ToArray copies the collection in order; a null collection throws NullReferenceException
    // before any native call runs.
    return SelectWorker("CP", ToArray(polygon), filter);
  }

  public PromptSelectionResult SelectCrossingWindow(Point3d pt1, Point3d pt2, SelectionFilter filter)
  {
    return SelectWorker("C", new Point3d[] { pt1, pt2 }, filter);
  }

  public PromptSelectionResult SelectFence(Point3dCollection fence, SelectionFilter filter)
  {
    return SelectWorker("F", ToArray(fence), filter);
  }

  public PromptSelectionResult SelectWindow(Point3d pt1, Point3d pt2, SelectionFilter filter)
  {
    return SelectWorker("W", new Point3d[] { pt1, pt2 }, filter);
  }

  public PromptSelectionResult SelectWindowPolygon(Point3dCollection polygon, SelectionFilter filter)
  {
    return SelectWorker("WP", ToArray(polygon), filter);
  }

  /// <summary>
  /// The set of the last selection made.
  /// </summary>
  public PromptSelectionResult SelectPrevious()
  {
    return SelectWorker("P", null, null);
  }

  /// <summary>
  /// The implied (pickfirst) selection, as SetImpliedSelection left it.
  /// </summary>
  public PromptSelectionResult SelectImplied()
  {
    return SelectWorker("I", null, null);
  }

  /// <summary>
  /// Makes the given objects the implied (pickfirst) selection; null or an empty array clears it.
  /// </summary>
  public unsafe void SetImpliedSelection(ObjectId[] selectedObjects)
  {
    Teigha.Runtime.Interop.CheckAds(MgdAcEditorReactorDispatcher.acedSSSetFirst(selectedObjects));
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Asks the user for objects until an empty reply. The mode string is the native form of the
  /// options (the reverse of the native options constructor); keyword and other text go to the
  /// options' KeywordInput and UnknownInput handlers.
  /// </summary>
  public unsafe PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
  {
    // With null options, a default set is made. Prompting handlers then see an object the caller
    // never holds, and its defaults decide the mode and the messages.
    PromptSelectionOptions opts = options ?? new PromptSelectionOptions();
    OnPromptingForSelectionEvent(new PromptSelectionOptionsEventArgs(opts));
    // The mode starts as ":?" and appends one code for each option that is set, in this fixed
    // order. For example, AllowDuplicates and SingleOnly give ":?:D:S"; with no options set, the
    // mode stays ":?".
    string mode = ":?";
    if (opts.AllowDuplicates) mode += ":D";
    if (opts.SinglePickInSpace) mode += ":A";
    if (opts.SelectEverythingInAperture) mode += ":E";
    if (opts.SingleOnly) mode += ":S";
    if (opts.AllowSubSelections) mode += ":U";
    if (opts.ForceSubSelections) mode += ":V";
    if (opts.RejectObjectsOnLockedLayers) mode += ":L";
    if (opts.RejectObjectsFromNonCurrentSpace) mode += ":C";
    if (opts.RejectPaperspaceViewPort) mode += ":P";
    // Two 64-bit slots that the native call fills; the first slot holds the native selection-set
    // pointer that is freed below.
    long* name = stackalloc long[2];
    // Null messages fall back to "Select objects" and "Remove objects" before normalization, and a
    // null filter is passed as null.
    int rc = MgdAcEditorReactorDispatcher.acedSSGetInteractive(mode,
      PromptSelectionOptions.NormalizeMessage(opts.MessageForAdding ?? "Select objects"),
      PromptSelectionOptions.NormalizeMessage(opts.MessageForRemoval ?? "Remove objects"),
      opts.Keywords.GetNativeList(), filter != null ? filter.GetFilter() : null,
      (text, isKeyword) =>
      {
        // The args are built from a pointer to the pinned text and routed by isKeyword to the
        // options' keyword or unknown-input handlers. The same args object goes back to the native
        // call after the handlers have run.
        fixed (char* p = text)
        {
          SelectionTextInputEventArgs e = new SelectionTextInputEventArgs(p);
          if (isKeyword)
            opts.OnSelectionTextKeywordInputEvent(e);
          else
            opts.OnSelectionTextUnknownInputEvent(e);
          return e;
        }
      },
      name);
    // The managed result is built from name before acedSSFree, so the set is read while it still
    // exists. Only an OK status leads to the free; on any other status nothing is released here.
    PromptSelectionResult result = new PromptSelectionResult((PromptStatus)rc, name);
    if (rc == (int)PromptStatus.OK)
      MgdAcEditorReactorDispatcher.acedSSFree((NativeSelectionSet*)name[0]);
    // Details are added only when a set came back and PrepareOptionalDetails is on. Each selected
    // object then gets the identity transform and an empty container list.
    if (result.Value != null && opts.PrepareOptionalDetails)
    {
      // The stand-in drawing has no blocks, so every object sits in model space untransformed.
      foreach (SelectedObject selObj in result.Value)
        selObj.OptionalDetails = new SelectionDetails(Matrix3d.Identity, new ObjectId[0]);
    }
    // The Prompted event fires after the native set is freed and the details are filled in, so
    // handlers see the final result.
    OnPromptedForSelectionEvent(new PromptSelectionResultEventArgs(result));
    return result;
  }

  private unsafe PromptSelectionResult SelectWorker(string mode, Point3d[] points, SelectionFilter filter)
  {
    // Uses the same two-slot output buffer as GetSelection: the status comes back as rc, and
    // name[0] holds the set to free on OK, after the result has been built from it.
    long* name = stackalloc long[2];
    // points is null for the modes that take none, and the filter's native form is fetched only
    // when a filter was given.
    int rc = MgdAcEditorReactorDispatcher.acedSSGet(mode, points, filter != null ? filter.GetFilter() : null, name);
    PromptSelectionResult result = new PromptSelectionResult((PromptStatus)rc, name);
    if (rc == (int)PromptStatus.OK)
      MgdAcEditorReactorDispatcher.acedSSFree((NativeSelectionSet*)name[0]);
    GC.KeepAlive(this);
    return result;
  }

  private static Point3d[] ToArray(Point3dCollection points)
  {
    // The array is sized from Count and filled in collection order. An empty collection yields an
    // empty array, which is still passed to the native selector.
    Point3d[] array = new Point3d[points.Count];
    points.CopyTo(array, 0);
    return array;
  }

  public DBObjectCollection TraceBoundary(Point3d seedPoint, IslandDetectionDepth depth)
  {
    DBObjectCollection result = new DBObjectCollection();
    // Nested depth maps to true and every other IslandDetectionDepth value maps to false. The
    // native call fills result, and its status goes to Interop.Check before the collection is
    // returned.
    Teigha.Runtime.Interop.Check(MgdAcEditorReactorDispatcher.acedTraceBoundary(seedPoint, depth == IslandDetectionDepth.Nested, result));
    return result;
  }

  #endregion

  #region Point filter

  /// <summary>
  /// Like PointMonitor: one native filter of 40 bytes is made on the first subscription; the
  /// handlers see each input point before the prompt takes it, and may refuse it (Retry).
  /// </summary>
  public unsafe event PointFilterEventHandler PointFilter
  {
    add
    {
      // The native filter is made once, on the first add while m_pointFilter is null; later adds
      // only combine the handler.
      if (m_pointFilter == null)
      {
        // Raw storage of 40 bytes is allocated first, and the filter is constructed in it with
        // this Editor. If the allocation returns null, no constructor runs, m_pointFilter stays
        // null and the next add tries again.
        AcMgPointFilter* memory = (AcMgPointFilter*)MgdAcMgPointMonitorBridge.@new(40ul);
        bool constructed = false;
        AcMgPointFilter* filter = null;
        try
        {
          if (memory != null)
            filter = MgdAcMgPointMonitorBridge.ConstructPointFilter(memory, this);
          constructed = true;
        }
        finally
        {
          // If ConstructPointFilter throws, constructed stays false and the block is freed with
          // the same 40 bytes. The exception then leaves add before the handler is combined, so
          // nothing is subscribed.
          if (!constructed)
            MgdAcMgPointMonitorBridge.delete((void*)memory, 40ul);
        }
        m_pointFilter = filter;
      }
      // The handler is combined only after the filter exists; a handler added twice is invoked
      // twice.
      m_pPointFilterEvent = (PointFilterEventHandler)Delegate.Combine(m_pPointFilterEvent, value);
      GC.KeepAlive(this);
    }
    remove
    {
      // Removing handlers leaves the native filter in place, even when the last one goes;
      // FreeResources deletes it.
      m_pPointFilterEvent = (PointFilterEventHandler)Delegate.Remove(m_pPointFilterEvent, value);
      GC.KeepAlive(this);
    }
  }

  internal void OnPointFilterEvent(PointFilterEventArgs e)
  {
    // Invokes every combined handler in subscription order with this Editor as sender; with none
    // subscribed, it does nothing.
    if (m_pPointFilterEvent != null)
      m_pPointFilterEvent(this, e);
  }

  #endregion

  #region Public events

  public event EventHandler EnteringQuiescentState
  {
    add
    {
      // Every event below follows one pattern: add calls addInputContextEvent before combining the
      // handler into its field.
      addInputContextEvent();
      m_pEnteringQuiescentState = (EventHandler)Delegate.Combine(m_pEnteringQuiescentState, value);
    }
    remove
    {
      m_pEnteringQuiescentState = (EventHandler)Delegate.Remove(m_pEnteringQuiescentState, value);
      // The handler is taken out first and remInputContextEvent is called after, so each remove
      // makes one such call whether or not the handler was subscribed.
      remInputContextEvent();
    }
  }

  public event EventHandler LeavingQuiescentState
  {
    add
    {
      addInputContextEvent();
      m_pLeavingQuiescentState = (EventHandler)Delegate.Combine(m_pLeavingQuiescentState, value);
    }
    remove
    {
      m_pLeavingQuiescentState = (EventHandler)Delegate.Remove(m_pLeavingQuiescentState, value);
      remInputContextEvent();
    }
  }

  /// <summary>
  /// DoPrompt brackets an integer prompt with two calls: OnPromptingForIntegerEvent with the
  /// options before DoIt, and OnPromptedForIntegerEvent with the PromptIntegerResult after it.
  /// </summary>
  public event PromptIntegerOptionsEventHandler PromptingForInteger
  {
    add
    {
      addInputContextEvent();
      m_pPromptingForIntegerEvent = (PromptIntegerOptionsEventHandler)Delegate.Combine(m_pPromptingForIntegerEvent, value);
    }
    remove
    {
      m_pPromptingForIntegerEvent = (PromptIntegerOptionsEventHandler)Delegate.Remove(m_pPromptingForIntegerEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptIntegerResultEventHandler PromptedForInteger
  {
    add
    {
      addInputContextEvent();
      m_pPromptedForIntegerEvent = (PromptIntegerResultEventHandler)Delegate.Combine(m_pPromptedForIntegerEvent, value);
    }
    remove
    {
      m_pPromptedForIntegerEvent = (PromptIntegerResultEventHandler)Delegate.Remove(m_pPromptedForIntegerEvent, value);
      remInputContextEvent();
    }
  }

  /// <summary>
  /// The double prompt follows the same order. PromptedForDouble shares its handler type with
  /// PromptedForAngle and PromptedForDistance.
  /// </summary>
  public event PromptDoubleOptionsEventHandler PromptingForDouble
  {
    add
    {
      addInputContextEvent();
      m_pPromptingForDoubleEvent = (PromptDoubleOptionsEventHandler)Delegate.Combine(m_pPromptingForDoubleEvent, value);
    }
    remove
    {
      m_pPromptingForDoubleEvent = (PromptDoubleOptionsEventHandler)Delegate.Remove(m_pPromptingForDoubleEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptDoubleResultEventHandler PromptedForDouble
  {
    add
    {
      addInputContextEvent();
      m_pPromptedForDoubleEvent = (PromptDoubleResultEventHandler)Delegate.Combine(m_pPromptedForDoubleEvent, value);
    }
    remove
    {
      m_pPromptedForDoubleEvent = (PromptDoubleResultEventHandler)Delegate.Remove(m_pPromptedForDoubleEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptAngleOptionsEventHandler PromptingForAngle
  {
    add
    {
      addInputContextEvent();
      m_pPromptingForAngleEvent = (PromptAngleOptionsEventHandler)Delegate.Combine(m_pPromptingForAngleEvent, value);
    }
    remove
    {
      m_pPromptingForAngleEvent = (PromptAngleOptionsEventHandler)Delegate.Remove(m_pPromptingForAngleEvent, value);
      remInputContextEvent();
    }
  }

  /// <summary>
  /// Uses the double result handler type, since DoPrompt reports angle results as a
  /// PromptDoubleResult.
  /// </summary>
  public event PromptDoubleResultEventHandler PromptedForAngle
  {
    add
    {
      addInputContextEvent();
      m_pPromptedForAngleEvent = (PromptDoubleResultEventHandler)Delegate.Combine(m_pPromptedForAngleEvent, value);
    }
    remove
    {
      m_pPromptedForAngleEvent = (PromptDoubleResultEventHandler)Delegate.Remove(m_pPromptedForAngleEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptDistanceOptionsEventHandler PromptingForDistance
  {
    add
    {
      addInputContextEvent();
      m_pPromptingForDistanceEvent = (PromptDistanceOptionsEventHandler)Delegate.Combine(m_pPromptingForDistanceEvent, value);
    }
    remove
    {
      m_pPromptingForDistanceEvent = (PromptDistanceOptionsEventHandler)Delegate.Remove(m_pPromptingForDistanceEvent, value);
      remInputContextEvent();
    }
  }

  /// <summary>
  /// Like PromptedForAngle, distance results come through the double result handler type.
  /// </summary>
  public event PromptDoubleResultEventHandler PromptedForDistance
  {
    add
    {
      addInputContextEvent();
      m_pPromptedForDistanceEvent = (PromptDoubleResultEventHandler)Delegate.Combine(m_pPromptedForDistanceEvent, value);
    }
    remove
    {
      m_pPromptedForDistanceEvent = (PromptDoubleResultEventHandler)Delegate.Remove(m_pPromptedForDistanceEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptPointOptionsEventHandler PromptingForPoint
  {
    add
    {
      addInputContextEvent();
      m_pPromptingForPointEvent = (PromptPointOptionsEventHandler)Delegate.Combine(m_pPromptingForPointEvent, value);
    }
    remove
    {
      m_pPromptingForPointEvent = (PromptPointOptionsEventHandler)Delegate.Remove(m_pPromptingForPointEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptPointResultEventHandler PromptedForPoint
  {
    add
    {
      addInputContextEvent();
      m_pPromptedForPointEvent = (PromptPointResultEventHandler)Delegate.Combine(m_pPromptedForPointEvent, value);
    }
    remove
    {
      m_pPromptedForPointEvent = (PromptPointResultEventHandler)Delegate.Remove(m_pPromptedForPointEvent, value);
      remInputContextEvent();
    }
  }

  /// <summary>
  /// The corner events use point handler types: PromptingForCorner gets point options rebuilt from
  /// the corner options, and PromptedForCorner gets the PromptPointResult.
  /// </summary>
  public event PromptPointOptionsEventHandler PromptingForCorner
  {
    add
    {
      addInputContextEvent();
      m_pPromptingForCornerEvent = (PromptPointOptionsEventHandler)Delegate.Combine(m_pPromptingForCornerEvent, value);
    }
    remove
    {
      m_pPromptingForCornerEvent = (PromptPointOptionsEventHandler)Delegate.Remove(m_pPromptingForCornerEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptPointResultEventHandler PromptedForCorner
  {
    add
    {
      addInputContextEvent();
      m_pPromptedForCornerEvent = (PromptPointResultEventHandler)Delegate.Combine(m_pPromptedForCornerEvent, value);
    }
    remove
    {
      m_pPromptedForCornerEvent = (PromptPointResultEventHandler)Delegate.Remove(m_pPromptedForCornerEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptStringOptionsEventHandler PromptingForString
  {
    add
    {
      addInputContextEvent();
      m_pPromptingForStringEvent = (PromptStringOptionsEventHandler)Delegate.Combine(m_pPromptingForStringEvent, value);
    }
    remove
    {
      m_pPromptingForStringEvent = (PromptStringOptionsEventHandler)Delegate.Remove(m_pPromptingForStringEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptStringResultEventHandler PromptedForString
  {
    add
    {
      addInputContextEvent();
      m_pPromptedForStringEvent = (PromptStringResultEventHandler)Delegate.Combine(m_pPromptedForStringEvent, value);
    }
    remove
    {
      m_pPromptedForStringEvent = (PromptStringResultEventHandler)Delegate.Remove(m_pPromptedForStringEvent, value);
      remInputContextEvent();
    }
  }

  /// <summary>
  /// DoPrompt pairs keyword prompts with PromptKeywordOptionsEventArgs before and
  /// PromptStringResultEventArgs after, so PromptedForKeyword shares its handler type with
  /// PromptedForString.
  /// </summary>
  public event PromptKeywordOptionsEventHandler PromptingForKeyword
  {
    add
    {
      addInputContextEvent();
      m_pPromptingForKeywordEvent = (PromptKeywordOptionsEventHandler)Delegate.Combine(m_pPromptingForKeywordEvent, value);
    }
    remove
    {
      m_pPromptingForKeywordEvent = (PromptKeywordOptionsEventHandler)Delegate.Remove(m_pPromptingForKeywordEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptStringResultEventHandler PromptedForKeyword
  {
    add
    {
      addInputContextEvent();
      m_pPromptedForKeywordEvent = (PromptStringResultEventHandler)Delegate.Combine(m_pPromptedForKeywordEvent, value);
    }
    remove
    {
      m_pPromptedForKeywordEvent = (PromptStringResultEventHandler)Delegate.Remove(m_pPromptedForKeywordEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptEntityOptionsEventHandler PromptingForEntity
  {
    add
    {
      addInputContextEvent();
      m_pPromptingForEntityEvent = (PromptEntityOptionsEventHandler)Delegate.Combine(m_pPromptingForEntityEvent, value);
    }
    remove
    {
      m_pPromptingForEntityEvent = (PromptEntityOptionsEventHandler)Delegate.Remove(m_pPromptingForEntityEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptEntityResultEventHandler PromptedForEntity
  {
    add
    {
      addInputContextEvent();
      m_pPromptedForEntityEvent = (PromptEntityResultEventHandler)Delegate.Combine(m_pPromptedForEntityEvent, value);
    }
    remove
    {
      m_pPromptedForEntityEvent = (PromptEntityResultEventHandler)Delegate.Remove(m_pPromptedForEntityEvent, value);
      remInputContextEvent();
    }
  }

  /// <summary>
  /// Subscribing here and to PromptedForEntity gives two notices for each entity prompt, with the
  /// ending notice first.
  /// </summary>
  public event PromptForEntityEndingEventHandler PromptForEntityEnding
  {
    add
    {
      addInputContextEvent();
      m_pPromptForEntityEndingEvent = (PromptForEntityEndingEventHandler)Delegate.Combine(m_pPromptForEntityEndingEvent, value);
    }
    remove
    {
      m_pPromptForEntityEndingEvent = (PromptForEntityEndingEventHandler)Delegate.Remove(m_pPromptForEntityEndingEvent, value);
      remInputContextEvent();
    }
  }

  /// <summary>
  /// Nested entity prompts get a single event pair, with no ending event.
  /// </summary>
  public event PromptNestedEntityOptionsEventHandler PromptingForNestedEntity
  {
    add
    {
      addInputContextEvent();
      m_pPromptingForNestedEntityEvent = (PromptNestedEntityOptionsEventHandler)Delegate.Combine(m_pPromptingForNestedEntityEvent, value);
    }
    remove
    {
      m_pPromptingForNestedEntityEvent = (PromptNestedEntityOptionsEventHandler)Delegate.Remove(m_pPromptingForNestedEntityEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptNestedEntityResultEventHandler PromptedForNestedEntity
  {
    add
    {
      addInputContextEvent();
      m_pPromptedForNestedEntityEvent = (PromptNestedEntityResultEventHandler)Delegate.Combine(m_pPromptedForNestedEntityEvent, value);
    }
    remove
    {
      m_pPromptedForNestedEntityEvent = (PromptNestedEntityResultEventHandler)Delegate.Remove(m_pPromptedForNestedEntityEvent, value);
      remInputContextEvent();
    }
  }

  /// <summary>
  /// GetSelection calls OnPromptingForSelectionEvent and OnPromptedForSelectionEvent. The Select
  /// methods that go through SelectWorker make neither call.
  /// </summary>
  public event PromptSelectionOptionsEventHandler PromptingForSelection
  {
    add
    {
      addInputContextEvent();
      m_pPromptingForSelectionEvent = (PromptSelectionOptionsEventHandler)Delegate.Combine(m_pPromptingForSelectionEvent, value);
    }
    remove
    {
      m_pPromptingForSelectionEvent = (PromptSelectionOptionsEventHandler)Delegate.Remove(m_pPromptingForSelectionEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptSelectionResultEventHandler PromptedForSelection
  {
    add
    {
      addInputContextEvent();
      m_pPromptedForSelectionEvent = (PromptSelectionResultEventHandler)Delegate.Combine(m_pPromptedForSelectionEvent, value);
    }
    remove
    {
      m_pPromptedForSelectionEvent = (PromptSelectionResultEventHandler)Delegate.Remove(m_pPromptedForSelectionEvent, value);
      remInputContextEvent();
    }
  }

  public event PromptForSelectionEndingEventHandler PromptForSelectionEnding
  {
    add
    {
      addInputContextEvent();
      m_pPromptForSelectionEndingEvent = (PromptForSelectionEndingEventHandler)Delegate.Combine(m_pPromptForSelectionEndingEvent, value);
    }
    remove
    {
      m_pPromptForSelectionEndingEvent = (PromptForSelectionEndingEventHandler)Delegate.Remove(m_pPromptForSelectionEndingEvent, value);
      remInputContextEvent();
    }
  }

  public event SelectionAddedEventHandler SelectionAdded
  {
    add
    {
      addInputContextEvent();
      m_pSelectionAddedEvent = (SelectionAddedEventHandler)Delegate.Combine(m_pSelectionAddedEvent, value);
    }
    remove
    {
      m_pSelectionAddedEvent = (SelectionAddedEventHandler)Delegate.Remove(m_pSelectionAddedEvent, value);
      remInputContextEvent();
    }
  }

  public event SelectionRemovedEventHandler SelectionRemoved
  {
    add
    {
      addInputContextEvent();
      m_pSelectionRemovedEvent = (SelectionRemovedEventHandler)Delegate.Combine(m_pSelectionRemovedEvent, value);
    }
    remove
    {
      m_pSelectionRemovedEvent = (SelectionRemovedEventHandler)Delegate.Remove(m_pSelectionRemovedEvent, value);
      remInputContextEvent();
    }
  }

  public event DraggingEventHandler Dragging
  {
    add
    {
      addInputContextEvent();
      m_pDraggingEvent = (DraggingEventHandler)Delegate.Combine(m_pDraggingEvent, value);
    }
    remove
    {
      // Delegate.Remove takes out the last matching instance, so a handler that was added twice
      // needs two removes before it stops being called.
      m_pDraggingEvent = (DraggingEventHandler)Delegate.Remove(m_pDraggingEvent, value);
      remInputContextEvent();
    }
  }

  public event DraggingEndedEventHandler DraggingEnded
  {
    add
    {
      addInputContextEvent();
      m_pDraggingEndedEvent = (DraggingEndedEventHandler)Delegate.Combine(m_pDraggingEndedEvent, value);
    }
    remove
    {
      m_pDraggingEndedEvent = (DraggingEndedEventHandler)Delegate.Remove(m_pDraggingEndedEvent, value);
      remInputContextEvent();
    }
  }

  #endregion
  }

#pragma warning restore 1591

}
