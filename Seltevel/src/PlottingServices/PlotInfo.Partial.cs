using System;

namespace Seltevel.PlottingServices
{
	public partial class PlotInfo
	{
		/// <summary>
		/// Destroys the native plot info and frees its block; later calls do nothing.
		/// </summary>
		private unsafe void DestroyImpObj()
		{
			if (this.p_AcPlotInfo != null)
			{
				Module1.rvi((void*)this.p_AcPlotInfo);
				this.p_AcPlotInfo = null;
			}
		}
	}
}
