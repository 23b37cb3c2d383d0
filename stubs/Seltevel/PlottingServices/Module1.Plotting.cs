// Stands in for the native CAD host: the plotting functions of the global Module1 (sheet-set data and
// entries, the entry list, plot info, page info, configs, the plot reactor manager). They store what
// is set and give it back; the plot and publish jobs of PlotHost and PublishHost read the same state.
using System;
using Seltevel.PlottingServices;

internal static unsafe partial class Module1
{
    // ---- memory ----

    internal static void* tiq(ulong size) => @new(size);

    /// <summary>Frees a block from tiq, destroying the plot info or page info built in it.</summary>
    internal static void rvi(void* p)
    {
        if (PlotObjects.Get<PlotInfoState>(p) is PlotInfoState info)
        {
            PlotConfig_Release((AcPlPlotConfig*)info.DeviceOverride);
            PlotConfig_Release((AcPlPlotConfig*)info.ValidatedConfig);
        }
        PlotObjects.Free(p);
    }

    internal static void ___CxxCallUnwindDelDtor(delegate*<void*, void> dtor, void* p) => dtor(p);

    // ---- sheet-set data ----

    private static DsdDataState Data(AcPlDSDData* p) => PlotObjects.Get<DsdDataState>(p);

    private static char* Text(string s) => NativeObjects.String(s ?? "");

    internal static AcPlDSDData* DSDData_Construct(AcPlDSDData* p) => (AcPlDSDData*)PlotObjects.Bind(p, new DsdDataState());

    internal static void tmp(AcPlDSDData* p) => PlotObjects.Unbind(p);

    internal static void tkh(AcPlDSDData* to, AcPlDSDData* from) => PlotObjects.Bind(to, Data(from).Copy());

    internal static char* tkb(AcPlDSDData* p) => Text(Data(p).LogFilePath);
    internal static char* tjz(AcPlDSDData* p) => Text(Data(p).CategoryName);
    internal static char* tjx(AcPlDSDData* p) => Text(Data(p).SelectionSetName);
    internal static char* tjv(AcPlDSDData* p) => Text(Data(p).SheetSetName);
    internal static char* tjt(AcPlDSDData* p) => Text(Data(p).Password);
    internal static char* tjr(AcPlDSDData* p) => Text(Data(p).DestinationName);
    internal static char* tjp(AcPlDSDData* p) => Text(Data(p).ProjectPath);

    internal static bool tjn(AcPlDSDData* p) => Data(p).PlotStampOn;
    internal static void tjm(AcPlDSDData* p, bool value) => Data(p).PlotStampOn = value;
    internal static bool tjl(AcPlDSDData* p) => Data(p).IsHomogeneous;
    internal static void tjk(AcPlDSDData* p, bool value) => Data(p).IsHomogeneous = value;
    internal static bool tjj(AcPlDSDData* p) => Data(p).IsSheetSet;
    internal static void tji(AcPlDSDData* p, bool value) => Data(p).IsSheetSet = value;
    internal static uint tjh(AcPlDSDData* p) => Data(p).NoOfCopies;
    internal static void tjg(AcPlDSDData* p, uint value) => Data(p).NoOfCopies = value;
    internal static uint tjf(AcPlDSDData* p) => Data(p).MinorVersion;
    internal static void tje(AcPlDSDData* p, uint value) => Data(p).MinorVersion = value;
    internal static uint tjd(AcPlDSDData* p) => Data(p).MajorVersion;
    internal static void tjc(AcPlDSDData* p, uint value) => Data(p).MajorVersion = value;
    internal static AcPlDSDEntry.SheetType tja(AcPlDSDData* p) => Data(p).SheetType;
    internal static void tiz(AcPlDSDData* p, AcPlDSDEntry.SheetType value) => Data(p).SheetType = value;

    /// <summary>Copies the data's entries out into the list (replacing what it held).</summary>
    internal static void tkg(AcPlDSDData* p, NativeEntryCollection* list)
    {
        DsdEntryListState l = List(list);
        FreeEntries(l, 0, l.Entries.Count);
        foreach (DsdEntryState e in Data(p).Entries)
            l.Entries.Add((IntPtr)PlotObjects.New(e.Copy(), sizeof(AcPlDSDEntry)));
    }

