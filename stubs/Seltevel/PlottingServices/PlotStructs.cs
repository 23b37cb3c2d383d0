// Stands in for the native CAD host: the native structs of plotting. The managed code passes their
// pointers and allocates some of them raw (sizes as it gives them); their state is kept by PlotObjects.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcPlDSDEntry
{
    /// <summary>The output of a sheet set: the host keeps the number, which the managed SheetType names.</summary>
    internal enum SheetType { }
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct NativeEntryCollection { }

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct CPlReactorImpl { }

internal struct AcPlPlotReactor { }
internal struct AcPlPlotReactorMgr { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcPlPlotInfo { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcPlPlotPageInfo { }

internal struct AcPlPlotConfig { }
internal struct AcPlPlotEngine { }
internal struct AcPlPlotLogger { }
internal struct AcPlPlotProgress { }
internal struct AcPlPlotProgressDialog { }
internal struct AcDbPlotSettings { }
internal partial struct OdRxObject { }

/// <summary>The end of a plot preview: its status is the first int.</summary>
internal struct ACPL_PREVIEWENDPLOT
{
    public int Status;
}
