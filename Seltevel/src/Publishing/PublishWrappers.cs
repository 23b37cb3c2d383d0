/*
 * Publisher turns subscriptions to its publishing events into numeric codes passed to
 * addPublishEvent and removePublishEvent, or to addPublishUIEvent and removePublishUIEvent for the
 * options-dialog event. A code is added when an event's handler list goes from empty to non-empty,
 * and removed when it goes back to empty. The internal Fire methods then invoke those lists with
 * the Publisher as sender. Dispose(true) runs Destroy, which calls cleanUp. OptionsDialogResult is
 * a mutable holder for a plot config, a DsdData and a nullable dialog status.
 */
using System;
using System.Runtime.InteropServices;

using Teigha.DatabaseServices;
using Teigha.Runtime;

using Seltevel.ApplicationServices;
using Seltevel.PlottingServices;

namespace Seltevel.Publishing
{
  /// <summary>
  /// Each property reads and writes its internal field directly, so assembly code that sets the
  /// fields and callers that use the properties see the same values.
  /// </summary>
  public class OptionsDialogResult
  {
    internal bool? m_dlgRes;
    internal DsdData m_dsdData = null;
    internal PlotConfig m_plotConfig = null;
    public Seltevel.PlottingServices.PlotConfig PlotConfig
    {
      get { return m_plotConfig; }
      set { m_plotConfig = value; }
    }
    public Seltevel.PlottingServices.DsdData DsdData
    {
      get { return m_dsdData; }
      set { m_dsdData = value; }
    }
    /// <summary>
    /// Null until something sets it, which leaves the dialog result distinct from both true and
    /// false.
    /// </summary>
    public bool? Status
    {
      get { return m_dlgRes; }
      set { m_dlgRes = value; }
    }
  }

  public sealed partial class Publisher : MarshalByRefObject, IDisposable
  {
    /// <summary>
    /// These native reactor pointers start as null pointers, and the constructor leaves them that
    /// way.
    /// </summary>
    private unsafe MgPublishReactor* m_publishReactor = null;
    private unsafe MgPublishUIReactor* m_publishUIReactor = null;
    private unsafe MgDwfMetadataManagerReactor* m_dwfMetadataManagerReactor = null;

    /// <summary>
    /// Each field holds the multicast list for one event. Null means the event has no subscribers,
    /// and the add and remove accessors test exactly that to decide when to pass the event's code
    /// on.
    /// </summary>
    private AboutToBeginBackgroundPublishingEventHandler m_pAboutToBeginBackgroundPublishingEvent;
    private AboutToBeginPublishingEventHandler m_pAboutToBeginPublishingEvent;
    private BeginPublishingSheetEventHandler m_pBeginPublishingSheetEvent;
    private BeginAggregationEventHandler m_pBeginAggregationEvent;
    private AboutToEndPublishingEventHandler m_pAboutToEndPublishingEvent;
    private AboutToMoveFileEventHandler m_pAboutToMoveFileEvent;
    private EndPublishEventHandler m_pEndPublishEvent;
    private CancelledOrFailedPublishingEventHandler m_pCancelledOrFailedPublishingEvent;
    private InitPublishOptionsDialogEventHandler m_pInitPublishOptionsDialogEvent;
    private BeginSheetEventHandler m_pBeginSheetEvent;
    private BeginEntityEventHandler m_pBeginEntityEvent;
    private EndEntityEventHandler m_pEndEntityEvent;
    private EndSheetEventHandler m_pEndSheetEvent;
    /// <summary>
    /// Internal, so only code in this assembly can create a Publisher; the constructor itself does
    /// nothing.
    /// </summary>
    internal unsafe Publisher()
    {
    }

    /// <summary>
    /// Does its work only through cleanUp, and Dispose(true) is the only shown caller.
    /// </summary>
    private void Destroy()
    {
      cleanUp();
    }

    /// <summary>
    /// Code 1. The add accessor tests for null before combining and the remove accessor tests after
    /// removing, so each call reaches the native side once per transition. Example: subscribe A,
    /// then B, and addPublishEvent(1) runs only for A. Remove A, and B keeps the list non-null, so
    /// nothing happens. Remove B, and the list is null, so removePublishEvent(1) runs.
    /// </summary>
    public event EndSheetEventHandler EndSheet
    {
      add
      {
        // Combine(null, null) returns null, so adding a null handler to an empty event calls
        // addPublishEvent(1) yet leaves the field null. The next add then calls addPublishEvent(1)
        // again.
        if (m_pEndSheetEvent == null)
          addPublishEvent(1);
        m_pEndSheetEvent = (EndSheetEventHandler)Delegate.Combine(m_pEndSheetEvent, value);
      }
      remove
      {
        m_pEndSheetEvent = (EndSheetEventHandler)Delegate.Remove(m_pEndSheetEvent, value);
        // If the list is already null, removing any handler leaves it null, so
        // removePublishEvent(1) is called again.
        if (m_pEndSheetEvent == null)
          removePublishEvent(1);
      }
    }

