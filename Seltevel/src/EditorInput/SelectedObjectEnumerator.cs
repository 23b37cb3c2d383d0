/*
 * Walks a delay-marshalled selection set by index, starting before the first entry; Current reads
 * the entry from the set each time it is asked.
 */
using System;
using System.Runtime.InteropServices;

namespace Seltevel.EditorInput {
internal class SelectedObjectEnumerator : global::System.Collections.IEnumerator {
  private SelectionSetDelayMarshalled m_col;
  private Int32 m_idx;
  
  public SelectedObjectEnumerator (SelectionSetDelayMarshalled selSet) {
    m_col = selSet;
    m_idx = -1;
  }
  
  [return: MarshalAs(UnmanagedType.U1)]
  public virtual Boolean MoveNext () {
    m_idx = m_idx + 1;
    return m_idx < m_col.Count;
  }
  
  public virtual void Reset () {
    m_idx = -1;
  }
  
  public virtual Object Current {
    get {
      if (m_idx >= 0) {
        Int32 index = m_idx;
        if (index < m_col.Count) {
          return m_col[index];
        }
      }
      // Reached before the first MoveNext, or once MoveNext has moved past the last entry.
      throw new InvalidOperationException();
    }
  }
}
}
