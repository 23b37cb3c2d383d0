/*
 * Declares the handler delegate types for the editor input events, each taking a sender and an
 * event-args type of its own, plus the drag callback that returns a SamplerStatus for each cursor
 * sample.
 */
using Teigha.Geometry;

namespace Seltevel.EditorInput
{
    public delegate void PointMonitorEventHandler(object sender, PointMonitorEventArgs e);
    /// <summary>
    /// The PointFilterEventArgs passed here starts with CallNext true and builds its Context on
    /// first read. It drops its native pointers when disposed, so Context is only usable until
    /// then.
    /// </summary>
    public delegate void PointFilterEventHandler(object sender, PointFilterEventArgs e);
    public delegate void SelectionTextInputEventHandler(object sender, SelectionTextInputEventArgs e);
    /// <summary>
    /// From here on most prompt kinds come as an options handler and a result handler, each with
    /// its own args type. Angle, distance and keyword prompts have only an options handler.
    /// </summary>
    public delegate void PromptIntegerOptionsEventHandler(object sender, PromptIntegerOptionsEventArgs e);
    public delegate void PromptIntegerResultEventHandler(object sender, PromptIntegerResultEventArgs e);
    public delegate void PromptDoubleOptionsEventHandler(object sender, PromptDoubleOptionsEventArgs e);
    public delegate void PromptDoubleResultEventHandler(object sender, PromptDoubleResultEventArgs e);
    public delegate void PromptAngleOptionsEventHandler(object sender, PromptAngleOptionsEventArgs e);
    public delegate void PromptDistanceOptionsEventHandler(object sender, PromptDistanceOptionsEventArgs e);
    public delegate void PromptPointOptionsEventHandler(object sender, PromptPointOptionsEventArgs e);
    public delegate void PromptPointResultEventHandler(object sender, PromptPointResultEventArgs e);
    public delegate void PromptStringOptionsEventHandler(object sender, PromptStringOptionsEventArgs e);
    public delegate void PromptStringResultEventHandler(object sender, PromptStringResultEventArgs e);
    public delegate void PromptKeywordOptionsEventHandler(object sender, PromptKeywordOptionsEventArgs e);
    public delegate void PromptEntityOptionsEventHandler(object sender, PromptEntityOptionsEventArgs e);
    public delegate void PromptEntityResultEventHandler(object sender, PromptEntityResultEventArgs e);
    /// <summary>
    /// Entity and selection prompts also get an ending handler type, declared after their result
    /// handler.
    /// </summary>
    public delegate void PromptForEntityEndingEventHandler(object sender, PromptForEntityEndingEventArgs e);
    public delegate void PromptNestedEntityOptionsEventHandler(object sender, PromptNestedEntityOptionsEventArgs e);
    public delegate void PromptNestedEntityResultEventHandler(object sender, PromptNestedEntityResultEventArgs e);
    public delegate void PromptSelectionOptionsEventHandler(object sender, PromptSelectionOptionsEventArgs e);
    public delegate void PromptSelectionResultEventHandler(object sender, PromptSelectionResultEventArgs e);
    public delegate void PromptForSelectionEndingEventHandler(object sender, PromptForSelectionEndingEventArgs e);
    /// <summary>
    /// Additions to and removals from a selection set use separate args types.
    /// </summary>
    public delegate void SelectionAddedEventHandler(object sender, SelectionAddedEventArgs e);
    public delegate void SelectionRemovedEventHandler(object sender, SelectionRemovedEventArgs e);
    /// <summary>
    /// Dragging and DraggingEnded handlers are events with args, unlike the per-sample DragCallback
    /// below, which returns a status and fills a transform.
    /// </summary>
    public delegate void DraggingEventHandler(object sender, DraggingEventArgs e);
    public delegate void DraggingEndedEventHandler(object sender, DraggingEndedEventArgs e);

    /// <summary>
    /// Called while dragging with the cursor point; the callback sets the transform that moves the
    /// dragged objects there.
    /// </summary>
    public delegate SamplerStatus DragCallback(Point3d current, ref Matrix3d transform);
}
