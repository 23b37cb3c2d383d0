// Stands in for the native CAD host: the application-wide state of the host (regeneration, undo
// marks, system variables, user break) and the hooks that thcad.exe sets at start. Other areas of
// the stand-in may add their own partial half.
using System;
using System.Collections.Generic;

internal static partial class NativeApplication
{
    /// <summary>Reads the next typed line for a prompt (thcad sets it to Host.NextLine); null = cancel.</summary>
    internal static Func<string> ReadLine;

    /// <summary>Non-zero while a regeneration of layers waits (RegenLayers with updatePending 0); a regeneration clears it.</summary>
    internal static int RegenPending;

    /// <summary>Open undo marks: a begin pushes, an end pops.</summary>
    internal static readonly Stack<int> UndoMarks = new Stack<int>();

    /// <summary>Set when the user asked to break the running operation (Ctrl+C in thcad); acedUsrBrk reports and clears it.</summary>
    internal static bool UserBreak;

    private static readonly Dictionary<string, object> s_systemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
    {
        { "CPROFILE", "<<Unnamed Profile>>" },
        { "LASTPROMPT", "Command:" },
    };

    internal static object GetSystemVariable(string name)
    {
        lock (s_systemVariables)
            return s_systemVariables.TryGetValue(name, out object value) ? value : null;
    }

    /// <summary>Sets a system variable, raising Changing before and Changed after.</summary>
    internal static void SetSystemVariable(string name, object value)
    {
        Seltevel.ApplicationServices.Application.OnSystemVariableChanging(new Seltevel.ApplicationServices.SystemVariableChangingEventArgs(name));
        bool changed;
        lock (s_systemVariables)
        {
            changed = !s_systemVariables.TryGetValue(name, out object old) || !Equals(old, value);
            s_systemVariables[name] = value;
        }
        Seltevel.ApplicationServices.Application.OnSystemVariableChanged(new Seltevel.ApplicationServices.SystemVariableChangedEventArgs(name, changed));
    }

    /// <summary>The native window blocks (command line, drawing view, status bar), made on first use.</summary>
    internal static IntPtr TextCommandLine, DrawingView, StatusBar;

    internal static IntPtr Window(ref IntPtr window, string name)
    {
        if (window == IntPtr.Zero)
            window = NativeObjects.New(name);
        return window;
    }
}
