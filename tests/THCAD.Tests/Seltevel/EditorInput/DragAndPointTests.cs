/*
 * Checks that Editor.Drag, PointMonitor and PointFilter see the points typed at a prompt. Each
 * test runs its editor calls through EditorSession.Ask, which starts them on the UI thread and
 * then types the given lines. Handlers are attached inside that call and detached before it
 * returns, so none stays on the shared active editor for a later test. The first test records the
 * drag events and the sampler calls in one list, so its assertion checks their order as well as
 * their content.
 */
using System.Collections.Generic;
using Seltevel.EditorInput;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Xunit;
using static THCAD.Tests.Seltevel.EditorInput.EditorSession;

namespace THCAD.Tests.Seltevel.EditorInput
{
    /// <summary>
    /// Dragging with a callback, and the point monitors and filters that see each typed point.
    /// </summary>
    [Collection("thcad")]
    public class DragAndPointTests
    {
        [Fact]
        public void DragCallsTheCallbackWithTheTypedPointWhileDragging()
        {
            // SelectAll in the call below needs at least one entity to build the set that is
            // dragged, so the test seeds a fresh drawing with one line.
            HostSession.Current.OpenNewDrawing("drag.dwg", "LINE 0,0 10,0");
            var events = new List<string>();
            PromptPointResult r = Ask(ed =>
            {
                // The Dragging handler records the prompt text it is given, and the DraggingEnded
                // handler records the final status and pick point.
                DraggingEventHandler dragging = (s, e) => events.Add("dragging " + e.Prompt);
                DraggingEndedEventHandler ended = (s, e) => events.Add("ended " + e.Status + " " + e.PickPoint);
                ed.Dragging += dragging;
                ed.DraggingEnded += ended;
                // The finally block detaches both handlers even if Drag throws, because the editor
                // is shared by every test in the session.
                try
                {
                    SelectionSet set = ed.SelectAll().Value;
                    return ed.Drag(set, "Move to", (Point3d current, ref Matrix3d transform) =>
                    {
                        // " dragging" is appended only when IsDragging is true inside the sampler,
                        // so the expected list also proves the editor reports an active drag
                        // during the callback.
                        events.Add("sample " + current + (ed.IsDragging ? " dragging" : ""));
                        // Returning OK accepts the sample, and the typed point becomes the drag
                        // result.
                        return SamplerStatus.OK;
                    });
                }
                finally
                {
                    ed.Dragging -= dragging;
                    ed.DraggingEnded -= ended;
                }
            }, "3,4");
            Assert.Equal(PromptStatus.OK, r.Status);
            Assert.Equal(new Point3d(3, 4, 0), r.Value);
            // The expected order is one Dragging event, then one sampler call with the typed point
            // (3,4,0), then DraggingEnded with OK. Note that the message "Move to" is reported
            // with ": " appended.
            Assert.Equal(new[] { "dragging Move to: ", "sample " + new Point3d(3, 4, 0) + " dragging", "ended OK " + new Point3d(3, 4, 0) }, events);
        }

        [Fact]
        public void APointMonitorSeesEachTypedPointUntilItIsRemoved()
        {
            var seen = new List<Point3d>();
            var last = new List<Point3d>();
            // Each point input adds one entry to both lists: the computed point to seen and the
            // context's last point to last.
            PointMonitorEventHandler monitor = (s, e) =>
            {
                seen.Add(e.Context.ComputedPoint);
                last.Add(e.Context.LastPoint);
            };
            Ask(ed =>
            {
                ed.PointMonitor += monitor;
                ed.GetPoint("First");
                // With base point (1,1), the relative entry "@2,0" computes to (1+2, 1+0) = (3,1).
                ed.GetPoint(new PromptPointOptions("Second") { UseBasePoint = true, BasePoint = new Point3d(1, 1, 0) });
                // The monitor is detached before the third prompt, so the typed "7,7" is never
                // recorded and seen holds only two points.
                ed.PointMonitor -= monitor;
                return ed.GetPoint("Third");
            }, "1,1", "@2,0", "7,7");
            Assert.Equal(new[] { new Point3d(1, 1, 0), new Point3d(3, 1, 0) }, seen);
            // The second entry is (1,1), which is both the first typed point and the second
            // prompt's base point.
            Assert.Equal(new Point3d(1, 1, 0), last[1]);
        }

        [Fact]
        public void APointFilterThatAsksForARetryRefusesThePoint()
        {
            // Retry is set only for a raw point with negative X. The typed "-1,0" is therefore
            // refused, and the prompt reads the next line.
            PointFilterEventHandler filter = (s, e) => e.Result.Retry = e.Context.RawPoint.X < 0;
            PromptPointResult r = Ask(ed =>
            {
                ed.PointFilter += filter;
                try
                {
                    return ed.GetPoint("Point right of the axis");
                }
                finally
                {
                    ed.PointFilter -= filter;
                }
            }, "-1,0", "2,0");
            // The value (2,0,0) comes from the second typed line, which shows the first point was
            // rejected rather than returned.
            Assert.Equal(new Point3d(2, 0, 0), r.Value);
        }
    }
}
