using System;
using System.Runtime.InteropServices;
using Teigha.DatabaseServices;

namespace Seltevel.EditorInput {
internal sealed partial class SelectionSetDelayMarshalled {
  /// <summary>
  /// Wraps a native selection set handed to a selection event; the ids are read now, each
  /// SelectedObject only when asked for. With autoDelete the set is freed on Dispose.
  /// </summary>
  internal unsafe SelectionSetDelayMarshalled (NativeSelectionSet * selectionSet, AcEdSelectionSetService * service, [MarshalAs(UnmanagedType.U1)] Boolean autoDelete) : base(new IntPtr(selectionSet), autoDelete) {
    m_ssService = service;
    Int32 count = MgdAcEditorReactorDispatcher.acedSSLength(selectionSet);
    m_ids = new ObjectId[count];
    for (Int32 i = 0; i < count; i = i + 1) {
      m_ids[i] = SelectionSetFullyMarshalled.ReadEntry(selectionSet, i).ObjectId;
    }
  }
  
  public sealed override unsafe SelectedObject this[Int32 idx] {
    get {
      if (idx < 0 || idx >= m_ids.Length) {
        throw new ArgumentOutOfRangeException("idx");
      }
      return SelectionSetFullyMarshalled.ReadEntry((NativeSelectionSet *) UnmanagedObject.ToPointer(), idx);
    }
  }
  
  protected sealed override unsafe void DeleteUnmanagedObject () {
    MgdAcEditorReactorDispatcher.acedSSFree((NativeSelectionSet *) UnmanagedObject.ToPointer());
  }
}
}
