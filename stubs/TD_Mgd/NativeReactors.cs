// Stands in for the native CAD host: the two database reactors behind the managed database events.
// Each keeps a reference count per event bit (64 ints) for the database it is attached to.
using System;
using System.Runtime.InteropServices;
using Teigha.Stub;

/// <summary>Counts per event bit; shared by both reactor records.</summary>
internal static class ReactorCounts
{
  internal static unsafe IntPtr Create(string className, OdDbDatabase* db)
  {
    return NativeObjects.Create(className, 64 * sizeof(int), (IntPtr)db);
  }

  internal static unsafe void AddRef(IntPtr reactor, long mask)
  {
    int* counts = (int*)reactor;
    for (int bit = 0; bit < 64; bit++)
      if ((mask & (1L << bit)) != 0)
        counts[bit]++;
  }

  /// <summary>Drops one count of each bit in the mask (all counts for -1); returns the total left.</summary>
  internal static unsafe int Release(IntPtr reactor, long mask)
  {
    int* counts = (int*)reactor;
    int left = 0;
    for (int bit = 0; bit < 64; bit++)
    {
      if (mask == -1L)
        counts[bit] = 0;
      else if ((mask & (1L << bit)) != 0 && counts[bit] > 0)
        counts[bit]--;
      left += counts[bit];
    }
    return left;
  }
}

/// <summary>The reactor of the events on the database itself.</summary>
internal struct CDatabaseReactorImpl
{
  internal static unsafe CDatabaseReactorImpl* create(OdDbDatabase* db) { return (CDatabaseReactorImpl*)ReactorCounts.Create("CDatabaseReactorImpl", db); }
  internal static unsafe void addRef(CDatabaseReactorImpl* r, long mask) { ReactorCounts.AddRef((IntPtr)r, mask); }
  internal static unsafe int release(CDatabaseReactorImpl* r, long mask) { return ReactorCounts.Release((IntPtr)r, mask); }
  internal static unsafe void destroy(CDatabaseReactorImpl* r) { NativeObjects.Free((IntPtr)r); }
}

/// <summary>The reactor of the events on the database's objects and operations.</summary>
internal struct CUnMgdDatabaseEventImpl
{
  internal static unsafe CUnMgdDatabaseEventImpl* create(OdDbDatabase* db) { return (CUnMgdDatabaseEventImpl*)ReactorCounts.Create("CUnMgdDatabaseEventImpl", db); }
  internal static unsafe void addRef(CUnMgdDatabaseEventImpl* r, long mask) { ReactorCounts.AddRef((IntPtr)r, mask); }
  internal static unsafe int release(CUnMgdDatabaseEventImpl* r, long mask) { return ReactorCounts.Release((IntPtr)r, mask); }
  internal static unsafe void destroy(CUnMgdDatabaseEventImpl* r) { NativeObjects.Free((IntPtr)r); }
}
