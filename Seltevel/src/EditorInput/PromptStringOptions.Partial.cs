namespace Seltevel.EditorInput
{
  public sealed partial class PromptStringOptions
  {
    /// <summary>
    /// Asks for a text; without AllowSpaces a space ends it. An empty reply gives the default
    /// value when one is set, else an empty text.
    /// </summary>
    protected internal override unsafe PromptResult DoIt()
    {
      string s;
      InitGet();
      int rc = MgdAcEditorReactorDispatcher.acedGetString(m_spaces ? 1 : 0, FormatPrompt(), out s);
      s = (string)ApplyDefaults(&rc, ref s, s);
      return new PromptResult((PromptStatus)rc, s);
    }
  }
}
