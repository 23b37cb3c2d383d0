// Stands in for the native CAD host: the editor's native functions. The input-context reactor of
// each Editor is a native block tied to its document; the host raises the editor events through it.
// The get functions ask on the command line (EditorInputHost) and answer with the native result
// codes: 5100 a value, 5000 an empty reply, -5005 a keyword (acedGetInput gives its global name, or
// the text under arbitrary input), -5002 cancel, -5001 error. The init-get flags and keywords apply
// to the next get only, and a refused reply is asked for again.
using System;
using System.Collections.Generic;
using System.IO;
using Seltevel.ApplicationServices;
using Seltevel.EditorInput;
using Teigha.DatabaseServices;
using Teigha.Geometry;

/// <summary>State of an input-context reactor: the document it serves.</summary>
internal sealed class InputContextReactorState
{
    public IntPtr Document;
}

internal static unsafe partial class MgdAcEditorReactorDispatcher
{
    private static int s_initFlags;
    private static string s_initKwords;
    private static string s_input;
    private static bool s_dragging;

    /// <summary>The live reactor blocks.</summary>
    private static readonly List<IntPtr> s_reactors = new List<IntPtr>();

    internal static void* @new(ulong size)
    {
        return (void*)NativeObjects.New(new InputContextReactorState(), (int)size);
    }

    internal static void delete(void* p, ulong size)
    {
        lock (s_reactors)
            s_reactors.Remove((IntPtr)p);
        NativeObjects.Free(p);
    }

    internal static MgdAcEdInputContextReactorImpl* ConstructInputContextReactor(MgdAcEdInputContextReactorImpl* mem, AcApDocument* doc)
    {
        NativeObjects.Get<InputContextReactorState>(mem).Document = (IntPtr)doc;
        lock (s_reactors)
            s_reactors.Add((IntPtr)mem);
        return mem;
    }

    /// <summary>The editor whose reactor serves the current document, or null when it has none.</summary>
    internal static Editor CurrentEditor()
    {
        IntPtr doc = NativeDocument.Current;
        lock (s_reactors)
        {
            if (!s_reactors.Exists(r => NativeObjects.Get<InputContextReactorState>(r).Document == doc))
                return null;
        }
        Document d = Application.DocumentManager.FindDocument((AcApDocument*)doc);
        return d != null ? d.Editor : null;
    }

    /// <summary>
    /// Raises the quiescent-state events on the current document's editor: leaving when a command
    /// starts, entering when it has ended.
    /// </summary>
    internal static void RaiseQuiescentState(bool entering)
    {
        Editor editor = CurrentEditor();
        if (editor == null)
            return;
        if (entering)
            editor.OnEnteringQuiescentState(EventArgs.Empty);
        else
            editor.OnLeavingQuiescentState(EventArgs.Empty);
    }

    /// <summary>Regenerates now: no regeneration is pending any more.</summary>
    internal static void ads_regen()
    {
        NativeApplication.RegenPending = 0;
    }

    internal static int acedIsDragging()
    {
        return s_dragging ? 1 : 0;
    }

    internal static void acutPrintf(string text)
    {
        EditorInputHost.Write(text);
    }

    #region Get functions

    internal static int acedInitGet(int flags, string kwords)
    {
        s_initFlags = flags;
        s_initKwords = kwords;
        return EditorInputHost.RTNORM;
    }

    internal static int acedGetInput(out string value)
    {
        value = s_input;
        return EditorInputHost.RTNORM;
    }

    /// <summary>
    /// The common loop: an empty reply is refused while bit 0 is set, a keyword gives -5005, text
    /// the accept function refuses (its message) is asked for again unless arbitrary input (bit 7)
    /// is on.
    /// </summary>
    private static int Get(string prompt, Func<string, int, string> accept)
    {
        int flags = s_initFlags;
        string kwords = s_initKwords;
        s_initFlags = 0;
        s_initKwords = null;
        for (;;)
        {
            string line = EditorInputHost.ReadReply(prompt);
            if (line == null)
                return EditorInputHost.RTCAN;
            string text = line.Trim();
            if (text.Length == 0)
            {
                if ((flags & 1) == 0)
                    return EditorInputHost.RTNONE;
                EditorInputHost.Write("Requires a value.");
                continue;
            }
            string keyword = EditorInputHost.MatchKeyword(kwords, text);
            if (keyword != null)
            {
                s_input = keyword;
                return EditorInputHost.RTKWORD;
            }
            string error = accept(text, flags);
            if (error == null)
                return EditorInputHost.RTNORM;
            if ((flags & 0x80) != 0)
            {
                s_input = text;
                return EditorInputHost.RTKWORD;
            }
            EditorInputHost.Write(error);
        }
    }

