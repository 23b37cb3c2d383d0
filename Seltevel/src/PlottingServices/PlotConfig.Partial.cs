using System;

namespace Seltevel.PlottingServices
{
	public sealed partial class PlotConfig
	{
		/// <summary>
		/// Gives back this wrapper's reference to the native config; later calls do nothing.
		/// </summary>
		private unsafe void ReleaseImpObj()
		{
			if (this.p_AcPlConf != null)
			{
				Module1.PlotConfig_Release(this.p_AcPlConf);
				this.p_AcPlConf = null;
			}
		}
	}
}
