// Stands in for the native CAD host: its plotting. Each layout of a drawing has one plot settings
// object (a TD_Mgd native object of class AcDbPlotSettings, made on first use, naming the device it was
// last plotted with); validation merges a plot info's overrides with the layout's settings and device;
// a plot job runs the layouts of the current drawing as pages to its device and tells every plot
// reactor added to the native reactor manager.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Seltevel.PlottingServices;

internal static unsafe class PlotHost
{
    /// <summary>The host's plot state, as PlotFactory.ProcessPlotState reads it.</summary>
    internal static ProcessPlotState State;

    /// <summary>The plot settings of the layouts, per drawing (one set for plotting without a drawing).</summary>
    private static readonly ConditionalWeakTable<object, Dictionary<string, IntPtr>> s_layouts = new ConditionalWeakTable<object, Dictionary<string, IntPtr>>();
    private static readonly object s_noDrawing = new object();

    /// <summary>Merge status bits: the settings came from the override, the device from the override.</summary>
    internal const int SettingsOverridden = 1, DeviceOverridden = 2;

    /// <summary>The plot settings of a layout of the current drawing (made on first use); a device given becomes theirs.</summary>
    internal static IntPtr LayoutSettings(string layout, string device)
    {
        Dictionary<string, IntPtr> layouts = s_layouts.GetValue(NativeObjects.Get<NativeDocument>(NativeDocument.Current) ?? s_noDrawing,
            d => new Dictionary<string, IntPtr>(StringComparer.OrdinalIgnoreCase));
        lock (layouts)
        {
            if (!layouts.TryGetValue(layout, out IntPtr p))
                layouts[layout] = p = Teigha.Stub.NativeObjects.Create("AcDbPlotSettings", 16, new PlotSettingsState { LayoutName = layout });
            if (device != null)
                ((PlotSettingsState)Teigha.Stub.NativeObjects.GetState(p)).DeviceName = device;
            return p;
        }
    }

    internal static string LayoutName(IntPtr settings) => (Teigha.Stub.NativeObjects.GetState(settings) as PlotSettingsState)?.LayoutName;

    internal static string DeviceName(PlotConfig config) => PlotObjects.Get<PlotConfigState>(config.GetImpObj())?.DeviceName;

    /// <summary>
    /// Validates the plot info for the layout: the override settings (else the layout's) become the
    /// validated settings; the device override (else a config of the settings' device) the validated config.
    /// </summary>
    internal static void Validate(AcPlPlotInfo* info, string layout, string device)
    {
        PlotInfoState s = PlotObjects.Get<PlotInfoState>(info);
        IntPtr layoutSettings = LayoutSettings(layout, device);
        s.ValidatedSettings = s.OverrideSettings != IntPtr.Zero ? s.OverrideSettings : layoutSettings;
        Module1.PlotConfig_Release((AcPlPlotConfig*)s.ValidatedConfig);
        if (s.DeviceOverride != IntPtr.Zero)
            s.ValidatedConfig = (IntPtr)Module1.PlotConfig_AddRef((AcPlPlotConfig*)s.DeviceOverride);
        else
        {
            var settings = (PlotSettingsState)Teigha.Stub.NativeObjects.GetState(s.ValidatedSettings);
            s.ValidatedConfig = (IntPtr)PlotObjects.New(new PlotConfigState { DeviceName = settings.DeviceName }, 16);
        }
        s.MergeStatus = (s.OverrideSettings != IntPtr.Zero ? SettingsOverridden : 0) | (s.DeviceOverride != IntPtr.Zero ? DeviceOverridden : 0);
        s.IsValidated = true;
    }

    /// <summary>The managed plot reactor managers that have a reactor in the native manager.</summary>
    private static List<PlotReactorManager> Managers()
    {
        var managers = new List<PlotReactorManager>();
        PlotReactorMgrState mgr = PlotObjects.Get<PlotReactorMgrState>(Module1.acplPlotReactorMgrPtr());
        foreach (IntPtr r in mgr.Reactors.ToArray())
        {
            PlotReactorState s = PlotObjects.Get<PlotReactorState>((void*)r);
            if (s != null && !managers.Contains(s.Manager))
                managers.Add(s.Manager);
        }
        return managers;
    }

    private static void Tell(Action<PlotReactorManager> fire)
    {
        foreach (PlotReactorManager m in Managers())
            fire(m);
    }

    /// <summary>
    /// Plots the layouts of the current drawing as pages to the device (to the file when one is
    /// given). cancelPage (1-based) is the page at which the user cancels, 0 for none. Returns the
    /// number of pages plotted.
    /// </summary>
    internal static int Plot(string[] layouts, string device, string file, int copies, int cancelPage)
    {
        NativeDocument doc = NativeObjects.Get<NativeDocument>(NativeDocument.Current);
        List<Teigha.DatabaseServices.ObjectId> ids = EditorInputHost.CurrentEntities();
        State = ProcessPlotState.ForegroundPlotting;
        void* progress = PlotObjects.New(new object(), 16);
        AcPlPlotInfo* info = Module1.tip((AcPlPlotInfo*)Module1.tiq(16UL));
        int plotted = 0;
        try
        {
            var plotProgress = new PlotProgress((AcPlPlotProgress*)progress);
            Tell(m => m.FireBeginPlot(new BeginPlotEventArgs(plotProgress, CYVIVIK_PlotType.Plot)));
            Validate(info, layouts[0], device);
            var plotInfo = new PlotInfo(info);
            Tell(m => m.FireBeginDocument(new BeginDocumentEventArgs(plotInfo, doc?.FileName, copies, file != null, file)));
            PlotCancelStatus status = PlotCancelStatus.NotCancelled;
            for (int i = 0; i < layouts.Length; i++)
            {
                Validate(info, layouts[i], device);
                AcPlPlotPageInfo* page = Module1.tio((AcPlPlotPageInfo*)Module1.tiq(16UL));
                PlotObjects.Get<PlotPageInfoState>(page).EntityCount = ids.Count;
                var pageInfo = new PlotPageInfo(page);
                Tell(m => m.FireBeginPage(new BeginPageEventArgs(pageInfo, plotInfo, i == layouts.Length - 1)));
                if (i + 1 == cancelPage)
                {
                    Tell(m => m.FirePageCancelled(EventArgs.Empty));
                    Tell(m => m.FireEndPage(new EndPageEventArgs(SheetCancelStatus.CancelledByCancelButton)));
                    Module1.rvi(page);
                    status = PlotCancelStatus.CancelledByCancelButton;
                    Tell(m => m.FirePlotCancelled(EventArgs.Empty));
                    break;
                }
                Tell(m => m.FireEndPage(new EndPageEventArgs(SheetCancelStatus.NotCancelled)));
                Module1.rvi(page);
                plotted++;
            }
            Tell(m => m.FireEndDocument(new EndDocumentEventArgs(status)));
            Tell(m => m.FireEndPlot(new EndPlotEventArgs(status)));
        }
        finally
        {
            Module1.rvi(info);
            PlotObjects.Free(progress);
            State = ProcessPlotState.NotPlotting;
        }
        return plotted;
    }
}
