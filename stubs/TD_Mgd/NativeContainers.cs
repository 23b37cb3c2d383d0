// Stands in for the native CAD host: native strings, lists and arrays. An array object's first
// word points at its data; 16 bytes in front of the data sit the buffer header
// { int references, int grow length, int physical length, int logical length }.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Teigha.Stub
{
  public static class NativeArrays
  {
    const int HeaderSize = 16;
    static readonly object s_lock = new object();
    static readonly HashSet<IntPtr> s_buffers = new HashSet<IntPtr>();

    sealed class ArrayState : IDisposable
    {
      public IntPtr Owner;

      public void Dispose()
      {
        DisposeArray(Owner);
      }
    }

    /// <summary>Makes a native array object of the class holding the given element pointers.</summary>
    public static IntPtr Create(string className, IntPtr[] elements)
    {
      ArrayState state = new ArrayState();
      IntPtr arr = NativeObjects.Create(className, 16, state);
      state.Owner = arr;
      IntPtr header = NewBuffer(Math.Max(elements.Length, 1));
      Marshal.WriteInt32(header, 12, elements.Length);
      for (int i = 0; i < elements.Length; i++)
        Marshal.WriteIntPtr(header, HeaderSize + i * IntPtr.Size, elements[i]);
      Marshal.WriteIntPtr(arr, header + HeaderSize);
      return arr;
    }

    static IntPtr NewBuffer(int capacity)
    {
      IntPtr header = Marshal.AllocHGlobal(HeaderSize + capacity * IntPtr.Size);
      Marshal.WriteInt32(header, 0, 1);
      Marshal.WriteInt32(header, 4, 8);
      Marshal.WriteInt32(header, 8, capacity);
      Marshal.WriteInt32(header, 12, 0);
      lock (s_lock)
        s_buffers.Add(header);
      return header;
    }

    static IntPtr Header(IntPtr arr)
    {
      IntPtr data = Marshal.ReadIntPtr(arr);
      if (data == IntPtr.Zero)
        throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NullObjectPointer);
      return data - HeaderSize;
    }

    public static int Count(IntPtr arr)
    {
      return Marshal.ReadInt32(Header(arr), 12);
    }

    public static IntPtr Get(IntPtr arr, int index)
    {
      CheckIndex(arr, index, false);
      return Marshal.ReadIntPtr(Header(arr), HeaderSize + index * IntPtr.Size);
    }

    public static void Set(IntPtr arr, int index, IntPtr value)
    {
      CheckIndex(arr, index, false);
      Marshal.WriteIntPtr(Header(arr), HeaderSize + index * IntPtr.Size, value);
    }

    /// <summary>Inserts at index (0..Count), growing the buffer by its grow length when full.</summary>
    public static void Insert(IntPtr arr, int index, IntPtr value)
    {
      CheckIndex(arr, index, true);
      IntPtr header = Header(arr);
      int n = Marshal.ReadInt32(header, 12);
      if (n == Marshal.ReadInt32(header, 8))
      {
        IntPtr grown = NewBuffer(n + Marshal.ReadInt32(header, 4));
        for (int i = 0; i < n; i++)
          Marshal.WriteIntPtr(grown, HeaderSize + i * IntPtr.Size, Marshal.ReadIntPtr(header, HeaderSize + i * IntPtr.Size));
        ReleaseBuffer(header, false);
        header = grown;
        Marshal.WriteIntPtr(arr, header + HeaderSize);
      }
      for (int i = n; i > index; i--)
        Marshal.WriteIntPtr(header, HeaderSize + i * IntPtr.Size, Marshal.ReadIntPtr(header, HeaderSize + (i - 1) * IntPtr.Size));
      Marshal.WriteIntPtr(header, HeaderSize + index * IntPtr.Size, value);
      Marshal.WriteInt32(header, 12, n + 1);
    }

    public static void RemoveAt(IntPtr arr, int index)
    {
      CheckIndex(arr, index, false);
      IntPtr header = Header(arr);
      int n = Marshal.ReadInt32(header, 12);
      for (int i = index; i < n - 1; i++)
        Marshal.WriteIntPtr(header, HeaderSize + i * IntPtr.Size, Marshal.ReadIntPtr(header, HeaderSize + (i + 1) * IntPtr.Size));
      Marshal.WriteInt32(header, 12, n - 1);
    }

    public static void Clear(IntPtr arr)
    {
      Marshal.WriteInt32(Header(arr), 12, 0);
    }

    static void CheckIndex(IntPtr arr, int index, bool end)
    {
      int n = Count(arr);
      if (index < 0 || index > n || (index == n && !end))
        throw new ArgumentOutOfRangeException("index");
    }

    /// <summary>
    /// Drops one reference of the buffer whose header is given; at zero the elements are released
    /// (when asked) and the buffer is freed. A buffer already freed is ignored.
    /// </summary>
    public static void ReleaseBuffer(IntPtr header, bool releaseElements)
    {
      lock (s_lock)
      {
        if (!s_buffers.Contains(header))
          return;
        int refs = Marshal.ReadInt32(header, 0) - 1;
        Marshal.WriteInt32(header, 0, refs);
        if (refs > 0)
          return;
        s_buffers.Remove(header);
      }
      if (releaseElements)
      {
        int n = Marshal.ReadInt32(header, 12);
        for (int i = 0; i < n; i++)
          NativeObjects.Release(Marshal.ReadIntPtr(header, HeaderSize + i * IntPtr.Size));
      }
      Marshal.FreeHGlobal(header);
    }

    /// <summary>Releases the array's buffer and clears its data pointer.</summary>
    public static void DisposeArray(IntPtr arr)
    {
      IntPtr data = Marshal.ReadIntPtr(arr);
      if (data == IntPtr.Zero)
        return;
      ReleaseBuffer(data - HeaderSize, false);
      Marshal.WriteIntPtr(arr, IntPtr.Zero);
    }
  }

  /// <summary>Native strings: an object of class "OdStringData" holding the text.</summary>
  public static class NativeStrings
  {
    sealed class StringData : IDisposable
    {
      public string Value;
      public IntPtr Chars;

      public void Dispose()
      {
        if (Chars != IntPtr.Zero)
          Marshal.FreeHGlobal(Chars);
        Chars = IntPtr.Zero;
      }
    }

    public static IntPtr Create(string value)
    {
      return NativeObjects.Create("OdStringData", 16, new StringData { Value = value ?? "" });
    }

    public static string Value(IntPtr data)
    {
      StringData s = NativeObjects.GetState(data) as StringData;
      return s == null ? null : s.Value;
    }

    /// <summary>The text as zero-terminated UTF-16, made on first use and kept with the string.</summary>
    public static IntPtr Chars(IntPtr data)
    {
      StringData s = (StringData)NativeObjects.GetState(data);
      if (s.Chars == IntPtr.Zero)
        s.Chars = Marshal.StringToHGlobalUni(s.Value);
      return s.Chars;
    }
  }

  /// <summary>Native lists of pointers, one per list address.</summary>
  public static class NativeLists
  {
    static readonly Dictionary<IntPtr, List<IntPtr>> s_lists = new Dictionary<IntPtr, List<IntPtr>>();

    public static void Add(IntPtr list, IntPtr item)
    {
      lock (s_lists)
      {
        List<IntPtr> items;
        if (!s_lists.TryGetValue(list, out items))
          s_lists.Add(list, items = new List<IntPtr>());
        items.Add(item);
      }
    }

    public static void Clear(IntPtr list)
    {
      lock (s_lists)
        s_lists.Remove(list);
    }
  }
}
