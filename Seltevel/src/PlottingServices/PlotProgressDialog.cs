/*
 * Wraps a native plot progress dialog on top of PlotProgress. The constructor hands the pointer
 * and auto-delete flag to the base unchanged, and GetImpObj casts that stored pointer back to the
 * native dialog type.
 */
namespace Seltevel.PlottingServices
{
  using global::System;
  using global::System.Drawing;
  using global::System.Runtime.CompilerServices;
  using global::System.Runtime.InteropServices;

  public class PlotProgressDialog : global::Seltevel.PlottingServices.PlotProgress
  {
    private unsafe AcPlPlotProgress* p_PltPrgDlg;

    private protected PlotProgressDialog(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Ends the object's lifetime through the IDisposable path, the same as calling Dispose.
    /// </summary>
    public void Destroy()
    {
      if (this != null)
      {
        ((IDisposable) this).Dispose();
      }
    }

    internal virtual unsafe AcPlPlotProgressDialog* GetImpObj()
    {
      return (AcPlPlotProgressDialog*)base.UnmanagedObject.ToPointer();
    }
  }
}
