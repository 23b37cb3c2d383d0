/*
 * A selection set over a native set: the ids sit in an array, and each entry object is read from
 * the native set when the indexer asks for it. Enumeration goes through SelectedObjectEnumerator
 * and that indexer, while Count and GetObjectIds read the id array.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Teigha.DatabaseServices;

namespace Seltevel.EditorInput {
internal sealed partial class SelectionSetDelayMarshalled : SelectionSet {
  private Boolean m_bIsSubIndex;
  private ObjectId[] m_ids;
  private unsafe AcEdSelectionSetService * m_ssService;
  
  internal SelectionSetDelayMarshalled (IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] Boolean autoDelete) : base(unmanagedPointer, autoDelete) {
  }
  
  private unsafe void ReleaseNative () {
    m_ssService = null;
    m_ids = null;
  }
  
  public sealed override global::System.Collections.IEnumerator GetEnumerator () {
    return new SelectedObjectEnumerator(this);
  }
  
  public sealed override ObjectId[] GetObjectIds () {
    // Returns the held array itself rather than a copy; after an explicit Dispose it is null.
    return m_ids;
  }
  
  public sealed override Int32 Count {
    get {
      return m_ids.Length;
    }
  }
  
  [HandleProcessCorruptedStateExceptions]
  protected sealed override void Dispose ([MarshalAs(UnmanagedType.U1)] Boolean disposing) {
    // Managed fields are cleared only on explicit disposal; finally makes the base dispose still
    // run if clearing throws.
    if (disposing) {
      try {
        ReleaseNative();
      }
      finally {
        base.Dispose(true);
      }
    } else {
      base.Dispose(false);
    }
  }
}
}
