// Stands in for the native CAD host: native objects of TD_Mgd are blocks of unmanaged memory whose
// state is kept here (pointer -> class name, reference count, state object).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Teigha.Stub
{
  /// <summary>
  /// The registry of stand-in native objects. Other stand-ins create native objects of a given
  /// class name here, so RXObject.Create can wrap them in the managed type with that [Wrapper] name.
  /// </summary>
  public static class NativeObjects
  {
    sealed class Entry
    {
      public string ClassName;
      public int RefCount;
      public object State;
      public IntPtr Id;
    }

    static readonly object s_lock = new object();
    static readonly Dictionary<IntPtr, Entry> s_objects = new Dictionary<IntPtr, Entry>();

    /// <summary>
    /// Allocates a zeroed block of at least 16 bytes for a native object of the class, with one
    /// reference and the given state.
    /// </summary>
    public static IntPtr Create(string className, int size, object state)
    {
      int n = Math.Max(size, 16);
      IntPtr p = Marshal.AllocHGlobal(n);
      for (int i = 0; i < n; i++)
        Marshal.WriteByte(p, i, 0);
      lock (s_lock)
        s_objects.Add(p, new Entry { ClassName = className, RefCount = 1, State = state });
      return p;
    }

    public static IntPtr Create(string className)
    {
      return Create(className, 16, null);
    }

    public static bool Exists(IntPtr p)
    {
      lock (s_lock)
        return s_objects.ContainsKey(p);
    }

    /// <summary>The class name of the object, or null for a pointer the registry does not know.</summary>
    public static string ClassName(IntPtr p)
    {
      lock (s_lock)
      {
        Entry e;
        return s_objects.TryGetValue(p, out e) ? e.ClassName : null;
      }
    }

    public static object GetState(IntPtr p)
    {
      lock (s_lock)
      {
        Entry e;
        return s_objects.TryGetValue(p, out e) ? e.State : null;
      }
    }

    public static void SetState(IntPtr p, object state)
    {
      lock (s_lock)
        Find(p).State = state;
    }

    public static int AddRef(IntPtr p)
    {
      lock (s_lock)
        return ++Find(p).RefCount;
    }

    /// <summary>
    /// Drops one reference; at zero the block is freed. Returns the references left; a pointer the
    /// registry does not know (or null) is ignored and gives 0.
    /// </summary>
    public static int Release(IntPtr p)
    {
      Entry e;
      lock (s_lock)
      {
        if (p == IntPtr.Zero || !s_objects.TryGetValue(p, out e))
          return 0;
        if (--e.RefCount > 0)
          return e.RefCount;
        s_objects.Remove(p);
      }
      IDisposable d = e.State as IDisposable;
      if (d != null)
        d.Dispose();
      Marshal.FreeHGlobal(p);
      return 0;
    }

    /// <summary>
    /// Forgets the object (its state is disposed) without freeing its memory: a destructor.
    /// </summary>
    public static void Destroy(IntPtr p)
    {
      Entry e;
      lock (s_lock)
      {
        if (!s_objects.TryGetValue(p, out e))
          return;
        s_objects.Remove(p);
      }
      IDisposable d = e.State as IDisposable;
      if (d != null)
        d.Dispose();
    }

    /// <summary>Destroys the object and frees its memory, whatever its reference count.</summary>
    public static void Free(IntPtr p)
    {
      if (p == IntPtr.Zero)
        return;
      Destroy(p);
      Marshal.FreeHGlobal(p);
    }

    /// <summary>
    /// The object, with one more reference, when its class is the one the class object names;
    /// otherwise IntPtr.Zero.
    /// </summary>
    public static IntPtr QueryX(IntPtr p, IntPtr rxClass)
    {
      string name = GetState(rxClass) as string;
      if (name == null || ClassName(p) != name)
        return IntPtr.Zero;
      AddRef(p);
      return p;
    }

    /// <summary>The object id given to the object (IntPtr.Zero while it has none).</summary>
    public static IntPtr GetId(IntPtr p)
    {
      lock (s_lock)
      {
        Entry e;
        return s_objects.TryGetValue(p, out e) ? e.Id : IntPtr.Zero;
      }
    }

    /// <summary>Gives the object an id: a native stub block of class "OdDbStub" naming it.</summary>
    public static IntPtr AssignId(IntPtr p)
    {
      lock (s_lock)
      {
        Entry e = Find(p);
        if (e.Id == IntPtr.Zero)
        {
          e.Id = Marshal.AllocHGlobal(16);
          Marshal.WriteIntPtr(e.Id, p);
          Marshal.WriteInt64(e.Id, 8, 0);
        }
        return e.Id;
      }
    }

    /// <summary>
    /// The database's transaction manager: one native object per database, made on first use; each
    /// call hands out one more reference (the database keeps its own).
    /// </summary>
    public static IntPtr DatabaseTransactionManager(IntPtr database)
    {
      DatabaseState s = Database(database);
      lock (s_lock)
      {
        if (s.TransactionManager == IntPtr.Zero)
          s.TransactionManager = Create("AcDbTransactionManager", 16, database);
        AddRef(s.TransactionManager);
        return s.TransactionManager;
      }
    }

    /// <summary>The id of the database's model space block record, made on first use.</summary>
    public static IntPtr DatabaseModelSpaceId(IntPtr database)
    {
      DatabaseState s = Database(database);
      lock (s_lock)
      {
        if (s.ModelSpace == IntPtr.Zero)
          s.ModelSpace = Create("AcDbBlockTableRecord", 16, "*Model_Space");
      }
      return AssignId(s.ModelSpace);
    }

    static DatabaseState Database(IntPtr database)
    {
      lock (s_lock)
      {
        Entry e = Find(database);
        if (e.State == null)
          e.State = new DatabaseState();
        return (DatabaseState)e.State;
      }
    }

    static Entry Find(IntPtr p)
    {
      Entry e;
      if (!s_objects.TryGetValue(p, out e))
        throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NullObjectPointer);
      return e;
    }
  }

  /// <summary>State of a stand-in database: its transaction manager and model space.</summary>
  public sealed class DatabaseState
  {
    public IntPtr TransactionManager;
    public IntPtr ModelSpace;
  }

  /// <summary>
  /// State of a stand-in MText: what was set, and extents measured from it (each line is
  /// chars × height × 0.6 wide; lines are height × 5/3 apart, the last one height high).
  /// </summary>
  public sealed class MTextState
  {
    public const double DefaultHeight = 2.5;
    public const double WidthFactor = 0.6;

    public double TextHeight;
    public IntPtr TextStyleId;
    public string Contents = "";

    public void SetDatabaseDefaults()
    {
      TextHeight = DefaultHeight;
      TextStyleId = IntPtr.Zero;
    }

    string[] Lines { get { return (Contents ?? "").Replace("\\P", "\n").Split('\n'); } }

    public double ActualWidth
    {
      get
      {
        int longest = 0;
        foreach (string line in Lines)
          longest = Math.Max(longest, line.Length);
        return longest * TextHeight * WidthFactor;
      }
    }

    public double ActualHeight
    {
      get
      {
        string[] lines = Lines;
        if (lines.Length == 1 && lines[0].Length == 0)
          return 0.0;
        return TextHeight + (lines.Length - 1) * TextHeight * 5.0 / 3.0;
      }
    }
  }
}