    internal static int acedGetInt(string prompt, int* result)
    {
        int value = 0;
        int rc = Get(prompt, (text, flags) =>
            int.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out value)
                ? EditorInputHost.CheckNumber(value, flags) : "Requires an integer value.");
        if (rc == EditorInputHost.RTNORM)
            *result = value;
        return rc;
    }

    /// <summary>Reads a number from a reply: null when read, else the message that refuses it.</summary>
    private delegate string NumberReader(string text, int flags, out double value);

    /// <summary>Asks for a number that read takes from the reply; zero and negatives as the flags allow.</summary>
    private static int GetNumber(string prompt, double* result, NumberReader read)
    {
        double value = 0;
        int rc = Get(prompt, (text, flags) => read(text, flags, out value) ?? EditorInputHost.CheckNumber(value, flags));
        if (rc == EditorInputHost.RTNORM)
            *result = value;
        return rc;
    }

    /// <summary>
    /// A typed point (relative ones from the base point) offered to the point filters: null when
    /// taken, else the message that refuses it; with no base point none is taken.
    /// </summary>
    private static string TakePoint(string text, Point3d? from, bool needBase, out Point3d pnt, string invalid)
    {
        pnt = new Point3d();
        if ((needBase && from == null) || !EditorInputHost.TryParsePoint(text, from, out pnt))
            return invalid;
        return OfferPoint(pnt, pnt) ? null : "Point refused.";
    }

    internal static int acedGetReal(string prompt, double* result)
    {
        return GetNumber(prompt, result, (string text, int flags, out double value) =>
            EditorInputHost.TryParseDouble(text, out value) ? null : "Requires a number.");
    }

    /// <summary>A number, or a point: its distance from the base point (in XY with bit 6).</summary>
    internal static int acedGetDist(double* basePt, string prompt, double* result)
    {
        Point3d? from = ToPoint(basePt);
        return GetNumber(prompt, result, (string text, int flags, out double value) =>
        {
            Point3d pnt;
            if (EditorInputHost.TryParseDouble(text, out value))
                return null;
            string error = TakePoint(text, from, true, out pnt, "Requires numeric distance or point.");
            if (error == null)
                value = (flags & 0x40) != 0 ? EditorInputHost.Distance2d(from.Value, pnt) : from.Value.DistanceTo(pnt);
            return error;
        });
    }

    /// <summary>An angle in degrees, or a point: the direction from the base point; in radians.</summary>
    internal static int acedGetAngle(double* basePt, string prompt, double* result)
    {
        Point3d? from = ToPoint(basePt);
        return GetNumber(prompt, result, (string text, int flags, out double value) =>
        {
            Point3d pnt;
            if (EditorInputHost.TryParseDouble(text, out value))
            {
                value = value * Math.PI / 180.0;
                return null;
            }
            string error = TakePoint(text, from, true, out pnt, "Requires valid numeric angle or second point.");
            if (error == null)
            {
                value = Math.Atan2(pnt.Y - from.Value.Y, pnt.X - from.Value.X);
                if (value < 0)
                    value += 2 * Math.PI;
            }
            return error;
        });
    }

    internal static int acedGetPoint(double* basePt, string prompt, double* result)
    {
        return GetPointWorker(ToPoint(basePt), prompt, result);
    }

    internal static int acedGetCorner(double* basePt, string prompt, double* result)
    {
        return GetPointWorker(ToPoint(basePt), prompt, result);
    }

    private static int GetPointWorker(Point3d? from, string prompt, double* result)
    {
        Point3d value = new Point3d();
        int rc = Get(prompt, (text, flags) => TakePoint(text, from, false, out value, "Invalid point."));
        if (rc == EditorInputHost.RTNORM)
        {
            EditorInputHost.LastPoint = value;
            result[0] = value.X;
            result[1] = value.Y;
            result[2] = value.Z;
        }
        return rc;
    }

    /// <summary>
    /// The whole line, or up to its first space when spaces are not allowed (cronly 0). An empty
    /// reply is an empty text while bit 0 is set, else 5000.
    /// </summary>
    internal static int acedGetString(int cronly, string prompt, out string result)
    {
        int flags = s_initFlags;
        s_initFlags = 0;
        s_initKwords = null;
        result = null;
        string line = EditorInputHost.ReadReply(prompt);
        if (line == null)
            return EditorInputHost.RTCAN;
        if (cronly == 0)
        {
            line = line.TrimStart();
            int space = line.IndexOf(' ');
            if (space >= 0)
                line = line.Substring(0, space);
        }
        if (line.Length == 0 && (flags & 1) == 0)
            return EditorInputHost.RTNONE;
        result = line;
        return EditorInputHost.RTNORM;
    }

    /// <summary>One of the keywords (its global name), or any text under arbitrary input.</summary>
    internal static int acedGetKword(string prompt, out string result)
    {
        result = null;
        int rc = Get(prompt, (text, flags) => "Invalid option keyword.");
        if (rc == EditorInputHost.RTKWORD)
        {
            result = s_input;
            rc = EditorInputHost.RTNORM;
        }
        return rc;
    }

    /// <summary>A point picks the entity under it; the entity name gets its id, pnt the pick point.</summary>
    internal static int acedEntSel(string prompt, long* name, double* pnt)
    {
        ObjectId id = ObjectId.Null;
        Point3d pick = new Point3d();
        int rc = Get(prompt, (text, flags) =>
        {
            if (!EditorInputHost.TryParsePoint(text, null, out pick))
                return "Invalid selection.";
            id = EditorInputHost.Pick(pick);
            return id.IsNull ? "Nothing found." : null;
        });
        if (rc == EditorInputHost.RTNORM)
        {
            name[0] = (long)id.OldIdPtr;
            name[1] = 0;
            pnt[0] = pick.X;
            pnt[1] = pick.Y;
            pnt[2] = pick.Z;
        }
        return rc;
    }

    /// <summary>
    /// Like acedEntSel; with pickflag the given point is used with no prompt. The drawing has no
    /// blocks, so the transform is the identity and there are no containers.
    /// </summary>
    internal static int acedNEntSelP(string prompt, long* name, double* pnt, int pickflag, blm* xform, resbuf** refstk)
    {
        for (int i = 0; i < 16; i++)
            xform->m[i] = (i % 5 == 0) ? 1.0 : 0.0;
        *refstk = null;
        if (pickflag == 0)
        {
            return acedEntSel(prompt, name, pnt);
        }
        s_initFlags = 0;
        s_initKwords = null;
        ObjectId id = EditorInputHost.Pick(new Point3d(pnt[0], pnt[1], pnt[2]));
        if (id.IsNull)
            return EditorInputHost.RTERROR;
        name[0] = (long)id.OldIdPtr;
        name[1] = 0;
        return EditorInputHost.RTNORM;
    }

    /// <summary>The class names of an object, its own first, then those it derives from.</summary>
    internal static string[] acdbGetObjectClasses(ObjectId id)
    {
        StandInEntity e = EditorInputHost.GetEntity(id);
        return e != null ? e.ClassNames() : new string[0];
    }

    private static Point3d? ToPoint(double* p)
    {
        if (p == null)
            return null;
        return new Point3d(p[0], p[1], p[2]);
    }

    #endregion

    #region Point filters and monitors

    /// <summary>
    /// Hands a typed point to the point filters of the current document's editor (a filter may
    /// ask for another point: false) and then to its point monitors.
    /// </summary>
    internal static bool OfferPoint(Point3d raw, Point3d computed)
    {
        AcEdInputPoint input;
        input.rawPoint = ToNative(raw);
        input.computedPoint = ToNative(computed);
        input.lastPoint = ToNative(EditorInputHost.LastPoint);
        foreach (IntPtr p in MgdAcMgPointMonitorBridge.Blocks())
        {
            PointMonitorState filter = NativeObjects.Get<PointMonitorState>(p);
            if (filter == null || !filter.IsFilter || filter.Editor == null || !IsCurrent(filter.Editor))
                continue;
            IntPtr result = NativeObjects.New(new PointFilterResultState(), 16);
            try
            {
                using (PointFilterEventArgs e = new PointFilterEventArgs(&input, (AcEdInputPointFilterResult*)result, (AcMgPointFilter*)p))
                    filter.Editor.OnPointFilterEvent(e);
                if (NativeObjects.Get<PointFilterResultState>(result).Retry)
                    return false;
            }
            finally
            {
                NativeObjects.Free(result);
            }
        }
        foreach (IntPtr p in MgdAcMgPointMonitorBridge.Blocks())
        {
            PointMonitorState monitor = NativeObjects.Get<PointMonitorState>(p);
            if (monitor == null || monitor.IsFilter || monitor.Editor == null || !IsCurrent(monitor.Editor))
                continue;
            foreach (PointMonitorEventHandler handler in monitor.Handlers.ToArray())
            {
                PointMonitorEventArgs e = new PointMonitorEventArgs(new InputPointContext(&input));
                handler(monitor.Editor, e);
                if (e.AdditionalTooltipText != null)
                    EditorInputHost.Write(e.AdditionalTooltipText);
            }
        }
        return true;
    }

    private static bool IsCurrent(Editor editor)
    {
        return editor.Document != null && editor.Document.UnmanagedObject == NativeDocument.Current;
    }

    private static AcGePoint3d ToNative(Point3d p)
    {
        AcGePoint3d n;
        n.x = p.X;
        n.y = p.Y;
        n.z = p.Z;
        return n;
    }

    #endregion

    #region Selection

    private static NativeSelectionSet* NewSet(List<StandInSelected> entries)
    {
        StandInSelection state = new StandInSelection();
        state.Entries.AddRange(entries);
        return (NativeSelectionSet*)NativeObjects.New(state, 16);
    }

    private static StandInSelected Entry(ObjectId id, SelectionMethod method, Point3d pick)
    {
        return new StandInSelected { Id = id, Method = (int)method, Pick = pick };
    }

    internal static int acedSSLength(NativeSelectionSet* ss)
    {
        StandInSelection state = NativeObjects.Get<StandInSelection>(ss);
        return state != null ? state.Entries.Count : 0;
    }

    internal static int acedSSNameX(NativeSelectionSet* ss, int index, long* name, int* method, double* pick)
    {
        StandInSelection state = NativeObjects.Get<StandInSelection>(ss);
        if (state == null || index < 0 || index >= state.Entries.Count)
            return EditorInputHost.RTERROR;
        StandInSelected e = state.Entries[index];
        name[0] = (long)e.Id.OldIdPtr;
        name[1] = 0;
        *method = e.Method;
        pick[0] = e.Pick.X;
        pick[1] = e.Pick.Y;
        pick[2] = e.Pick.Z;
        return EditorInputHost.RTNORM;
    }

    /// <summary>How many sub-entities the entry at index holds: one when it was picked in sub-object mode.</summary>
    internal static int acedSSSubentLength(NativeSelectionSet* ss, int index, int* length)
    {
        StandInSelection state = NativeObjects.Get<StandInSelection>(ss);
        if (state == null || index < 0 || index >= state.Entries.Count)
            return EditorInputHost.RTERROR;
        *length = state.Entries[index].SubentType != 0 ? 1 : 0;
        return EditorInputHost.RTNORM;
    }

    /// <summary>The kind and index of a sub-entity of the entry at index.</summary>
    internal static int acedSSSubentName(NativeSelectionSet* ss, int index, int subentIndex, int* type, long* subent)
    {
        StandInSelection state = NativeObjects.Get<StandInSelection>(ss);
        if (state == null || index < 0 || index >= state.Entries.Count || subentIndex != 0 || state.Entries[index].SubentType == 0)
            return EditorInputHost.RTERROR;
        *type = state.Entries[index].SubentType;
        *subent = state.Entries[index].SubentIndex;
        return EditorInputHost.RTNORM;
    }

    /// <summary>
    /// The sub-entity under a pick: the vertex (1-based) within the aperture, else the edge of a
    /// line or circle.
    /// </summary>
    private static StandInSelected WithSubentity(StandInSelected entry, StandInEntity e)
    {
        if (e.Kind != "CIRCLE")
        {
            for (int i = 0; i < e.Points.Length; i++)
            {
                if (EditorInputHost.Distance2d(entry.Pick, e.Points[i]) <= EditorInputHost.Aperture)
                {
                    entry.SubentType = (int)SubentityType.Vertex;
                    entry.SubentIndex = i + 1;
                    return entry;
                }
            }
        }
        entry.SubentType = (int)SubentityType.Edge;
        entry.SubentIndex = 1;
        return entry;
    }

    internal static int acedSSFree(NativeSelectionSet* ss)
    {
        return NativeObjects.Free(ss) ? EditorInputHost.RTNORM : EditorInputHost.RTERROR;
    }

    /// <summary>Sets the implied (pickfirst) selection; null or empty clears it.</summary>
    internal static int acedSSSetFirst(ObjectId[] ids)
    {
        EditorInputHost.Implied = new List<ObjectId>(ids ?? new ObjectId[0]);
        Application.DocumentManager.MdiActiveDocument?.OnImpliedSelectionChangedEvent(EventArgs.Empty);
        return EditorInputHost.RTNORM;
    }

    /// <summary>
    /// Selects without asking: "X" all, "W"/"C" window/crossing between two corners, "WP"/"CP" in a
    /// polygon, "F" along a fence, "P" the previous set, "I" the implied set; the filter applies to
    /// each. Nothing selected gives -5001; a set becomes the previous one.
    /// </summary>
    internal static int acedSSGet(string mode, Point3d[] points, TypedValue[] filter, long* ssName)
    {
        List<StandInSelected> entries = Select(mode, points, filter);
        return Finish(entries, ssName);
    }

    private static int Finish(List<StandInSelected> entries, long* ssName)
    {
        ssName[0] = 0;
        ssName[1] = 0;
        if (entries.Count == 0)
            return EditorInputHost.RTERROR;
        EditorInputHost.Previous = entries.ConvertAll(e => e.Id);
        ssName[0] = (long)NewSet(entries);
        return EditorInputHost.RTNORM;
    }

    private static List<StandInSelected> Select(string mode, Point3d[] points, TypedValue[] filter)
    {
        List<StandInSelected> entries = new List<StandInSelected>();
        List<ObjectId> source = mode == "P" ? EditorInputHost.Previous : mode == "I" ? EditorInputHost.Implied : EditorInputHost.CurrentEntities();
        foreach (ObjectId id in source)
        {
            StandInEntity e = EditorInputHost.GetEntity(id);
            if (e == null || !EditorInputHost.Matches(e, filter))
                continue;
            switch (mode)
            {
                case "W":
                case "C":
                    if (EditorInputHost.InPolygon(e, EditorInputHost.Rectangle(points[0], points[1]), mode == "C"))
                        entries.Add(Entry(id, mode == "W" ? SelectionMethod.Window : SelectionMethod.Crossing, new Point3d()));
                    break;
                case "WP":
                case "CP":
                    if (EditorInputHost.InPolygon(e, points, mode == "CP"))
                        entries.Add(Entry(id, mode == "WP" ? SelectionMethod.Window : SelectionMethod.Crossing, new Point3d()));
                    break;
                case "F":
                    Point3d? x = EditorInputHost.FenceCrossing(e, points);
                    if (x != null)
                        entries.Add(Entry(id, SelectionMethod.Fence, x.Value));
                    break;
                default:
                    entries.Add(Entry(id, SelectionMethod.NonGraphical, new Point3d()));
                    break;
            }
        }
        return entries;
    }

    /// <summary>
    /// One typed selection: a point (pick; in sub-object mode with the sub-entity picked), ALL, P(revious), or W/C/WP/CP/F followed by points;
    /// false when the text is none of these.
    /// </summary>
    private static bool TryParseSelection(string text, TypedValue[] filter, bool subObjects, out List<StandInSelected> entries)
    {
        entries = null;
        string[] words = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string mode = words[0].ToUpperInvariant();
        Point3d pick;
        if (words.Length == 1 && EditorInputHost.TryParsePoint(words[0], null, out pick))
        {
            entries = new List<StandInSelected>();
            ObjectId id = EditorInputHost.Pick(pick);
            StandInEntity e = EditorInputHost.GetEntity(id);
            if (e != null && EditorInputHost.Matches(e, filter))
                entries.Add(subObjects ? WithSubentity(Entry(id, SelectionMethod.PickPoint, pick), e) : Entry(id, SelectionMethod.PickPoint, pick));
            return true;
        }
        if (words.Length == 1 && (mode == "ALL" || mode == "P"))
        {
            entries = Select(mode == "ALL" ? "X" : "P", null, filter);
            return true;
        }
        if (mode != "W" && mode != "C" && mode != "WP" && mode != "CP" && mode != "F")
            return false;
        Point3d[] points = new Point3d[words.Length - 1];
        for (int i = 0; i < points.Length; i++)
        {
            if (!EditorInputHost.TryParsePoint(words[i + 1], null, out points[i]))
                return false;
        }
        if (points.Length < ((mode == "W" || mode == "C" || mode == "F") ? 2 : 3))
            return false;
        entries = Select(mode, points, filter);
        return true;
    }

    /// <summary>
    /// Asks for objects until an empty reply ("R" switches to removing, "A" back to adding; with
    /// ":S" in the mode one selection ends it, with ":V" a pick takes the sub-entity). Keywords and unknown text go to textInput, whose
    /// handler may add objects or give an error message. Each added or removed batch raises
    /// SelectionAdded or SelectionRemoved on the current editor, the end PromptForSelectionEnding.
    /// </summary>
    internal static int acedSSGetInteractive(string mode, string addMessage, string removeMessage, string kwords, TypedValue[] filter,
        Func<string, bool, SelectionTextInputEventArgs> textInput, long* ssName)
    {
        Editor editor = CurrentEditor();
        List<StandInSelected> selected = new List<StandInSelected>();
        bool removing = false;
        bool single = mode.Contains(":S");
        bool duplicates = mode.Contains(":D");
        bool subObjects = mode.Contains(":V");
        int rc = EditorInputHost.RTNORM;
        for (;;)
        {
            string line = EditorInputHost.ReadReply(removing ? removeMessage : addMessage);
            if (line == null)
            {
                rc = EditorInputHost.RTCAN;
                break;
            }
            string text = line.Trim();
            if (text.Length == 0)
                break;
            if (text.Equals("R", StringComparison.OrdinalIgnoreCase) || text.Equals("A", StringComparison.OrdinalIgnoreCase))
            {
                removing = text.Equals("R", StringComparison.OrdinalIgnoreCase);
                continue;
            }
            List<StandInSelected> found;
            string keyword = EditorInputHost.MatchKeyword(kwords, text);
            if (keyword != null || !TryParseSelection(text, filter, subObjects, out found))
            {
                SelectionTextInputEventArgs e = textInput(keyword ?? text, keyword != null);
                if (e.ErrorMessage != null)
                {
                    EditorInputHost.Write(e.ErrorMessage);
                    continue;
                }
                if (e.AddedObjects == null)
                {
                    if (keyword == null)
                        EditorInputHost.Write("*Invalid selection*");
                    continue;
                }
                found = new List<StandInSelected>();
                foreach (ObjectId id in e.AddedObjects)
                    found.Add(Entry(id, SelectionMethod.NonGraphical, new Point3d()));
            }
            List<StandInSelected> batch = new List<StandInSelected>();
            foreach (StandInSelected entry in found)
            {
                int at = selected.FindIndex(s => s.Id == entry.Id);
                if (removing && at >= 0)
                {
                    selected.RemoveAt(at);
                    batch.Add(entry);
                }
                else if (!removing && (at < 0 || duplicates))
                {
                    selected.Add(entry);
                    batch.Add(entry);
                }
            }
            EditorInputHost.Write(string.Format("{0} found, {1} total", found.Count, selected.Count));
            if (editor != null && batch.Count > 0)
                RaiseBatch(editor, selected, batch, removing);
            if (single && selected.Count > 0)
                break;
        }
        if (editor != null)
        {
            NativeSelectionSet* set = NewSet(selected);
            PromptStatus status = rc == EditorInputHost.RTCAN ? PromptStatus.Cancel : PromptStatus.OK;
            editor.OnPromptForSelectionEndingEvent(new PromptForSelectionEndingEventArgs(status, 0, null, set));
            NativeObjects.Free(set);
        }
        if (rc != EditorInputHost.RTNORM)
        {
            ssName[0] = 0;
            ssName[1] = 0;
            return rc;
        }
        return Finish(selected, ssName);
    }

    private static void RaiseBatch(Editor editor, List<StandInSelected> selected, List<StandInSelected> batch, bool removed)
    {
        NativeSelectionSet* set = NewSet(selected);
        // The batch set belongs to the event data, which frees it when disposed.
        NativeSelectionSet* part = NewSet(batch);
        try
        {
            if (removed)
            {
                using (SelectionRemovedEventArgs e = new SelectionRemovedEventArgs(0, null, set, part, null, null))
                    editor.OnSelectionRemovedEvent(e);
            }
            else
            {
                using (SelectionAddedEventArgs e = new SelectionAddedEventArgs(0, null, set, part))
                    editor.OnSelectionAddedEvent(e);
            }
        }
        finally
        {
            NativeObjects.Free(set);
        }
    }

    #endregion

    #region Drag, file dialog, boundary

    /// <summary>
    /// Drags until a point is typed: the sampler gets the point and writes the transform; the
    /// Dragging and DraggingEnded events go to the current editor.
    /// </summary>
    internal static int acedDragGen(string prompt, ObjectId[] ids, int cursor, PromptDragOptions.DragSamplerType sampler, double* pnt)
    {
        Editor editor = CurrentEditor();
        if (editor != null)
            editor.OnDraggingEvent(new DraggingEventArgs(prompt));
        c.BlockTransform xform;
        int rc;
        s_dragging = true;
        try
        {
            rc = GetPointWorker(null, prompt, pnt);
            if (rc == EditorInputHost.RTNORM && sampler(pnt, &xform) == (int)SamplerStatus.Cancel)
                rc = EditorInputHost.RTCAN;
        }
        finally
        {
            s_dragging = false;
        }
        if (editor != null)
        {
            Point3d pick = rc == EditorInputHost.RTNORM ? new Point3d(pnt[0], pnt[1], pnt[2]) : new Point3d();
            Vector3d offset = rc == EditorInputHost.RTNORM ? new Vector3d(xform.m[3], xform.m[7], xform.m[11]) : new Vector3d();
            editor.OnDraggingEndedEvent(new DraggingEndedEventArgs((PromptStatus)rc, pick, offset));
        }
        return rc;
    }

    /// <summary>
    /// The host's file dialog on the command line: a path, relative ones from the initial folder;
    /// an empty reply takes the initial file name, or cancels without one. Opening (flag bit 0
    /// clear) needs an existing file.
    /// </summary>
    internal static int acedGetFileNavDialog(string caption, string initDir, string initName, string extensions, string dialogName, int flags, out string name)
    {
        name = null;
        string prompt = (caption ?? "File") + (initName != null ? " <" + initName + ">" : "") + ": ";
        for (;;)
        {
            string line = EditorInputHost.ReadReply(prompt);
            if (line == null)
                return EditorInputHost.RTCAN;
            string text = line.Trim();
            if (text.Length == 0)
            {
                if (initName == null)
                    return EditorInputHost.RTCAN;
                text = initName;
            }
            string path = Path.GetFullPath(Path.Combine(initDir ?? Directory.GetCurrentDirectory(), text));
            if ((flags & 1) == 0 && !File.Exists(path))
            {
                EditorInputHost.Write("File not found: " + path);
                continue;
            }
            name = path;
            return EditorInputHost.RTNORM;
        }
    }

    /// <summary>
    /// Traces the boundary around the seed: the smallest circle of the drawing around it, as a new
    /// polyline that is not in the database. Nested adds each other circle lying wholly inside that
    /// boundary as an island; a seed that no circle surrounds has none, and the collection stays empty.
    /// </summary>
    internal static int acedTraceBoundary(Point3d seed, bool nested, DBObjectCollection result)
    {
        List<StandInEntity> circles = new List<StandInEntity>();
        StandInEntity boundary = null;
        foreach (ObjectId id in EditorInputHost.CurrentEntities())
        {
            StandInEntity e = EditorInputHost.GetEntity(id);
            if (e.Kind != "CIRCLE")
                continue;
            circles.Add(e);
            if (EditorInputHost.Distance2d(seed, e.Points[0]) < e.Radius && (boundary == null || e.Radius < boundary.Radius))
                boundary = e;
        }
        if (boundary == null)
            return (int)Teigha.Runtime.ErrorStatus.OK;
        System.Collections.IList list = (System.Collections.IList)result;
        list.Add(NewPolyline(boundary));
        foreach (StandInEntity c in circles)
        {
            if (nested && EditorInputHost.Distance2d(seed, c.Points[0]) >= c.Radius
                && EditorInputHost.Distance2d(c.Points[0], boundary.Points[0]) + c.Radius <= boundary.Radius)
                list.Add(NewPolyline(c));
        }
        return (int)Teigha.Runtime.ErrorStatus.OK;
    }

    private static Teigha.Runtime.RXObject NewPolyline(StandInEntity circle)
    {
        return Teigha.Runtime.RXObject.Create(Teigha.Stub.NativeObjects.Create("AcDbPolyline", 16, circle.Outline()), true);
    }

    #endregion
}
