/*
 * Adds two switches to file prompt options, each stored as a bit of the inherited Flags: bit 3 for
 * SearchPathW, and bit 6, inverted, for TransferRemoteFiles.
 */
using System;
using System.Runtime.InteropServices;

namespace Seltevel.EditorInput {
public class PromptOpenFileOptions : PromptFileOptions {
  public PromptOpenFileOptions (String msg) : base(msg) {
  }
  
  public Boolean SearchPathW {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return (Flags >> 3 & 1) != 0;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      if (value) {
        Flags |= 8;
      } else {
        Flags &= -9;
      }
    }
  }
  
  public Boolean TransferRemoteFiles {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return (~Flags >> 6 & 1) != 0;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      // Setting false also clears bit 7 with mask -129; setting true leaves bit 7 as it is.
      if (value) {
        Flags &= -65;
      } else {
        Flags |= 64;
        Flags &= -129;
      }
    }
  }
}
}
