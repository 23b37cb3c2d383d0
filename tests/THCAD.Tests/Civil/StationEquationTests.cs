/*
 * Sets up station equations on the host. A StationEquationCollection turns raw distances along an
 * alignment into reported stations, piece by piece. The first test traces that mapping and the
 * length conversion. The second gives a collection to a drawn alignment and then disposes the
 * collection and equation wrappers. The alignment's element stations still jump across the
 * equation afterwards, while its length stays raw.
 */
using System;
using Seltevel.Civil;
using Teigha.Runtime;
using Xunit;

namespace THCAD.Tests.Civil
{
    /// <summary>
    /// Station equations as a plug-in sets them up: a collection of equations maps raw stations to
    /// stations, and an alignment given the collection reports its element stations through it.
    /// </summary>
    [Collection("thcad")]
    public class StationEquationTests
    {
        [Fact]
        public void EquationsMapRawStationsPiecewise()
        {
            HostSession.Current.Invoke(() =>
            {
                using (var equations = new StationEquationCollection())
                using (var ahead = new StationEquation { RawStation = 150.0, StationForward = 1000.0 })
                using (var back = new StationEquation { RawStation = 250.0, StationForward = 900.0, EquationType = StationEquationType.Decreasing })
                {
                    // AddEquation returns each equation's index in order. Update runs before Count
                    // and the station queries.
                    Assert.Equal(0ul, equations.AddEquation(ahead));
                    Assert.Equal(1ul, equations.AddEquation(back));
                    equations.Update();
                    Assert.Equal(2ul, equations.Count);

                    // Raw 100 lies before both equations and is unchanged. Raw 200 is 1000 + (200
                    // − 150) = 1050. Raw 300 comes after the decreasing equation: 900 − (300 −
                    // 250) = 850.
                    Assert.Equal(100.0, equations.GetStationAt(100.0));
                    Assert.Equal(1050.0, equations.GetStationAt(200.0));
                    Assert.Equal(850.0, equations.GetStationAt(300.0));
                    // The back station of equation 1 is 1000 + (250 − 150) = 1100. An index past
                    // the end gives 0.
                    Assert.Equal(150.0, equations.GetStationBack(0));
                    Assert.Equal(1100.0, equations.GetStationBack(1));
                    Assert.Equal(0.0, equations.GetStationBack(2));

                    equations.RefRawStartingStation = 10.0;
                    equations.RefStartingLength = 5.0;
                    // With raw start 10 and starting length 5, length 50 maps to raw 50 + 10 − 5 =
                    // 55, and back again.
                    Assert.Equal(55.0, equations.GetRawStationAtLength(50.0));
                    Assert.Equal(50.0, equations.GetLengthAtRawStation(55.0));
                    Assert.Equal(10.0, equations.StartingStation);

                    // The equation wrapper stays usable after being added; ClearEquations then
                    // empties the collection.
                    Assert.False(ahead.IsNull);
                    equations.ClearEquations();
                    Assert.Equal(0ul, equations.Count);
                }
            });
        }

        [Fact]
        public void ElementStationsJumpAcrossAnEquation()
        {
            // Two 100-long lines, so the second line covers raw stations 100 to 200.
            var road = (AlignmentHorizontal)HorizontalAlignmentTests.Drawn("stations.dwg", "ALIGNMENT Road 0,0 100,0 200,0")[0];
            HostSession.Current.Invoke(() =>
            {
                ulong line2 = road.GetLineElementAfter(road.FirstHAElementId);
                var equation = new StationEquation { RawStation = 150.0, StationForward = 1000.0 };
                var equations = new StationEquationCollection();
                equations.AddEquation(equation);
                road.StationEquations = equations;
                // The wrappers are disposed as soon as they are assigned; the stations checked
                // below still follow the equation.
                equations.Dispose();
                equation.Dispose();
                Assert.True(equation.IsNull);

                var second = (AlignmentHorizontalLine)RXObject.Create(CivilHost.HorizontalElement(road.UnmanagedObject, line2), false);
                Assert.Equal(100.0, second.StartStation);
                // The second line ends at raw 200, which is 1000 + (200 − 150) = 1050 past the
                // equation. The length stays the raw 200.
                Assert.Equal(1050.0, second.EndStation);
                Assert.Equal(200.0, road.Length);
                road.Dispose();
            });
        }
    }
}
