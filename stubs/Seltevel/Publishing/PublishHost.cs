// Stands in for the native CAD host: its publishing of a sheet set. The job takes the sheet-set data
// (DsdData) and its entries, and raises to each Publisher the notifications its reactors asked for, in
// the host's order: the options dialog, about-to-begin, per sheet the publishing sheet, begin sheet,
// per entity of the sheet's drawing begin and end entity (with the entity's managed wrapper when its
// class has one), end sheet; then the aggregation, about to end, about to move the file and end
// publish - or cancelled-or-failed when the destination file's folder does not exist. It writes no file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Seltevel.PlottingServices;
using Seltevel.Publishing;
using Teigha.DatabaseServices;

internal static unsafe class PublishHost
{
    /// <summary>The sheet set of the open drawings: one entry per drawing (its current layout), to the destination file.</summary>
    internal static DsdData OpenDrawings(string destination)
    {
        var data = new DsdData();
        DsdDataState s = PlotObjects.Get<DsdDataState>(data.GetImpObj());
        s.DestinationName = destination;
        s.SheetSetName = Path.GetFileNameWithoutExtension(destination);
        data.IsSheetSet = true;
        data.SheetType = SheetType.MultiPdf;
        foreach (IntPtr p in NativeDocument.Documents)
        {
            NativeDocument doc = NativeObjects.Get<NativeDocument>(p);
            string dwgName = doc.SavedPath ?? doc.FileName;
            s.Entries.Add(new DsdEntryState { DwgName = dwgName, OriginalSheetPath = dwgName, Layout = doc.Layout, Title = Path.GetFileNameWithoutExtension(doc.FileName) });
        }
        return data;
    }

    /// <summary>The Publishers that have a live reactor.</summary>
    private static List<Publisher> Publishers()
    {
        var list = new List<Publisher>();
        lock (PublishReactorState.Reactors)
            foreach (IntPtr p in PublishReactorState.Reactors)
            {
                PublishReactorState s = NativeObjects.Get<PublishReactorState>(p);
                if (s != null && !list.Contains(s.Publisher))
                    list.Add(s.Publisher);
            }
        return list;
    }

    private static void Tell(int code, Action<Publisher> fire, bool ui = false)
    {
        foreach (Publisher p in Publishers())
            if (PublishReactorState.Wants(p, ui, code))
                fire(p);
    }

    /// <summary>The drawing of a sheet: the open document with that path or name, else none.</summary>
    private static NativeDocument Drawing(string dwgName)
    {
        foreach (IntPtr p in NativeDocument.Documents)
        {
            NativeDocument doc = NativeObjects.Get<NativeDocument>(p);
            if (string.Equals(doc.SavedPath ?? doc.FileName, dwgName, StringComparison.OrdinalIgnoreCase))
                return doc;
        }
        return null;
    }

    /// <summary>Publishes the sheet set; returns true when it ended, false when it failed.</summary>
    internal static bool Publish(DsdData data, bool background)
    {
        string file = data.DestinationName;
        string password = data.Password;
        bool multiSheet = data.SheetType == SheetType.MultiDwf || data.SheetType == SheetType.MultiDwfx || data.SheetType == SheetType.MultiPdf;
        string temporary = Path.Combine(Path.GetTempPath(), Path.GetFileName(file ?? "publish") + ".tmp");
        Tell(0, p => p.FireInitPublishOptionsDialog(new PublishUIEventArgs(null, data, null, background)), true);
        if (background)
            Tell(10, p => p.FireAboutToBeginBackgroundPublishing(new AboutToBeginBackgroundPublishingEventArgs(data, null, background)));
        Tell(10, p => p.FireAboutToBeginPublishing(new AboutToBeginPublishingEventArgs(data, null, null, background)));
        using (DsdEntryCollection entries = data.GetDsdEntryCollection())
        {
            for (int i = 0; i < entries.Count; i++)
            {
                DsdEntry entry = entries[i];
                Tell(9, p => p.FireBeginPublishingSheet(new BeginPublishingSheetEventArgs(null, entry, (i + 1).ToString())));
                NativeDocument doc = Drawing(entry.DwgName);
                var db = doc == null ? null : (Database)Teigha.Runtime.DisposableWrapper.Create(typeof(Database), doc.Database, false);
                var sheet = new PublishSheetEventArgs(null, PlotRotation.Degrees000, PlotPaperUnit.Millimeters, null, PlotType.Layout, db, ObjectId.Null);
                Tell(0, p => p.FireBeginSheet(sheet));
                foreach (ObjectId id in doc == null ? new List<ObjectId>() : doc.Entities)
                {
                    using (Entity entity = IfcHost.Wrap(Marshal.ReadIntPtr(id.OldIdPtr)))
                    {
                        var e = new PublishEntityEventArgs(null, entity, null, false, id.OldIdPtr.ToString("x"), ObjectId.Null);
                        Tell(2, p => p.FireBeginEntity(e));
                        Tell(3, p => p.FireEndEntity(e));
                    }
                }
                Tell(1, p => p.FireEndSheet(sheet));
            }
        }
        string folder = string.IsNullOrEmpty(file) ? null : Path.GetDirectoryName(Path.GetFullPath(file));
        var end = new PublishEventArgs(password, file, multiSheet, temporary);
        if (folder == null || !Directory.Exists(folder))
        {
            Tell(4, p => p.FireCancelledOrFailedPublishing(end));
            return false;
        }
        Tell(8, p => p.FireBeginAggregation(new BeginAggregationEventArgs(null, password, file, null)));
        Tell(7, p => p.FireAboutToEndPublishing(end));
        Tell(6, p => p.FireAboutToMoveFile(end));
        Tell(5, p => p.FireEndPublish(end));
        return true;
    }
}
