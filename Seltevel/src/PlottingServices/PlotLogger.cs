/*
 * Wraps a native plot logger in a disposable managed object, and GetImpObj casts the base class's
 * stored unmanaged pointer to the native type.
 */
namespace Seltevel.PlottingServices
{
  using global::System;
  using global::System.Drawing;
  using global::System.Runtime.CompilerServices;
  using global::Teigha.Runtime;

  [Wrapper("AcPlPlotLogger")]
  public class PlotLogger : DisposableWrapper
  {
    private unsafe AcPlPlotLogger* GetImpObj()
    {
      return (AcPlPlotLogger*)base.UnmanagedObject.ToPointer();
    }
  }
}
