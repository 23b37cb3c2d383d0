/*
 * Event data for objects added to a selection. The constructor wraps two native selection sets in
 * delay-marshalled managed sets: the objects just added and the selection as a whole. Dispose
 * releases both wrappers and clears the service pointer, after which AddedObjects and Selection
 * return null.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Seltevel.EditorInput
{
  public sealed class SelectionAddedEventArgs : EventArgs, IDisposable
  {
    private SelectionSetDelayMarshalled m_addedObjects;
    private SelectionFlags m_flags;
    private SelectionSetDelayMarshalled m_selection;
    private unsafe AcEdSelectionSetService* m_ssService;

    internal unsafe SelectionAddedEventArgs(int ssgetFlags, AcEdSelectionSetService* service, NativeSelectionSet* selectionSet, NativeSelectionSet* subSelectionSet)
    {
      // The sub-selection pointer becomes AddedObjects and is passed true. The full selection is
      // passed false.
      m_addedObjects = new SelectionSetDelayMarshalled(subSelectionSet, service, true);
      m_flags = (SelectionFlags) ssgetFlags;
      m_selection = new SelectionSetDelayMarshalled(selectionSet, service, false);
      m_ssService = service;
    }

    private unsafe void ReleaseSelectionSets()
    {
      SelectionSetDelayMarshalled selection;
      SelectionSetDelayMarshalled addedObjects;
      // Each wrapper is disposed only if it is still present, and the field is then nulled. A
      // second Dispose call therefore does nothing.
      if ((addedObjects = m_addedObjects) != null)
        addedObjects.Dispose();
      m_addedObjects = null;
      if ((selection = m_selection) != null)
        selection.Dispose();
      m_selection = null;
      m_ssService = null;
      // Keeps this instance reachable until the release steps have finished.
      GC.KeepAlive(this);
    }

    public SelectionSet AddedObjects
    {
      get
      {
        return m_addedObjects;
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
      // With false nothing is released, because only the managed wrappers are freed here.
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
