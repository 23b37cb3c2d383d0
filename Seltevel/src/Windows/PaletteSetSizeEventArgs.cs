/*
 * Carries a palette set size twice, as integer width and height and as device-independent doubles,
 * all fixed by the constructor and read-only afterwards.
 */
namespace Seltevel.Windows
{
  using global::System;
  using global::System.ComponentModel;
  using global::System.Runtime.CompilerServices;
  using global::Seltevel.PlottingServices;

  public sealed class PaletteSetSizeEventArgs : EventArgs
  {
    private int m_width;
    private int m_height;
    private double m_deviceIndependentWidth;
    private double m_deviceIndependentHeight;

    /// <summary>
    /// The two pairs are stored independently, and nothing checks that they describe the same size.
    /// </summary>
    public PaletteSetSizeEventArgs(int width, int height, double deviceIndependentWidth, double deviceIndependentHeight)
    {
      this.m_width = width;
      this.m_height = height;
      this.m_deviceIndependentWidth = deviceIndependentWidth;
      this.m_deviceIndependentHeight = deviceIndependentHeight;
    }

    public double DeviceIndependentHeight => this.m_deviceIndependentHeight;

    public double DeviceIndependentWidth => this.m_deviceIndependentWidth;

    public int Height => this.m_height;

    public int Width => this.m_width;
  }
}
