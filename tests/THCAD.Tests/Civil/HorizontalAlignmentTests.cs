/*
 * Builds civil entities by typing lines into a new drawing, then reaches them the way a plug-in
 * does. Drawn attaches an IFCEXPORT reactor, runs the export and returns the wrappers it
 * collected; the other civil test files reuse it. Element turns an element id into a typed wrapper
 * through CivilHost. LineArcLine extends a drawn line with an arc and a second line. Read turns
 * any entity into one comparable string, so entities from the export path and from the PUBLISH
 * event can be checked against the same expected list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Seltevel.ApplicationServices;
using Seltevel.Civil;
using Seltevel.Ifc;
using Seltevel.Publishing;
using Teigha.Runtime;
using Xunit;
using Entity = Teigha.DatabaseServices.Entity;

namespace THCAD.Tests.Civil
{
    /// <summary>
    /// Horizontal alignments as a plug-in in thcad.exe meets and edits them: thcad's typed lines put
    /// civil entities into the drawing, the plug-in meets them in IFCEXPORT and PUBLISH, adds,
    /// deletes and walks the elements.
    /// </summary>
    [Collection("thcad")]
    public class HorizontalAlignmentTests
    {
        /// <summary>A plug-in's export reactor that keeps a wrapper of its own of each entity of the drawing.</summary>
        private sealed class DrawingReader : IFCExportReactor
        {
            /// <summary>
            /// Filled by OnEntity while IFCEXPORT runs; Drawn reads it only after the export has
            /// gone idle.
            /// </summary>
            public readonly List<Entity> Entities = new List<Entity>();

            public override IfcEntity OnEntity(ExportContext context, Entity entity)
            {
                // A new wrapper over the same native pointer is stored, not the entity argument
                // itself. Returning null builds no IFC entity; the reactor only records.
                Entities.Add((Entity)RXObject.Create(entity.UnmanagedObject, false));
                return null;
            }
        }

        /// <summary>The entities that the typed lines put into a new drawing, as a plug-in meets them in IFCEXPORT.</summary>
        internal static List<Entity> Drawn(string drawing, params string[] lines)
        {
            HostSession host = HostSession.Current;
            host.OpenNewDrawing(drawing, lines);
            var reader = new DrawingReader();
            try
            {
                // The reactor must attach before the export is typed. The finally block detaches
                // it even if typing or waiting throws, so later exports don't feed this reader.
                Assert.True(reader.AttachReactor());
                host.Type("IFCEXPORT");
                host.WaitIdle();
            }
            finally
            {
                reader.DetachReactor();
            }
            return reader.Entities;
        }

        // The API gives element ids only: the host hands over the native element, the plug-in wraps it.
        private static T Element<T>(AlignmentHorizontal alignment, ulong id) where T : RXObject
            => (T)RXObject.Create(CivilHost.HorizontalElement(alignment.UnmanagedObject, id), false);

        /// <summary>A drawn alignment of one line, to which the plug-in adds a quarter arc turning right and a line.</summary>
        private static AlignmentHorizontal LineArcLine(string name, out ulong line1, out ulong arc, out ulong line2)
        {
            // The single typed line draws one entity, a 100-long east-heading line. Single throws
            // if the export yields anything else.
            var road = (AlignmentHorizontal)Drawn(name + ".dwg", "ALIGNMENT " + name + " 0,0 100,0").Single();
            ulong[] ids = HostSession.Current.Invoke(() =>
            {
                // The arc has radius 100 and a 90-degree delta, turning clockwise, so it is
                // 100·π/2 = 50π ≈ 157.08 long. The line after it adds 50.
                ulong quarter = road.AddArcFrom(road.FirstHAElementId, 100.0, Math.PI / 2, ArcParameterType.DeltaAngle, ArcDirection.Clockwise);
                return new[] { road.FirstHAElementId, quarter, road.AddLineFrom(quarter, 50.0) };
            });
            line1 = ids[0];
            arc = ids[1];
            line2 = ids[2];
            return road;
        }

        /// <summary>What a plug-in reads from a civil entity: lengths, a station, the triangles.</summary>
        private static string Read(Entity entity)
        {
            // For the drawn "Ridge" this gives "Ridge 700 2 300 1": 300 + 400 long, two lines, the
            // last starting at station 300, and one profile.
            if (entity is AlignmentHorizontal h)
                return h.Name + " " + h.Length + " " + h.HAElementCount + " " + Element<AlignmentHorizontalLine>(h, h.LastHAElementId).StartStation + " " + h.VerticalAlignmentCount;
            if (entity is AlignmentVertical v)
                return v.Name + " " + v.Length + " " + v.MinimumElevation + " " + v.MaximumElevation + " " + v.VAElementCount;
            // Entities of other kinds give null; the publish check filters such entries out.
            return entity is TinSurface t ? "TIN " + t.Triangles.Count() : null;
        }

        [Fact]
        public void DrawnCivilEntitiesReachThePluginInExportAndPublish()
        {
            HostSession host = HostSession.Current;
            List<Entity> drawn = Drawn("civil.dwg", "ALIGNMENT Ridge 0,0 300,0 300,400", "PROFILE Ridge 0,100 100,104 200,101 300,103",
                "TINSURFACE 0,0,0 10,0,1 10,10,2 0,10,3 / 0,1,2 0,2,3");
            var published = new List<string>();
            BeginEntityEventHandler read = (s, e) => published.Add(Read(e.Entity));
            // The handler is added and removed on the host through Invoke, around PUBLISH followed
            // by CLOSE.
            host.Invoke(() => Application.Publisher.BeginEntity += read);
            host.Type("PUBLISH " + Path.Combine(TestEnvironment.Root, "civil.pdf"), "CLOSE");
            host.WaitIdle();
            host.Invoke(() => Application.Publisher.BeginEntity -= read);
            // The profile reads as length 300, elevations 100 to 104, and 7 elements: four PVIs
            // and three tangents. The TIN has its two triangles.
            string[] expected = { "Ridge 700 2 300 1", "Ridge 300 100 104 7", "TIN 2" };
            Assert.Equal(expected, host.Invoke(() => drawn.ConvertAll(Read)));
            // Where keeps only the expected strings in publish order. Equal then requires each
            // string exactly once, in this order.
            Assert.Equal(expected, published.Where(expected.Contains));
        }

        [Fact]
        public void ElementsAddUpToStationsAlongTheAlignment()
        {
            var road = LineArcLine("Main-road", out ulong line1, out ulong arc, out ulong line2);
            HostSession.Current.Invoke(() =>
            {
                // The spiral is 40 long into radius 200. The SC adds a 40 spiral and a 100 arc,
                // which makes six elements: line, arc, line, spiral, spiral, arc.
                ulong spiral = road.AddSpiralFrom(line2, 200.0, 40.0, SpiralDirection.Right, SpiralDefinitionType.Clothoid);
                ulong sc = road.AddSCFrom(spiral, 40.0, SpiralParameterType.Length, 200.0, 100.0, ArcDirection.Clockwise, SpiralDefinitionType.Clothoid);

                Assert.Equal("Main-road", road.Name);
                Assert.Equal(6u, road.HAElementCount);
                // 100 + 157.08 + 50 + 40 + 40 + 100 ≈ 487.08.
                Assert.Equal(100 + 50 * Math.PI + 50 + 40 + 40 + 100, road.Length, 9);
                Assert.Equal(line1, road.FirstHAElementId);
                Assert.Equal(line1, road.FirstLineElementId);
                Assert.Equal(line2, road.GetLineElementAfter(line1));
                Assert.Equal(line2, road.GetLineElementBefore(spiral));
                // An IntPtr carrying the id's value maps back to the same id.
                Assert.Equal(arc, road.GetElementId(new IntPtr((long)arc)));
                // The wrapper for PI 0 is created with true and disposed at the end of the using;
                // that PI lies between line1 and line2, where the arc sits.
                using (var pi = (AlignmentHorizontalPI)RXObject.Create(CivilHost.HorizontalPI(road.UnmanagedObject, 0), true))
                    Assert.Equal(arc, road.GetCurveAtPI(pi));

                var arcElement = Element<AlignmentHorizontalArc>(road, arc);
                Assert.Equal(100.0, arcElement.Radius);
                Assert.Equal(ArcDirection.Clockwise, arcElement.Direction);
                Assert.False(arcElement.GreaterThan180);
                Assert.Equal(100.0, arcElement.StartStation, 9);
                Assert.Equal(100 + 50 * Math.PI, arcElement.EndStation, 9);

                var spiralElement = Element<AlignmentHorizontalSpiral>(road, spiral);
                // The spiral starts after line1 (100), the arc (50π) and line2 (50).
                Assert.Equal(150 + 50 * Math.PI, spiralElement.StartStation, 9);
                Assert.Equal(40.0, spiralElement.SpiralLength);
                // Clothoid parameter A = √(L·R) = √(40·200) ≈ 89.44.
                Assert.Equal(Math.Sqrt(40.0 * 200.0), spiralElement.ParameterA, 9);
                Assert.Equal(200.0, spiralElement.RadiusOut);
                Assert.Equal(SpiralDirection.Right, spiralElement.Direction);
                Assert.Equal(SpiralCurveType.InCurve, spiralElement.SpiralCurveType);
                // Heading is −π/2 after the right-hand quarter turn. The spiral turns a further
                // L/(2R) = 40/400 = 0.1 radian.
                Assert.Equal(-Math.PI / 2, spiralElement.StartDirection, 9);
                Assert.Equal(-Math.PI / 2 - 0.1, spiralElement.EndDirection, 9);
                // With the radius held at 200, L = A²/R = 10000/200 = 50.
                spiralElement.ParameterA = 100.0;
                Assert.Equal(50.0, spiralElement.SpiralLength, 9);

                Assert.IsType<AlignmentHorizontalSpiral>(Element<RXObject>(road, sc));
                Assert.IsType<AlignmentHorizontalArc>(Element<RXObject>(road, road.LastHAElementId));
                road.Style = HAVisualStyle.Tangents;
                Assert.Equal(HAVisualStyle.Tangents, road.Style);
                road.Update(true);
                road.Dispose();
            });
        }

        [Fact]
        public void DeleteRelinksTheNeighboursAndAnArcBetweenTakesTheirTurn()
        {
            var road = LineArcLine("Bypass", out ulong line1, out ulong arc, out ulong line2);
            HostSession.Current.Invoke(() =>
            {
                // Removing the arc joins line1 straight to line2, so line2 now starts at station
                // 100. A second delete of the same id throws.
                road.DeleteHAElement(arc);
                Assert.Equal(2u, road.HAElementCount);
                Assert.Equal(line2, road.GetLineElementAfter(line1));
                Assert.Equal(100.0, Element<AlignmentHorizontalLine>(road, line2).StartStation, 9);
                Assert.Throws<InvalidOperationException>(() => road.DeleteHAElement(arc));

                // The long way round from heading 0 to heading -90 degrees: 270 degrees, turning left.
                ulong longArc = road.AddArcBetween(line1, line2, 100.0, true, ArcType.Simple);
                // 270 degrees at radius 100 is 3π/2 · 100 = 150π ≈ 471.24 long, and line2's start
                // station moves on by that much.
                var arcElement = Element<AlignmentHorizontalArc>(road, longArc);
                Assert.True(arcElement.GreaterThan180);
                Assert.Equal(ArcDirection.CounterClockwise, arcElement.Direction);
                Assert.Equal(150 * Math.PI, arcElement.Length, 9);
                Assert.Equal(100 + 150 * Math.PI, Element<AlignmentHorizontalLine>(road, line2).StartStation, 9);
                arcElement.GreaterThan180 = false;
                Assert.False(arcElement.GreaterThan180);
                // The two lines are no longer neighbours.
                Assert.Equal(0ul, road.AddLineBetween(line1, line2));
                road.Dispose();
            });
        }
    }
}
