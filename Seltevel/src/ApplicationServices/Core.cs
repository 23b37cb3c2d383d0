/*
 * Converts points between WPF device-independent coordinates and integer device pixels. It
 * multiplies or divides by the scale from Module1.GetDeviceScale, which it reads again on every
 * call.
 */
using System;

namespace Seltevel.ApplicationServices.Core
{
    /// <summary>
    /// A point in device pixels.
    /// </summary>
    public struct POINT
    {
        public int x;
        public int y;
    }

    /// <summary>
    /// Conversions between device-independent units (1/96 inch) and device pixels.
    /// </summary>
    public static class Application
    {
        public static POINT ConvertToPixelCoords(System.Windows.Point point)
        {
            double scale = Module1.GetDeviceScale();
            POINT pt;
            // Rounds halves away from zero, not to even: with scale 1.5, an X of 5 gives 7.5 and
            // becomes 8, and an X of -5 becomes -8.
            pt.x = (int)Math.Round(point.X * scale, MidpointRounding.AwayFromZero);
            pt.y = (int)Math.Round(point.Y * scale, MidpointRounding.AwayFromZero);
            return pt;
        }

        public static System.Windows.Point ConvertToDeviceIndependentCoords(POINT point)
        {
            double scale = Module1.GetDeviceScale();
            return new System.Windows.Point(point.x / scale, point.y / scale);
        }
    }
}
