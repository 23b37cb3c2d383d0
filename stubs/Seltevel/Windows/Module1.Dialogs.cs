// Stands in for the native CAD host: its file, color, linetype and lineweight dialogs. The stand-in shows
// each dialog as a prompt and takes the user's answer from the next typed line; an empty line or the
// end of the input is Cancel (RTCAN), an answer the dialog would not offer is refused as Cancel.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Teigha.Colors;
using Teigha.DatabaseServices;

internal static class NativeDialogs
{
    internal const int RTNORM = 5100, RTCAN = -5002;

    /// <summary>Shows the prompt and returns the typed answer, or null for Cancel.</summary>
    internal static string Ask(string prompt)
    {
        Console.WriteLine(prompt);
        string answer = NativeApplication.ReadLine?.Invoke();
        return string.IsNullOrWhiteSpace(answer) ? null : answer.Trim();
    }

    private static readonly Dictionary<IntPtr, Dictionary<string, ObjectId>> s_linetypes = new Dictionary<IntPtr, Dictionary<string, ObjectId>>();

    /// <summary>The linetypes of the current drawing by name (ByBlock, ByLayer and Continuous, made with it).</summary>
    internal static unsafe Dictionary<string, ObjectId> Linetypes()
    {
        NativeDocument document = NativeDocument.Get((AcApDocument*)NativeDocument.Current);
        IntPtr database = document == null ? IntPtr.Zero : document.Database;
        lock (s_linetypes)
        {
            if (!s_linetypes.TryGetValue(database, out Dictionary<string, ObjectId> table))
            {
                table = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);
                foreach (string name in new[] { "ByBlock", "ByLayer", "Continuous" })
                    table[name] = new ObjectId(Teigha.Stub.NativeObjects.Create("AcDbLinetypeTableRecord", 16, name));
                s_linetypes[database] = table;
            }
            return table;
        }
    }
}

internal static unsafe partial class Module1
{
    private const int AllowMultiple = 0x1000, AllowAnyExtension = 4;

    /// <summary>
    /// The file dialog: one name, or several separated by ';' when AllowMultiple is set. A name
    /// without an extension takes the dialog's first one unless AllowAnyExtension is set.
    /// </summary>
    internal static int acedGetFileNavDialog(string title, string defaultName, string extension, string dialogName, int flags, bool save, out string[] files)
    {
        files = null;
        string answer = NativeDialogs.Ask((title.Length > 0 ? title : save ? "Save" : "Open") + " [" + defaultName + "] (" + extension + "):");
        if (answer == null)
            return NativeDialogs.RTCAN;
        string[] names = (flags & AllowMultiple) != 0 && !save ? answer.Split(';') : new[] { answer };
        string ext = extension.Split(';')[0].Trim().TrimStart('.');
        files = names.Select(n => n.Trim()).Where(n => n.Length > 0)
            .Select(n => (flags & AllowAnyExtension) == 0 && ext.Length > 0 && Path.GetExtension(n).Length == 0 ? n + "." + ext : n)
            .ToArray();
        return files.Length > 0 ? NativeDialogs.RTNORM : NativeDialogs.RTCAN;
    }

    /// <summary>
    /// The color dialog: an index 1-255 (index tab), "r,g,b" (true color tab), or ByLayer/ByBlock
    /// when they are offered.
    /// </summary>
    internal static int acedSetColorDialogTrueColor(Color current, bool includeByBlockByLayer, int tabs, out Color color)
    {
        color = null;
        string answer = NativeDialogs.Ask("Color [" + (current == null ? "" : current.ToString()) + "]:");
        if (answer == null)
            return NativeDialogs.RTCAN;
        string[] rgb = answer.Split(',');
        if (includeByBlockByLayer && answer.Equals("ByLayer", StringComparison.OrdinalIgnoreCase))
            color = Color.FromColorIndex(ColorMethod.ByLayer, 256);
        else if (includeByBlockByLayer && answer.Equals("ByBlock", StringComparison.OrdinalIgnoreCase))
            color = Color.FromColorIndex(ColorMethod.ByBlock, 0);
        else if (rgb.Length == 3 && (tabs & 0x2) != 0 && byte.TryParse(rgb[0].Trim(), out byte r) && byte.TryParse(rgb[1].Trim(), out byte g) && byte.TryParse(rgb[2].Trim(), out byte b))
            color = Color.FromRgb(r, g, b);
        else if ((tabs & 0x1) != 0 && short.TryParse(answer, out short index) && index >= 1 && index <= 255)
            color = Color.FromColorIndex(ColorMethod.ByAci, index);
        return color != null ? NativeDialogs.RTNORM : NativeDialogs.RTCAN;
    }

    /// <summary>The linetype dialog: the name of one of the current drawing's linetypes; the current one is shown.</summary>
    internal static int acedLinetypeDialog(ObjectId current, bool includeByBlockByLayer, out ObjectId linetype)
    {
        linetype = ObjectId.Null;
        Dictionary<string, ObjectId> table = NativeDialogs.Linetypes();
        string[] offered = table.Keys.Where(n => includeByBlockByLayer || !(n.Equals("ByBlock", StringComparison.OrdinalIgnoreCase) || n.Equals("ByLayer", StringComparison.OrdinalIgnoreCase))).ToArray();
        string answer = NativeDialogs.Ask("Linetype [" + table.FirstOrDefault(t => t.Value == current).Key + "] (" + string.Join(", ", offered) + "):");
        if (answer == null || !offered.Contains(answer, StringComparer.OrdinalIgnoreCase))
            return NativeDialogs.RTCAN;
        linetype = table[answer];
        return NativeDialogs.RTNORM;
    }

    /// <summary>
    /// The lineweight dialog: a width in millimetres ("0.25") or hundredths ("25"), Default, or
    /// ByLayer/ByBlock when they are offered.
    /// </summary>
    internal static int acedLineWeightDialog(LineWeight current, bool includeByBlockByLayer, out LineWeight lineWeight)
    {
        lineWeight = current;
        string answer = NativeDialogs.Ask("Lineweight [" + current + "]:");
        if (answer == null)
            return NativeDialogs.RTCAN;
        int value;
        if (answer.Equals("ByLayer", StringComparison.OrdinalIgnoreCase))
            value = includeByBlockByLayer ? (int)LineWeight.ByLayer : int.MinValue;
        else if (answer.Equals("ByBlock", StringComparison.OrdinalIgnoreCase))
            value = includeByBlockByLayer ? (int)LineWeight.ByBlock : int.MinValue;
        else if (answer.Equals("Default", StringComparison.OrdinalIgnoreCase))
            value = (int)LineWeight.ByLineWeightDefault;
        else if (answer.Contains(".") && double.TryParse(answer, NumberStyles.Float, CultureInfo.InvariantCulture, out double mm))
            value = (int)Math.Round(mm * 100);
        else if (!int.TryParse(answer, out value) || value < 0)
            value = int.MinValue;
        if (!Enum.IsDefined(typeof(LineWeight), value))
            return NativeDialogs.RTCAN;
        lineWeight = (LineWeight)value;
        return NativeDialogs.RTNORM;
    }
}
