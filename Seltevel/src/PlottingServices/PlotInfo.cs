using System;
using System.Linq;
using Seltevel.Runtime;
using Seltevel.Internal;
using Seltevel.ApplicationServices;
using Seltevel.DatabaseServices;
using Teigha.DatabaseServices;
using SeltevelDb = Seltevel.DatabaseServices;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Seltevel.PlottingServices
{
	/// <summary>
	/// PlotInfo is a managed class which acts as a wrapper to its unmanagd version and allows unmanaged classes to use its functionalities.
	/// </summary>
	public partial class PlotInfo : IDisposable
	{
		unsafe public PlotInfo()
		{
			// The native object is placement-built in raw 16-byte memory. If construction throws,
			// the memory is freed and the exception is rethrown.
			AcPlPlotInfo* mem = (AcPlPlotInfo*)Module1.tiq(16UL);
			AcPlPlotInfo* imp;
			try
			{
				if (mem != null)
					imp = Module1.tip(mem);
				else
					imp = null;
			}
			catch
			{
				Module1.rvi((void*)mem);
				throw;
			}
			p_AcPlotInfo = imp;

			GC.KeepAlive(this);
		}
		 
		/// <summary>
		/// The native pointer is stored as given; the wrapper does not copy it.
		/// </summary>
		unsafe internal PlotInfo(AcPlPlotInfo* p_PltInf)
		{
			this.p_AcPlotInfo = p_PltInf;
		}

		unsafe internal AcPlPlotInfo* GetImpObj()
		{
			return this.p_AcPlotInfo;
		}


		#region IDisposable Members

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				DestroyImpObj();
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		private unsafe AcPlPlotInfo *p_AcPlotInfo;

		/// <summary>
		/// For getting/setting a device modified version of the
		///	PlotConfig object.
		/// </summary>
		public unsafe PlotConfig DeviceOverride { 
			get
			{
				// Each read builds a new PlotConfig wrapper around the pointer the native call
				// returns.
				PlotConfig result = new PlotConfig(Module1.tlv((AcPlPlotInfo*)(this.p_AcPlotInfo)));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Accessing value here means a null setter argument throws before any native call.
				Module1.tlu((AcPlPlotInfo*)(this.p_AcPlotInfo), (AcPlPlotConfig*)(value.GetImpObj()));
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// For getting a flag showing whether or not there are
		///	  overrides to the validated settings.
		/// </summary>
		public unsafe bool IsValidated { get
			{
				bool result;
				result = Module1.tlt((AcPlPlotInfo*)(this.p_AcPlotInfo));
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// For getting with information related to
		///	  validation.
		/// </summary>
		public unsafe int MergeStatus { get
			{
				int result;
				result = (int)Module1.tlp((AcPlPlotInfo*)(this.p_AcPlotInfo));
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// For getting/setting a pointer to
		///			a plot settings object.
		/// </summary>
		public unsafe Teigha.DatabaseServices.PlotSettings OverrideSettings
		{
			get
			{
				// The settings wrapper is created with auto-delete off, so disposing it leaves the
				// native object in place.
				IntPtr settings = new IntPtr((AcDbPlotSettings*)(Module1.tlo((AcPlPlotInfo*)(this.p_AcPlotInfo))));
				GC.KeepAlive(this);
				return (Teigha.DatabaseServices.PlotSettings)Teigha.Runtime.DisposableWrapper.Create(
					typeof(Teigha.DatabaseServices.PlotSettings),
					settings, false);
			}
			set
			{
				// The managed settings pointer is cast to the native plot settings type before
				// being stored as the override.
				Module1.tln((AcPlPlotInfo*)(this.p_AcPlotInfo), (AcDbPlotSettings*)(Module1.rsl((OdRxObject*)(((IntPtr)value.UnmanagedObject).ToPointer()), true)));
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// For getting a pointer to a plot settings object.
		/// </summary>
		public unsafe Teigha.DatabaseServices.PlotSettings ValidatedSettings { get
			{
				IntPtr settings = new IntPtr((void*)Module1.tlm((AcPlPlotInfo*)(this.p_AcPlotInfo)));
				GC.KeepAlive(this);
				return (Teigha.DatabaseServices.PlotSettings)Teigha.Runtime.DisposableWrapper.Create(
	typeof(Teigha.DatabaseServices.PlotSettings),
					settings, false);
			}
		}

		/// <summary>
		/// For getting the final PlotConfig object which results from merging any overrides
		///	  with the device's validated copy.
		/// </summary>
		public unsafe PlotConfig ValidatedConfig { get
			{
				// Each read returns a new wrapper; disposing one of them runs the native release
				// on the config it wraps.
				PlotConfig result = new PlotConfig(Module1.tll((AcPlPlotInfo*)(this.p_AcPlotInfo)));
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