    /// <summary>Copies the list's entries into the data (replacing what it held).</summary>
    internal static void tkf(AcPlDSDData* p, NativeEntryCollection* list)
    {
        Data(p).Entries = List(list).Entries.ConvertAll(e => Entry((AcPlDSDEntry*)e).Copy());
    }

    // ---- sheet entries ----

    private static DsdEntryState Entry(AcPlDSDEntry* p) => PlotObjects.Get<DsdEntryState>(p);

    internal static AcPlDSDEntry* DSDEntry_Construct(AcPlDSDEntry* p) => (AcPlDSDEntry*)PlotObjects.Bind(p, new DsdEntryState());

    internal static void DSDEntry_Destruct(AcPlDSDEntry* p) => PlotObjects.Unbind(p);

    internal static void tku(AcPlDSDEntry* to, AcPlDSDEntry* from) => PlotObjects.Bind(to, Entry(from).Copy());

    internal static char* tkt(AcPlDSDEntry* p) => Text(Entry(p).OriginalSheetPath);
    internal static char* tks(AcPlDSDEntry* p) => Text(Entry(p).NpsSourceDwg);
    internal static char* tkq(AcPlDSDEntry* p) => Text(Entry(p).Nps);
    internal static char* tko(AcPlDSDEntry* p) => Text(Entry(p).Title);
    internal static char* tkm(AcPlDSDEntry* p) => Text(Entry(p).Layout);
    internal static char* tkk(AcPlDSDEntry* p) => Text(Entry(p).DwgName);

    // ---- the entry list: it owns a copy of each entry put in ----

    private static DsdEntryListState List(NativeEntryCollection* p) => PlotObjects.Get<DsdEntryListState>(p);

    private static void FreeEntries(DsdEntryListState l, int first, int count)
    {
        for (int i = first; i < first + count; i++)
            PlotObjects.Free((void*)l.Entries[i]);
        l.Entries.RemoveRange(first, count);
    }

    internal static NativeEntryCollection* tir(NativeEntryCollection* p, int length, int growLength)
    {
        var l = new DsdEntryListState();
        for (int i = 0; i < length; i++)
            l.Entries.Add((IntPtr)PlotObjects.New(new DsdEntryState(), sizeof(AcPlDSDEntry)));
        return (NativeEntryCollection*)PlotObjects.Bind(p, l);
    }

    internal static void tkw(NativeEntryCollection* p)
    {
        DsdEntryListState l = List(p);
        if (l != null)
            FreeEntries(l, 0, l.Entries.Count);
        PlotObjects.Unbind(p);
    }

    internal static int tla(NativeEntryCollection* p) => List(p).Entries.Count;

    internal static void tky(NativeEntryCollection* p, int index, AcPlDSDEntry* entry)
    {
        List(p).Entries.Insert(index, (IntPtr)PlotObjects.New(Entry(entry).Copy(), sizeof(AcPlDSDEntry)));
    }

    internal static AcPlDSDEntry* tkz(NativeEntryCollection* p, int index) => (AcPlDSDEntry*)List(p).Entries[index];

    internal static void tkx(NativeEntryCollection* p, int index, AcPlDSDEntry* entry)
    {
        PlotObjects.Bind((void*)List(p).Entries[index], Entry(entry).Copy());
    }

    internal static void tlb(NativeEntryCollection* p, int index) => FreeEntries(List(p), index, 1);

    internal static void tlc(NativeEntryCollection* p, int first, int last) => FreeEntries(List(p), first, last - first + 1);

    // ---- plot state, plot info, configs, settings ----

    internal static int acplProcessPlotState() => (int)PlotHost.State;

    private static PlotInfoState Info(AcPlPlotInfo* p) => PlotObjects.Get<PlotInfoState>(p);

    internal static AcPlPlotInfo* tip(AcPlPlotInfo* p) => (AcPlPlotInfo*)PlotObjects.Bind(p, new PlotInfoState());

    /// <summary>The device override, with one more reference for the wrapper that takes it.</summary>
    internal static AcPlPlotConfig* tlv(AcPlPlotInfo* p) => PlotConfig_AddRef((AcPlPlotConfig*)Info(p).DeviceOverride);

