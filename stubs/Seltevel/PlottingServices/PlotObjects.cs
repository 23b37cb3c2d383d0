// Stands in for the native CAD host: the plotting objects. The managed code builds some of them in raw
// blocks that it allocates and frees itself (operator new and delete, blocks of the shared registry,
// and placement construction), so their state is bound here to the block it gives (pointer -> state)
// and dropped by their destructors; blocks the host makes itself come from the shared registry too.
using System;
using System.Collections.Generic;

internal static unsafe class PlotObjects
{
    private static readonly Dictionary<IntPtr, object> s_states = new Dictionary<IntPtr, object>();

    /// <summary>Binds the state to a block; returns the block.</summary>
    public static void* Bind(void* p, object state)
    {
        if (p != null)
            lock (s_states)
                s_states[(IntPtr)p] = state;
        return p;
    }

    public static T Get<T>(void* p) where T : class
    {
        lock (s_states)
            return p != null && s_states.TryGetValue((IntPtr)p, out object state) ? state as T : null;
    }

    /// <summary>Forgets the state of a block.</summary>
    public static void Unbind(void* p)
    {
        lock (s_states)
            s_states.Remove((IntPtr)p);
    }

    /// <summary>A zeroed block of the shared registry, bound to the state.</summary>
    public static void* New(object state, int size)
    {
        return Bind(NativeObjects.New(null, size).ToPointer(), state);
    }

    /// <summary>Forgets the state and frees the block; a block freed already is left alone.</summary>
    public static void Free(void* p)
    {
        Unbind(p);
        NativeObjects.Free(p);
    }
}

/// <summary>State of a native sheet entry (AcPlDSDEntry).</summary>
internal sealed class DsdEntryState
{
    public string OriginalSheetPath = "", NpsSourceDwg = "", Nps = "", Title = "", Layout = "", DwgName = "";

    public DsdEntryState Copy()
    {
        return (DsdEntryState)MemberwiseClone();
    }
}

/// <summary>State of a native sheet-set data object (AcPlDSDData): its settings and its entries.</summary>
internal sealed class DsdDataState
{
    public string LogFilePath = "", CategoryName = "", SelectionSetName = "", SheetSetName = "", Password = "", DestinationName = "", ProjectPath = "";
    public bool PlotStampOn, IsHomogeneous, IsSheetSet;
    public uint NoOfCopies = 1, MajorVersion, MinorVersion;
    public AcPlDSDEntry.SheetType SheetType;
    public List<DsdEntryState> Entries = new List<DsdEntryState>();

    /// <summary>A copy with copies of the entries.</summary>
    public DsdDataState Copy()
    {
        var copy = (DsdDataState)MemberwiseClone();
        copy.Entries = Entries.ConvertAll(e => e.Copy());
        return copy;
    }
}

/// <summary>State of a native list of sheet entries: the entry blocks it owns, in order (it grows as needed).</summary>
internal sealed class DsdEntryListState
{
    public readonly List<IntPtr> Entries = new List<IntPtr>();
}

/// <summary>State of a native plot configuration (a device): reference counted.</summary>
internal sealed class PlotConfigState
{
    public string DeviceName;
    public int References = 1;
}

/// <summary>State of a layout's plot settings, a TD_Mgd native object of class AcDbPlotSettings.</summary>
internal sealed class PlotSettingsState
{
    public string LayoutName;
    public string DeviceName;
}

/// <summary>State of a native plot info: the overrides set and what validation made of them.</summary>
internal sealed class PlotInfoState
{
    public IntPtr OverrideSettings, DeviceOverride, ValidatedSettings, ValidatedConfig;
    public bool IsValidated;
    public int MergeStatus;
}

/// <summary>State of a native plot page info: the counts of what the page holds.</summary>
internal sealed class PlotPageInfoState
{
    public int EntityCount, GradientCount, OleObjectCount, RasterCount, ShavedViewportType;
}

/// <summary>State of a native plot reactor: the managed manager it reports to.</summary>
internal sealed class PlotReactorState
{
    public Seltevel.PlottingServices.PlotReactorManager Manager;
}

/// <summary>State of the native plot reactor manager: the reactors added to it, in order.</summary>
internal sealed class PlotReactorMgrState
{
    public readonly List<IntPtr> Reactors = new List<IntPtr>();
}
