// Stands in for the native CAD host: the registry of native objects. A native object is a block of
// unmanaged memory (zeroed, at least one pointer wide) whose state the stand-in keeps as a managed object.
// Every area of the Seltevel stand-in keeps its objects here: New(state) gives the pointer, Get<T>(p)
// the state, Free(p) frees both. It lives in Seltevel.ApplicationServices (so that it does not hide
// TD_Mgd's Teigha.Stub.NativeObjects where Seltevel's internals are visible); the alias below gives
// every file of Seltevel the short name.
global using NativeObjects = Seltevel.ApplicationServices.NativeObjects;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Seltevel.ApplicationServices
{
internal static unsafe class NativeObjects
{
    private static readonly Dictionary<IntPtr, object> s_objects = new Dictionary<IntPtr, object>();
    private static readonly Dictionary<string, IntPtr> s_strings = new Dictionary<string, IntPtr>();

    /// <summary>Allocates a zeroed native block of <paramref name="size"/> bytes that stands for <paramref name="state"/>.</summary>
    public static IntPtr New(object state, int size = 16)
    {
        if (size < IntPtr.Size)
            size = IntPtr.Size;
        IntPtr p = Marshal.AllocHGlobal(size);
        byte* b = (byte*)p;
        for (int i = 0; i < size; i++)
            b[i] = 0;
        lock (s_objects)
            s_objects[p] = state;
        return p;
    }

    /// <summary>The state kept for a native pointer, or null for null or an unknown pointer.</summary>
    public static T Get<T>(IntPtr p) where T : class
    {
        lock (s_objects)
            return p != IntPtr.Zero && s_objects.TryGetValue(p, out object state) ? state as T : null;
    }

    public static T Get<T>(void* p) where T : class => Get<T>((IntPtr)p);

    /// <summary>Frees a native block made by New; null and unknown pointers are ignored. True when it was freed.</summary>
    public static bool Free(IntPtr p)
    {
        lock (s_objects)
        {
            if (p == IntPtr.Zero || !s_objects.Remove(p))
                return false;
        }
        Marshal.FreeHGlobal(p);
        return true;
    }

    public static bool Free(void* p) => Free((IntPtr)p);

    /// <summary>A native, zero-ended UTF-16 copy of a text, kept for the life of the process (one per distinct text).</summary>
    public static char* String(string text)
    {
        lock (s_strings)
        {
            if (!s_strings.TryGetValue(text, out IntPtr p))
                s_strings[text] = p = Marshal.StringToHGlobalUni(text);
            return (char*)p;
        }
    }
}
}