    internal static void tlu(AcPlPlotInfo* p, AcPlPlotConfig* config)
    {
        PlotInfoState s = Info(p);
        PlotConfig_AddRef(config);
        PlotConfig_Release((AcPlPlotConfig*)s.DeviceOverride);
        s.DeviceOverride = (IntPtr)config;
        s.IsValidated = false;
    }

    internal static bool tlt(AcPlPlotInfo* p) => Info(p).IsValidated;

    internal static int tlp(AcPlPlotInfo* p) => Info(p).MergeStatus;

    internal static AcDbPlotSettings* tlo(AcPlPlotInfo* p) => (AcDbPlotSettings*)Info(p).OverrideSettings;

    internal static void tln(AcPlPlotInfo* p, AcDbPlotSettings* settings)
    {
        PlotInfoState s = Info(p);
        s.OverrideSettings = (IntPtr)settings;
        s.IsValidated = false;
    }

    internal static AcDbPlotSettings* tlm(AcPlPlotInfo* p) => (AcDbPlotSettings*)Info(p).ValidatedSettings;

    internal static AcPlPlotConfig* tll(AcPlPlotInfo* p) => PlotConfig_AddRef((AcPlPlotConfig*)Info(p).ValidatedConfig);

    /// <summary>The object as plot settings (its own pointer), or null when it is no plot settings object.</summary>
    internal static void* rsl(OdRxObject* p, bool addRef)
    {
        return Teigha.Stub.NativeObjects.GetState((IntPtr)p) is PlotSettingsState ? p : null;
    }

    internal static AcPlPlotConfig* PlotConfig_AddRef(AcPlPlotConfig* p)
    {
        PlotConfigState s = PlotObjects.Get<PlotConfigState>(p);
        if (s != null)
            s.References++;
        return p;
    }

    /// <summary>Gives back a reference to the config; the last one frees it.</summary>
    internal static void PlotConfig_Release(AcPlPlotConfig* p)
    {
        PlotConfigState s = PlotObjects.Get<PlotConfigState>(p);
        if (s != null && --s.References == 0)
            PlotObjects.Free(p);
    }

    // ---- page info ----

    private static PlotPageInfoState Page(AcPlPlotPageInfo* p) => PlotObjects.Get<PlotPageInfoState>(p);

    internal static AcPlPlotPageInfo* tio(AcPlPlotPageInfo* p) => (AcPlPlotPageInfo*)PlotObjects.Bind(p, new PlotPageInfoState());

    internal static int tmk(AcPlPlotPageInfo* p) => Page(p).EntityCount;
    internal static int tmj(AcPlPlotPageInfo* p) => Page(p).GradientCount;
    internal static int tmi(AcPlPlotPageInfo* p) => Page(p).OleObjectCount;
    internal static int tmh(AcPlPlotPageInfo* p) => Page(p).RasterCount;
    internal static int tmg(AcPlPlotPageInfo* p) => Page(p).ShavedViewportType;

    // ---- plot reactors ----

    private static AcPlPlotReactorMgr* s_reactorMgr;

    /// <summary>The one native plot reactor manager, made on first use.</summary>
    internal static AcPlPlotReactorMgr* acplPlotReactorMgrPtr()
    {
        if (s_reactorMgr == null)
            s_reactorMgr = (AcPlPlotReactorMgr*)PlotObjects.New(new PlotReactorMgrState(), 16);
        return s_reactorMgr;
    }

    internal static CPlReactorImpl* pwk(CPlReactorImpl* p, PlotReactorManager manager)
    {
        return (CPlReactorImpl*)PlotObjects.Bind(p, new PlotReactorState { Manager = manager });
    }

    internal static void tmm(AcPlPlotReactorMgr* mgr, AcPlPlotReactor* reactor)
    {
        PlotObjects.Get<PlotReactorMgrState>(mgr).Reactors.Add((IntPtr)reactor);
    }

    /// <summary>Takes the reactor from the manager; it reports to no one afterwards.</summary>
    internal static void PlotReactorMgr_RemoveReactor(AcPlPlotReactorMgr* mgr, AcPlPlotReactor* reactor)
    {
        PlotObjects.Get<PlotReactorMgrState>(mgr).Reactors.Remove((IntPtr)reactor);
        PlotObjects.Unbind(reactor);
    }
}