    /// <summary>
    /// Code 3, with the same first-add and last-remove pattern as EndSheet.
    /// </summary>
    public event EndEntityEventHandler EndEntity
    {
      add
      {
        if (m_pEndEntityEvent == null)
          addPublishEvent(3);
        m_pEndEntityEvent = (EndEntityEventHandler)Delegate.Combine(m_pEndEntityEvent, value);
      }
      remove
      {
        m_pEndEntityEvent = (EndEntityEventHandler)Delegate.Remove(m_pEndEntityEvent, value);
        if (m_pEndEntityEvent == null)
          removePublishEvent(3);
      }
    }
    /// <summary>
    /// Code 2, paired with EndEntity's code 3.
    /// </summary>
    public event BeginEntityEventHandler BeginEntity
    {
      add
      {
        if (m_pBeginEntityEvent == null)
          addPublishEvent(2);
        m_pBeginEntityEvent = (BeginEntityEventHandler)Delegate.Combine(m_pBeginEntityEvent, value);
      }
      remove
      {
        m_pBeginEntityEvent = (BeginEntityEventHandler)Delegate.Remove(m_pBeginEntityEvent, value);
        if (m_pBeginEntityEvent == null)
          removePublishEvent(2);
      }
    }
    /// <summary>
    /// Code 0 in the addPublishEvent numbering, paired with EndSheet's code 1.
    /// </summary>
    public event BeginSheetEventHandler BeginSheet
    {
      add
      {
        if (m_pBeginSheetEvent == null)
          addPublishEvent(0);
        m_pBeginSheetEvent = (BeginSheetEventHandler)Delegate.Combine(m_pBeginSheetEvent, value);
      }
      remove
      {
        m_pBeginSheetEvent = (BeginSheetEventHandler)Delegate.Remove(m_pBeginSheetEvent, value);
        if (m_pBeginSheetEvent == null)
          removePublishEvent(0);
      }
    }
    /// <summary>
    /// Code 0 goes to addPublishUIEvent and removePublishUIEvent, so it is passed to different
    /// methods than BeginSheet's code 0.
    /// </summary>
    public event InitPublishOptionsDialogEventHandler InitPublishOptionsDialog
    {
      add
      {
        if (m_pInitPublishOptionsDialogEvent == null)
          addPublishUIEvent(0);
        m_pInitPublishOptionsDialogEvent = (InitPublishOptionsDialogEventHandler)Delegate.Combine(m_pInitPublishOptionsDialogEvent, value);
      }
      remove
      {
        m_pInitPublishOptionsDialogEvent = (InitPublishOptionsDialogEventHandler)Delegate.Remove(m_pInitPublishOptionsDialogEvent, value);
        if (m_pInitPublishOptionsDialogEvent == null)
          removePublishUIEvent(0);
      }
    }
    /// <summary>
    /// Code 4.
    /// </summary>
    public event CancelledOrFailedPublishingEventHandler CancelledOrFailedPublishing
    {
      add
      {
        if (m_pCancelledOrFailedPublishingEvent == null)
          addPublishEvent(4);
        m_pCancelledOrFailedPublishingEvent = (CancelledOrFailedPublishingEventHandler)Delegate.Combine(m_pCancelledOrFailedPublishingEvent, value);
      }
      remove
      {
        m_pCancelledOrFailedPublishingEvent = (CancelledOrFailedPublishingEventHandler)Delegate.Remove(m_pCancelledOrFailedPublishingEvent, value);
        if (m_pCancelledOrFailedPublishingEvent == null)
          removePublishEvent(4);
      }
    }
    /// <summary>
    /// Code 5.
    /// </summary>
    public event EndPublishEventHandler EndPublish
    {
      add
      {
        if (m_pEndPublishEvent == null)
          addPublishEvent(5);
        m_pEndPublishEvent = (EndPublishEventHandler)Delegate.Combine(m_pEndPublishEvent, value);
      }
      remove
      {
        m_pEndPublishEvent = (EndPublishEventHandler)Delegate.Remove(m_pEndPublishEvent, value);
        if (m_pEndPublishEvent == null)
          removePublishEvent(5);
      }
    }
    /// <summary>
    /// Code 6.
    /// </summary>
    public event AboutToMoveFileEventHandler AboutToMoveFile
    {
      add
      {
        if (m_pAboutToMoveFileEvent == null)
          addPublishEvent(6);
        m_pAboutToMoveFileEvent = (AboutToMoveFileEventHandler)Delegate.Combine(m_pAboutToMoveFileEvent, value);
      }
      remove
      {
        m_pAboutToMoveFileEvent = (AboutToMoveFileEventHandler)Delegate.Remove(m_pAboutToMoveFileEvent, value);
        if (m_pAboutToMoveFileEvent == null)
          removePublishEvent(6);
      }
    }
    /// <summary>
    /// Code 7.
    /// </summary>
    public event AboutToEndPublishingEventHandler AboutToEndPublishing
    {
      add
      {
        if (m_pAboutToEndPublishingEvent == null)
          addPublishEvent(7);
        m_pAboutToEndPublishingEvent = (AboutToEndPublishingEventHandler)Delegate.Combine(m_pAboutToEndPublishingEvent, value);
      }
      remove
      {
        m_pAboutToEndPublishingEvent = (AboutToEndPublishingEventHandler)Delegate.Remove(m_pAboutToEndPublishingEvent, value);
        if (m_pAboutToEndPublishingEvent == null)
          removePublishEvent(7);
      }
    }
    /// <summary>
    /// Code 8.
    /// </summary>
    public event BeginAggregationEventHandler BeginAggregation
    {
      add
      {
        if (m_pBeginAggregationEvent == null)
          addPublishEvent(8);
        m_pBeginAggregationEvent = (BeginAggregationEventHandler)Delegate.Combine(m_pBeginAggregationEvent, value);
      }
      remove
      {
        m_pBeginAggregationEvent = (BeginAggregationEventHandler)Delegate.Remove(m_pBeginAggregationEvent, value);
        if (m_pBeginAggregationEvent == null)
          removePublishEvent(8);
      }
    }
    /// <summary>
    /// Code 9.
    /// </summary>
    public event BeginPublishingSheetEventHandler BeginPublishingSheet
    {
      add
      {
        if (m_pBeginPublishingSheetEvent == null)
          addPublishEvent(9);
        m_pBeginPublishingSheetEvent = (BeginPublishingSheetEventHandler)Delegate.Combine(m_pBeginPublishingSheetEvent, value);
      }
      remove
      {
        m_pBeginPublishingSheetEvent = (BeginPublishingSheetEventHandler)Delegate.Remove(m_pBeginPublishingSheetEvent, value);
        if (m_pBeginPublishingSheetEvent == null)
          removePublishEvent(9);
      }
    }
    public event AboutToBeginPublishingEventHandler AboutToBeginPublishing
    {
      add
      {
        // Code 10 is added only when neither this list nor the background list has handlers.
        // Example: if AboutToBeginBackgroundPublishing already has a subscriber, adding the first
        // handler here skips addPublishEvent(10).
        if (m_pAboutToBeginPublishingEvent == null && m_pAboutToBeginBackgroundPublishingEvent == null)
          addPublishEvent(10);
        m_pAboutToBeginPublishingEvent = (AboutToBeginPublishingEventHandler)Delegate.Combine(m_pAboutToBeginPublishingEvent, value);
      }
      remove
      {
        m_pAboutToBeginPublishingEvent = (AboutToBeginPublishingEventHandler)Delegate.Remove(m_pAboutToBeginPublishingEvent, value);
        // Code 10 is removed only after both this list and the background list are empty, so a
        // background subscriber keeps it in place.
        if (m_pAboutToBeginPublishingEvent == null && m_pAboutToBeginBackgroundPublishingEvent == null)
          removePublishEvent(10);
      }
    }
    /// <summary>
    /// Uses code 10, the same code AboutToBeginPublishing uses, so both events' fields decide when
    /// the code is registered and dropped.
    /// </summary>
    public event AboutToBeginBackgroundPublishingEventHandler AboutToBeginBackgroundPublishing
    {
      add
      {
        if (m_pAboutToBeginBackgroundPublishingEvent == null && m_pAboutToBeginPublishingEvent == null)
          addPublishEvent(10);
        m_pAboutToBeginBackgroundPublishingEvent = (AboutToBeginBackgroundPublishingEventHandler)Delegate.Combine(m_pAboutToBeginBackgroundPublishingEvent, value);
      }
      remove
      {
        m_pAboutToBeginBackgroundPublishingEvent = (AboutToBeginBackgroundPublishingEventHandler)Delegate.Remove(m_pAboutToBeginBackgroundPublishingEvent, value);
        if (m_pAboutToBeginBackgroundPublishingEvent == null && m_pAboutToBeginPublishingEvent == null)
          removePublishEvent(10);
      }
    }
    /// <summary>
    /// Each Fire method invokes its list only when it is non-null, with the Publisher as sender.
    /// Handlers run synchronously in the order they were added, and an exception from one stops the
    /// rest and propagates to the caller of Fire.
    /// </summary>
    internal void FireAboutToBeginBackgroundPublishing(AboutToBeginBackgroundPublishingEventArgs e)
    {
      if (m_pAboutToBeginBackgroundPublishingEvent != null)
        m_pAboutToBeginBackgroundPublishingEvent(this, e);
    }
    internal void FireAboutToBeginPublishing(AboutToBeginPublishingEventArgs e)
    {
      if (m_pAboutToBeginPublishingEvent != null)
        m_pAboutToBeginPublishingEvent(this, e);
    }
    internal void FireBeginPublishingSheet(BeginPublishingSheetEventArgs e)
    {
      if (m_pBeginPublishingSheetEvent != null)
        m_pBeginPublishingSheetEvent(this, e);
    }
    internal void FireBeginAggregation(BeginAggregationEventArgs e)
    {
      if (m_pBeginAggregationEvent != null)
        m_pBeginAggregationEvent(this, e);
    }
    /// <summary>
    /// AboutToEndPublishing, AboutToMoveFile, EndPublish and CancelledOrFailedPublishing all
    /// receive the same PublishEventArgs type.
    /// </summary>
    internal void FireAboutToEndPublishing(PublishEventArgs e)
    {
      if (m_pAboutToEndPublishingEvent != null)
        m_pAboutToEndPublishingEvent(this, e);
    }
    internal void FireAboutToMoveFile(PublishEventArgs e)
    {
      if (m_pAboutToMoveFileEvent != null)
        m_pAboutToMoveFileEvent(this, e);
    }
    internal void FireEndPublish(PublishEventArgs e)
    {
      if (m_pEndPublishEvent != null)
        m_pEndPublishEvent(this, e);
    }
    internal void FireCancelledOrFailedPublishing(PublishEventArgs e)
    {
      if (m_pCancelledOrFailedPublishingEvent != null)
        m_pCancelledOrFailedPublishingEvent(this, e);
    }
    /// <summary>
    /// The only Fire method that takes PublishUIEventArgs, matching the one event added through
    /// addPublishUIEvent.
    /// </summary>
    internal void FireInitPublishOptionsDialog(PublishUIEventArgs e)
    {
      if (m_pInitPublishOptionsDialogEvent != null)
        m_pInitPublishOptionsDialogEvent(this, e);
    }
    /// <summary>
    /// BeginSheet and EndSheet both take PublishSheetEventArgs, just as BeginEntity and EndEntity
    /// both take PublishEntityEventArgs.
    /// </summary>
    internal void FireBeginSheet(PublishSheetEventArgs e)
    {
      if (m_pBeginSheetEvent != null)
        m_pBeginSheetEvent(this, e);
    }
    internal void FireBeginEntity(PublishEntityEventArgs e)
    {
      if (m_pBeginEntityEvent != null)
        m_pBeginEntityEvent(this, e);
    }
    internal void FireEndEntity(PublishEntityEventArgs e)
    {
      if (m_pEndEntityEvent != null)
        m_pEndEntityEvent(this, e);
    }
    internal void FireEndSheet(PublishSheetEventArgs e)
    {
      if (m_pEndSheetEvent != null)
        m_pEndSheetEvent(this, e);
    }

    /// <summary>
    /// With true it runs Destroy. With false it does nothing.
    /// </summary>
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        Destroy();
    }

    /// <summary>
    /// Each call runs Dispose(true), so calling Dispose twice calls Destroy twice. SuppressFinalize
    /// then tells the GC not to finalize this object.
    /// </summary>
    public void Dispose()
    {
      Dispose(true /*disposing*/);
      GC.SuppressFinalize(this);
    }
  }
}
