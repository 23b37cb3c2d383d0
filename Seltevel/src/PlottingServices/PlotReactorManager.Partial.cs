namespace Seltevel.PlottingServices
{
  using System;

  public partial class PlotReactorManager
  {
    /// <summary>
    /// Counts a subscription off; on the 1 to 0 transition the native reactor is taken from the
    /// native reactor manager and freed.
    /// </summary>
    private unsafe void DecrementHandlerCount()
    {
      --this.m_handlerCount;
      if (this.m_handlerCount == 0 && this.pPlSRct != null) {
        Module1.PlotReactorMgr_RemoveReactor(Module1.acplPlotReactorMgrPtr(), (AcPlPlotReactor*) this.pPlSRct);
        Module1.delete((void*) this.pPlSRct, 48UL);
        this.pPlSRct = null;
      }
      GC.KeepAlive(this);
    }
  }
}
