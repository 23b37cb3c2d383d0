/*
 * Event data for objects removed from a selection. Like the added-objects event data, it wraps the
 * full selection and the removed sub-selection in delay-marshalled sets. It also keeps raw
 * pointers to the native remove-index buffers. Dispose disposes both wrappers and nulls every
 * field, after which RemovedObjects and Selection return null.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Seltevel.EditorInput
{
  public sealed class SelectionRemovedEventArgs : EventArgs, IDisposable
  {
    private SelectionFlags m_flags;
    private unsafe RemoveIndexBuffer* m_pRemoveIndeces;
    private unsafe RemoveSubentIndexBuffer* m_pRemoveSubentIndeces;
    private SelectionSetDelayMarshalled m_removedObjects;
    private SelectionSetDelayMarshalled m_selection;

    internal unsafe SelectionRemovedEventArgs(int ssgetFlags, AcEdSelectionSetService* service, NativeSelectionSet* selectionSet, NativeSelectionSet* subSelectionSet, RemoveIndexBuffer* removeIndexes, RemoveSubentIndexBuffer* removeSubentIndeces)
    {
      m_flags = (SelectionFlags) ssgetFlags;
      m_selection = new SelectionSetDelayMarshalled(selectionSet, service, false);
      // The sub-selection is passed true and becomes RemovedObjects. The full selection is passed
      // false.
      m_removedObjects = new SelectionSetDelayMarshalled(subSelectionSet, service, true);
      // The index buffers are only stored here. ReleaseSelectionSets clears these pointers without
      // freeing what they point to.
      m_pRemoveIndeces = removeIndexes;
      m_pRemoveSubentIndeces = removeSubentIndeces;
    }

    private unsafe void ReleaseSelectionSets()
    {
      SelectionSetDelayMarshalled selection;
      SelectionSetDelayMarshalled removedObjects;
      // The null checks and clearing make repeated Dispose calls harmless.
      if ((removedObjects = m_removedObjects) != null)
        removedObjects.Dispose();
      m_removedObjects = null;
      if ((selection = m_selection) != null)
        selection.Dispose();
      m_selection = null;
      m_pRemoveIndeces = null;
      m_pRemoveSubentIndeces = null;
      // Keeps this instance reachable until the native pointers have been cleared.
      GC.KeepAlive(this);
    }

    public SelectionSet RemovedObjects
    {
      get
      {
        return m_removedObjects;
      }
    }

    public SelectionFlags Flags
    {
      get
      {
        return m_flags;
      }
    }

    public SelectionSet Selection
    {
      get
      {
        return m_selection;
      }
    }

    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        ReleaseSelectionSets();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
