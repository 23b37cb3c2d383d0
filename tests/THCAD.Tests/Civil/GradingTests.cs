/*
 * Checks that ConvertSlopeToRad returns an angle in degrees for each slope format, and that
 * ConvertRadToSlope takes that angle back to the slope.
 */
using System;
using Seltevel.Civil;
using Xunit;

namespace THCAD.Tests.Civil
{
    /// <summary>Grading slopes and their angles in degrees, per slope format.</summary>
    [Collection("thcad")]
    public class GradingTests
    {
        [Fact]
        public void SlopesTurnIntoAnglesInDegrees()
        {
            double[] angles = HostSession.Current.Invoke(() => new[]
            {
                GradingRule.ConvertSlopeToRad(GradingFormat.OneToN, 2.0),
                GradingRule.ConvertSlopeToRad(GradingFormat.NToOne, 2.0),
                GradingRule.ConvertSlopeToRad(GradingFormat.Percent, 50.0),
                GradingRule.ConvertSlopeToRad(GradingFormat.Angle, 30.0),
                GradingRule.ConvertSlopeToRad(GradingFormat.NoFormat, 0.5),
            });
            // A 1:2 slope rises 1 over a run of 2: atan(0.5) ≈ 26.565 degrees.
            double oneInTwo = Math.Atan(0.5) * 180.0 / Math.PI;
            Assert.Equal(oneInTwo, angles[0], 9);
            // 2:1 gives the complementary angle, 90 − 26.565 ≈ 63.435. The 50 percent case is a
            // 0.5 grade and so gives the same 26.565.
            Assert.Equal(90.0 - oneInTwo, angles[1], 9);
            Assert.Equal(oneInTwo, angles[2], 9);
            Assert.Equal(30.0, angles[3]);
            Assert.Equal(0.5, angles[4]);
            // An undefined format value, 9, gives 0 rather than throwing.
            Assert.Equal(0.0, GradingRule.ConvertRadToSlope((GradingFormat)9, 30.0));
        }

        [Theory]
        [InlineData(GradingFormat.OneToN, 3.0)]
        [InlineData(GradingFormat.NToOne, 0.25)]
        [InlineData(GradingFormat.Percent, 12.5)]
        [InlineData(GradingFormat.Angle, 20.0)]
        public void AngleTurnsBackIntoTheSlope(GradingFormat format, double slope)
        {
            // Round trip to 9 decimals; for example, 1:3 goes to atan(1/3) ≈ 18.435 degrees and
            // back to 3.
            Assert.Equal(slope, GradingRule.ConvertRadToSlope(format, GradingRule.ConvertSlopeToRad(format, slope)), 9);
        }
    }
}
