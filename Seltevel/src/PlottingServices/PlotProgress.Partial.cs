namespace Seltevel.PlottingServices
{
  public partial class PlotProgress
  {
    /// <summary>
    /// The host owns the native progress object, so the wrapper only drops its pointer to it.
    /// </summary>
    private unsafe void DropImpObj()
    {
      this.p_PltPrg = null;
    }
  }
}
