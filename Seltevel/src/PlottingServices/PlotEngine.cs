/*
 * Exposes a native plot engine held by the base wrapper, releasing it through Dispose.
 */
using System;
using Teigha.Runtime;

#pragma warning disable 1591

namespace Seltevel.PlottingServices
{
	public sealed class PlotEngine : DisposableWrapper
	{
		internal unsafe AcPlPlotEngine* GetImpObj()
		{
			// Casts the stored unmanaged handle to the native engine type.
			return (AcPlPlotEngine*)base.UnmanagedObject.ToPointer();
		}
		public void Destroy()
		{
			if (this != null)
			{
				this.Dispose();
			}
		}
	}
}
