/*
 * Draws a 300-long road with a profile through four PVIs, then edits the profile's curves on the
 * host. Element ids from tangent navigation are wrapped into typed elements through
 * CivilHost.VerticalElement. A crest parabola and a sag arc are fitted between the tangents. The
 * crest is then deleted, and a 3D alignment is built from both alignments. The grades are +0.04,
 * −0.03 and +0.02.
 */
using System;
using Seltevel.Civil;
using Teigha.Runtime;
using Xunit;

namespace THCAD.Tests.Civil
{
    /// <summary>
    /// A profile (vertical alignment) of a road from its PVIs, as a plug-in edits its curves.
    /// </summary>
    [Collection("thcad")]
    public class VerticalAlignmentTests
    {
        [Fact]
        public void CurvesAtThePVIsFollowTheGradesOfTheTangents()
        {
            var drawn = HorizontalAlignmentTests.Drawn("profile.dwg", "ALIGNMENT Road 0,0 300,0", "PROFILE Road 0,100 100,104 200,101 300,103");
            HostSession.Current.Invoke(() =>
            {
                var horizontal = (AlignmentHorizontal)drawn[0];
                var profile = (AlignmentVertical)drawn[1];
                // The native pointers are needed to fetch elements and to build the 3D alignment.
                IntPtr road = horizontal.UnmanagedObject, native = profile.UnmanagedObject;
                Assert.Equal(1u, horizontal.VerticalAlignmentCount);

                // PVI, tangent, PVI, tangent, PVI, tangent, PVI.
                Assert.Equal(7u, profile.VAElementCount);
                ulong tangent1 = profile.FirstTangentElementId;
                ulong tangent2 = profile.GetTangentElementAfter(tangent1);
                ulong tangent3 = profile.GetTangentElementAfter(tangent2);
                Assert.Equal(tangent2, profile.GetTangentElementBefore(tangent3));
                Assert.Equal(300.0, profile.Length);
                Assert.Equal(100.0, profile.MinimumElevation);
                Assert.Equal(104.0, profile.MaximumElevation);

                // The grade change is 0.04 − (−0.03) = 0.07, times 2000, giving a 140-long
                // parabola. A second curve at the same PVI is refused with id 0.
                ulong crest = profile.AddParabolaBetween(tangent1, tangent2, 2000.0);
                var parabola = (AlignmentVerticalParabola)RXObject.Create(CivilHost.VerticalElement(native, crest), false);
                Assert.Equal(0.04, parabola.GradeIn, 12);
                Assert.Equal(-0.03, parabola.GradeOut, 12);
                Assert.Equal(140.0, parabola.Length, 9);
                Assert.Equal(0ul, profile.AddArcBetween(tangent1, tangent2, 500.0));

                // Auto: half of the shorter tangent (100 - 140/2 = 30 long) on each side.
                ulong sag = profile.AddArcAuto(tangent2, tangent3);
                var arc = (AlignmentVerticalArc)RXObject.Create(CivilHost.VerticalElement(native, sag), false);
                Assert.Equal(30.0, arc.Length, 9);
                // Radius is the arc length over the change of angle between the tangents. Going
                // from −0.03 to +0.02 is a sag, turning counter-clockwise.
                Assert.Equal(30.0 / (Math.Atan(0.02) - Math.Atan(-0.03)), arc.Radius, 9);
                Assert.Equal(VerticalArcDirection.CounterClockwise, arc.Direction);

                // The element before the crest is its PVI, and that PVI leads back to the crest.
                ulong pviId = parabola.PreviousElementId;
                var pvi = (AlignmentVerticalPVI)RXObject.Create(CivilHost.VerticalElement(native, pviId), false);
                Assert.Equal(VAElementType.PVI, pvi.ElementType);
                Assert.Equal(crest, profile.GetCurveAtPVI(pvi));

                // The nine elements drop to eight once the crest is gone. A tangent can't be
                // deleted.
                profile.DeleteVAElement(crest);
                Assert.Equal(8u, profile.VAElementCount);
                Assert.Throws<InvalidOperationException>(() => profile.DeleteVAElement(tangent1));
                profile.Type = VAType.Surface;
                Assert.Equal(VAType.Surface, profile.Type);
                profile.Style = VAVisualStyle.Tangents;
                Assert.Equal(VAVisualStyle.Tangents, profile.Style);
                profile.Update(true);

                using (var spatial = (Alignment3d)RXObject.Create(CivilHost.New3dAlignment(road, native, "3D"), true))
                {
                    // These are the chords between PVIs: √(100² + 4²) + √(100² + 3²) + √(100² +
                    // 2²). The using disposes the 3D wrapper before the profile and road are
                    // disposed.
                    Assert.Equal(Math.Sqrt(10016) + Math.Sqrt(10009) + Math.Sqrt(10004), spatial.Length, 9);
                    Assert.Equal(1u, horizontal.Alignment3dCount);
                }
                profile.Dispose();
                horizontal.Dispose();
            });
        }
    }
}
