/*
 * Selects entities in seeded drawings through the Editor: interactively with typed picks and
 * modes, by window, crossing window, fence, type or layer filter, previous set and implied set. It
 * also checks TraceBoundary. Each test opens its own drawing, so the entity kinds and positions
 * are known. Results are compared as sorted kind names through Kinds, so the order of the
 * selection does not matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Seltevel.EditorInput;
using Seltevel.Internal;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Xunit;
using static THCAD.Tests.Seltevel.EditorInput.EditorSession;

namespace THCAD.Tests.Seltevel.EditorInput
{
    /// <summary>
    /// Selection of the drawing's entities through the Editor: asked for, by window, crossing,
    /// fence, filter, the previous and the implied set.
    /// </summary>
    [Collection("thcad")]
    public class SelectionTests
    {
        /// <summary>
        /// Maps each selected id to its entity kind and sorts the names, so that comparisons ignore
        /// selection order.
        /// </summary>
        private static string[] Kinds(SelectionSet set)
        {
            return set.GetObjectIds().Select(id => EditorInputHost.GetEntity(id).Kind).OrderBy(k => k).ToArray();
        }

        [Fact]
        public void GetSelectionAddsAndRemovesUntilAnEmptyLineRaisingTheSelectionEvents()
        {
            // The drawing holds a line spanning x 0..10, a circle spanning x 18..22 and y -2..2,
            // and a point at (30,0).
            HostSession.Current.OpenNewDrawing("select.dwg", "LINE 0,0 10,0", "CIRCLE 20,0 2", "POINT 30,0");
            var events = new List<string>();
            // The typed lines work as follows. The window from (-1,-3) to (25,3) encloses the line
            // and the circle ("added 2 of 2"). The pick "30,0.1" adds the point ("added 1 of 3").
            // "R" switches to removing, and "20,2" on the circle's top removes it. The empty line
            // ends the selection with 2 objects.
            PromptSelectionResult r = Ask(ed =>
            {
                SelectionAddedEventHandler added = (s, e) => events.Add("added " + e.AddedObjects.Count + " of " + e.Selection.Count);
                SelectionRemovedEventHandler removed = (s, e) => events.Add("removed " + e.RemovedObjects.Count);
                PromptForSelectionEndingEventHandler ending = (s, e) => events.Add("ending " + e.Selection.Count);
                ed.SelectionAdded += added;
                ed.SelectionRemoved += removed;
                ed.PromptForSelectionEnding += ending;
                try
                {
                    return ed.GetSelection();
                }
                finally
                {
                    ed.SelectionAdded -= added;
                    ed.SelectionRemoved -= removed;
                    ed.PromptForSelectionEnding -= ending;
                }
            }, "W -1,-3 25,3", "30,0.1", "R", "20,2", "");
            Assert.Equal(PromptStatus.OK, r.Status);
            Assert.Equal(new[] { "LINE", "POINT" }, Kinds(r.Value));
            Assert.Equal(new[] { "added 2 of 2", "added 1 of 3", "removed 1", "ending 2" }, events);
            SelectedObject[] items = r.Value.Cast<SelectedObject>().ToArray();
            // The first remaining item came from the window. The second came from the pick, and it
            // keeps the typed point as its pick point.
            Assert.Equal(SelectionMethod.Window, items[0].SelectionMethod);
            Assert.Equal(new Point3d(30, 0.1, 0), Assert.IsType<PickPointSelectedObject>(items[1]).PickPoint.PointOnLine);
        }

        [Theory]
        [InlineData("5,0.2", SubentityType.Edge, 1)]
        [InlineData("10,0.2", SubentityType.Vertex, 2)]
        public void ForcedSubSelectionGivesThePickedSubentity(string pick, SubentityType type, int index)
        {
            HostSession.Current.OpenNewDrawing("subselect.dwg", "LINE 0,0 10,0", "CIRCLE 20,0 2");
            // With ForceSubSelections, the single pick selects a subentity of the line, and the
            // empty line ends the prompt. The expected type and index come from the theory data.
            PromptSelectionResult r = Ask(ed => ed.GetSelection(new PromptSelectionOptions { ForceSubSelections = true }), pick, "");
            SelectedObject item = Assert.IsType<SelectedObject>(Assert.Single(r.Value.Cast<SelectedObject>()));
            Assert.Equal(SelectionMethod.SubEntity, item.SelectionMethod);
            PickPointSelectedSubObject sub = Assert.IsType<PickPointSelectedSubObject>(Assert.Single(item.GetSubentities()));
            // The subentity path names the same single entity as the selection set.
            Assert.Equal(r.Value.GetObjectIds(), sub.FullSubentityPath.GetObjectIds());
            Assert.Equal(type, sub.FullSubentityPath.SubentId.Type);
            Assert.Equal(new IntPtr(index), sub.FullSubentityPath.SubentId.IndexPtr);
        }

        [Fact]
        public void NothingSelectedIsAnError()
        {
            HostSession.Current.OpenNewDrawing("empty-select.dwg", "LINE 0,0 10,0");
            // A pick on empty space followed by an empty line, and a window around (40..60,
            // 40..60) that encloses nothing, both give Error.
            Assert.Equal(PromptStatus.Error, Ask(ed => ed.GetSelection(), "50,50", "").Status);
            Assert.Equal(PromptStatus.Error, Ask(ed => ed.SelectWindow(new Point3d(40, 40, 0), new Point3d(60, 60, 0)), new string[0]).Status);
        }

        [Fact]
        public void KeywordsDuringSelectionGoToTheKeywordHandler()
        {
            HostSession.Current.OpenNewDrawing("keyword-select.dwg", "LINE 0,0 10,0", "CIRCLE 20,0 2");
            PromptSelectionResult r = Ask(ed =>
            {
                var opts = new PromptSelectionOptions();
                opts.Keywords.Add("Circles");
                // The typed "circ" abbreviates the "Circles" keyword and goes to KeywordInput.
                // That handler adds the set from SelectAll filtered on group code 0 (entity type)
                // equal to "CIRCLE".
                opts.KeywordInput += (s, e) => e.AddObjects(ed.SelectAll(new SelectionFilter(new[] { new TypedValue(0, "CIRCLE") })).Value.GetObjectIds());
                return ed.GetSelection(opts);
            }, "circ", "");
            Assert.Equal(new[] { "CIRCLE" }, Kinds(r.Value));
        }

        [Fact]
        public void SelectAllKeepsWhatTheFilterNames()
        {
            HostSession.Current.OpenNewDrawing("filter.dwg", "LINE 0,0 10,0", "CIRCLE 20,0 2 walls", "POINT 30,0 walls");
            // Group code 8 filters by layer. Only the circle and the point were created with
            // "walls" as their last argument, and only they are kept.
            PromptSelectionResult r = Ask(ed => ed.SelectAll(new SelectionFilter(new[] { new TypedValue(8, "walls") })), new string[0]);
            Assert.Equal(new[] { "CIRCLE", "POINT" }, Kinds(r.Value));
        }

        [Fact]
        public void AWindowTakesWhatLiesInsideACrossingWindowAlsoWhatItTouches()
        {
            HostSession.Current.OpenNewDrawing("windows.dwg", "LINE 0,0 10,0", "CIRCLE 20,0 2");
            // The window spans x -1..19. It fully encloses the line (0..10) but only part of the
            // circle (18..22), so a window takes the line alone while a crossing window takes
            // both.
            Point3d a = new Point3d(-1, -1, 0), b = new Point3d(19, 1, 0);
            Assert.Equal(new[] { "LINE" }, Kinds(Ask(ed => ed.SelectWindow(a, b), new string[0]).Value));
            Assert.Equal(new[] { "CIRCLE", "LINE" }, Kinds(Ask(ed => ed.SelectCrossingWindow(a, b), new string[0]).Value));
        }

        [Fact]
        public void AFenceTakesWhatItCrossesWithTheCrossingPoint()
        {
            HostSession.Current.OpenNewDrawing("fence.dwg", "LINE 0,0 10,0", "CIRCLE 20,0 2");
            // The vertical fence at x=5 crosses the line at (5,0) and misses the circle, so one
            // object is selected with that crossing point.
            PromptSelectionResult r = Ask(ed => ed.SelectFence(new Point3dCollection(new[] { new Point3d(5, -5, 0), new Point3d(5, 5, 0) })), new string[0]);
            FenceSelectedObject item = Assert.IsType<FenceSelectedObject>(r.Value[0]);
            Assert.Single(r.Value.GetObjectIds());
            Assert.Equal(new Point3d(5, 0, 0), item.GetIntersectionPoints()[0].PointOnLine);
        }

        [Fact]
        public void ThePreviousAndTheImpliedSelectionAreKept()
        {
            HostSession.Current.OpenNewDrawing("previous.dwg", "LINE 0,0 10,0", "CIRCLE 20,0 2");
            // The filtered SelectAll becomes the previous selection, and SelectPrevious then
            // returns the same circle ids.
            ObjectId[] circles = Ask(ed => ed.SelectAll(new SelectionFilter(new[] { new TypedValue(0, "CIRCLE") })).Value.GetObjectIds(), new string[0]);
            Assert.Equal(circles, Ask(ed => ed.SelectPrevious().Value.GetObjectIds(), new string[0]));
            ObjectId[] all = Ask(ed => ed.SelectAll().Value.GetObjectIds(), new string[0]);
            // After Utils.SelectObjects(all), SelectImplied returns the same ids, as the next
            // assertion checks.
            Ask(ed => { Utils.SelectObjects(all); return 0; }, new string[0]);
            Assert.Equal(all, Ask(ed => ed.SelectImplied().Value.GetObjectIds(), new string[0]));
            int changed = 0;
            // Setting an empty implied selection raises ImpliedSelectionChanged once.
            // SelectImplied then returns Error.
            Ask(ed => { ed.Document.ImpliedSelectionChanged += (s, e) => changed++; ed.SetImpliedSelection(new ObjectId[0]); return 0; }, new string[0]);
            Assert.Equal(PromptStatus.Error, Ask(ed => ed.SelectImplied().Status, new string[0]));
            Assert.Equal(1, changed);
        }

        [Fact]
        public void TraceBoundaryGivesTheSmallestCircleAroundTheSeedAndItsIslands()
        {
            // The radius-10 circle at the origin contains the radius-2 circle at (4,0), which
            // spans x 2..6.
            HostSession.Current.OpenNewDrawing("trace.dwg", "CIRCLE 0,0 10", "CIRCLE 4,0 2");
            // The seed (50,50) lies outside both circles, so no boundary is found.
            Assert.Equal(0, Ask(ed => ed.TraceBoundary(new Point3d(50, 50, 0), false).Count, new string[0]));
            DBObjectCollection outer = Ask(ed => ed.TraceBoundary(new Point3d(-5, 0, 0), false), new string[0]);
            // The seed (-5,0) lies inside the large circle and outside the small one. Without
            // islands, the result is a single curve with a null ObjectId, so it is not in the
            // database.
            Assert.True(Assert.IsAssignableFrom<Curve>(Assert.Single(outer.Cast<DBObject>())).ObjectId.IsNull);
            // With islands requested, the inner circle is returned as well, for two curves.
            Assert.Equal(2, Ask(ed => ed.TraceBoundary(new Point3d(-5, 0, 0), true).Count, new string[0]));
        }
    }
}
