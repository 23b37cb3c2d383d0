// Stands in for the native CAD host: the user configuration store. Sections are keyed by their path
// ("Profiles/<CPROFILE>/Dialogs/<type>", "" = the global section), each a set of named values kept as
// given (a Rectangle read back is the Rectangle written). Writing a property creates its section and
// the sections above it.
using System;
using System.Collections.Generic;

internal static class NativeConfiguration
{
    private static readonly Dictionary<string, Dictionary<string, object>> s_sections =
        new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);

    private static string Key(string path)
    {
        return (path ?? "").Trim('/');
    }

    internal static bool Contains(string path)
    {
        lock (s_sections)
            return s_sections.ContainsKey(Key(path));
    }

    internal static object Read(string path, string name, object defaultValue)
    {
        lock (s_sections)
            return s_sections.TryGetValue(Key(path), out Dictionary<string, object> section) &&
                   section.TryGetValue(name, out object value) ? value : defaultValue;
    }

    internal static void Write(string path, string name, object value)
    {
        lock (s_sections)
            Create(path)[name] = value;
    }

    /// <summary>The section at the path, made with its parents when missing.</summary>
    internal static Dictionary<string, object> Create(string path)
    {
        string key = Key(path);
        lock (s_sections)
        {
            for (int i = key.IndexOf('/'); i >= 0; i = key.IndexOf('/', i + 1))
                if (!s_sections.ContainsKey(key.Substring(0, i)))
                    s_sections[key.Substring(0, i)] = new Dictionary<string, object>();
            if (!s_sections.TryGetValue(key, out Dictionary<string, object> section))
                s_sections[key] = section = new Dictionary<string, object>();
            return section;
        }
    }
}
