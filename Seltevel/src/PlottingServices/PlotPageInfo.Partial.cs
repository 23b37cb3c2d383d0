using System;

namespace Seltevel.PlottingServices
{
public partial class PlotPageInfo
{
  /// <summary>
  /// Destroys the native page info and frees its block; later calls do nothing.
  /// </summary>
  private unsafe void DestroyImpObj()
  {
    if (this.p_PltPagInfo != null) {
      Module1.rvi((void*) this.p_PltPagInfo);
      this.p_PltPagInfo = null;
    }
  }
}
}
