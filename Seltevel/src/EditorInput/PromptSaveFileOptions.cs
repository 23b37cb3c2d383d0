/*
 * Save-file prompt options; the constructor sets Flags to 1.
 */
using System;

namespace Seltevel.EditorInput {
public class PromptSaveFileOptions : PromptFileOptions {
  public PromptSaveFileOptions (String msg) : base(msg) {
    Flags = 1;
  }
}
}
