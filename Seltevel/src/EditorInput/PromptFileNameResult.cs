/*
 * Result of a file dialog: the status and chosen name go to the base result, and the read-only
 * choice is kept as given.
 */
using System;
using System.Runtime.InteropServices;

namespace Seltevel.EditorInput {
public class PromptFileNameResult : PromptResult {
  private String[] m_hFilesNamesArray;
  private Boolean m_readOn;
  
  internal unsafe PromptFileNameResult (Int32 sts, Char * res, [MarshalAs(UnmanagedType.U1)] Boolean readOn) : base(sts, res) {
    m_hFilesNamesArray = null;
    m_readOn = readOn;
  }
  
  public Boolean ReadOnly {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return m_readOn;
    }
  }
}
}
