using System;

namespace Seltevel.PlottingServices
{
	/// <summary>
	/// PlotConfig is a managed class which acts as a wrapper to its unmanagd version and allows unmanaged classes to use its functionalities.
	/// </summary>
	public sealed partial class PlotConfig : IDisposable
	{
		/// <summary>
		/// The native pointer is stored as given; the wrapper does not copy it.
		/// </summary>
		unsafe internal PlotConfig(AcPlPlotConfig* p_AcPlCnf)
		{
			this.p_AcPlConf = p_AcPlCnf;
		}

		unsafe internal AcPlPlotConfig* GetImpObj()
		{
			return p_AcPlConf;
		}


		#region IDisposable Members

		protected void Dispose(bool disposing)
		{
			// The native release runs only on explicit Dispose; there is no finalizer here, so an
			// undisposed wrapper releases nothing.
			if (disposing)
				ReleaseImpObj();
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		private unsafe AcPlPlotConfig *p_AcPlConf;
	}
}
