using System;
using Seltevel.Civil;
using Teigha.Runtime;
using Xunit;

namespace THCAD.Tests.Civil
{
    /// <summary>
    /// Horizontal alignments as a plug-in in thcad.exe edits them: the host hands it the alignment of
    /// the drawing, the plug-in adds, deletes and walks the elements.
    /// </summary>
    [Collection("thcad")]
    public class HorizontalAlignmentTests
    {
        // The API gives element ids only: the host hands over the native element, the plug-in wraps it.
        private static T Element<T>(AlignmentHorizontal alignment, ulong id) where T : RXObject
            => (T)RXObject.Create(CivilHost.HorizontalElement(alignment.UnmanagedObject, id), false);

        /// <summary>An alignment the host hands over, to which the plug-in adds a line, a quarter arc turning right and a line.</summary>
        private static AlignmentHorizontal LineArcLine(string name, out ulong line1, out ulong arc, out ulong line2)
        {
            var road = (AlignmentHorizontal)RXObject.Create(CivilHost.NewHorizontalAlignment(name), true);
            line1 = road.AddLineFixed(0, 100.0);
            arc = road.AddArcFrom(line1, 100.0, Math.PI / 2, ArcParameterType.DeltaAngle, ArcDirection.Clockwise);
            line2 = road.AddLineFrom(arc, 50.0);
            return road;
        }

        [Fact]
        public void ElementsAddUpToStationsAlongTheAlignment()
        {
            HostSession.Current.Invoke(() =>
            {
                var road = LineArcLine("Main road", out ulong line1, out ulong arc, out ulong line2);
                ulong spiral = road.AddSpiralFrom(line2, 200.0, 40.0, SpiralDirection.Right, SpiralDefinitionType.Clothoid);
                ulong sc = road.AddSCFrom(spiral, 40.0, SpiralParameterType.Length, 200.0, 100.0, ArcDirection.Clockwise, SpiralDefinitionType.Clothoid);

                Assert.Equal("Main road", road.Name);
                Assert.Equal(6u, road.HAElementCount);
                Assert.Equal(100 + 50 * Math.PI + 50 + 40 + 40 + 100, road.Length, 9);
                Assert.Equal(line1, road.FirstHAElementId);
                Assert.Equal(line1, road.FirstLineElementId);
                Assert.Equal(line2, road.GetLineElementAfter(line1));
                Assert.Equal(line2, road.GetLineElementBefore(spiral));
                Assert.Equal(arc, road.GetElementId(new IntPtr((long)arc)));
                using (var pi = (AlignmentHorizontalPI)RXObject.Create(CivilHost.HorizontalPI(road.UnmanagedObject, 0), true))
                    Assert.Equal(arc, road.GetCurveAtPI(pi));

                var arcElement = Element<AlignmentHorizontalArc>(road, arc);
                Assert.Equal(100.0, arcElement.Radius);
                Assert.Equal(ArcDirection.Clockwise, arcElement.Direction);
                Assert.False(arcElement.GreaterThan180);
                Assert.Equal(100.0, arcElement.StartStation, 9);
                Assert.Equal(100 + 50 * Math.PI, arcElement.EndStation, 9);

                var spiralElement = Element<AlignmentHorizontalSpiral>(road, spiral);
                Assert.Equal(150 + 50 * Math.PI, spiralElement.StartStation, 9);
                Assert.Equal(40.0, spiralElement.SpiralLength);
                Assert.Equal(Math.Sqrt(40.0 * 200.0), spiralElement.ParameterA, 9);
                Assert.Equal(200.0, spiralElement.RadiusOut);
                Assert.Equal(SpiralDirection.Right, spiralElement.Direction);
                Assert.Equal(SpiralCurveType.InCurve, spiralElement.SpiralCurveType);
                Assert.Equal(-Math.PI / 2, spiralElement.StartDirection, 9);
                Assert.Equal(-Math.PI / 2 - 0.1, spiralElement.EndDirection, 9);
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
            HostSession.Current.Invoke(() =>
            {
                var road = LineArcLine("Bypass", out ulong line1, out ulong arc, out ulong line2);

                road.DeleteHAElement(arc);
                Assert.Equal(2u, road.HAElementCount);
                Assert.Equal(line2, road.GetLineElementAfter(line1));
                Assert.Equal(100.0, Element<AlignmentHorizontalLine>(road, line2).StartStation, 9);
                Assert.Throws<InvalidOperationException>(() => road.DeleteHAElement(arc));

                // The long way round from heading 0 to heading -90 degrees: 270 degrees, turning left.
                ulong longArc = road.AddArcBetween(line1, line2, 100.0, true, ArcType.Simple);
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
