using System;

namespace Seltevel.EditorInput {
public abstract partial class PromptFileOptions {
  /// <summary>
  /// Shows the host's file dialog. The read-only box is never offered to these options, so the
  /// result is never read-only.
  /// </summary>
  internal unsafe PromptFileNameResult DoIt () {
    String name;
    Int32 rc = MgdAcEditorReactorDispatcher.acedGetFileNavDialog(GetDialogCaption(), m_hInitDirectory, m_hInitFileName, GetExtensions(), GetDialogName(), m_flags, out name);
    fixed (Char * p = name ?? String.Empty) {
      return new PromptFileNameResult(rc, p, false);
    }
  }
}
}
