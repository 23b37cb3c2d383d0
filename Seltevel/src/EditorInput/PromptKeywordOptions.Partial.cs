namespace Seltevel.EditorInput
{
  public sealed partial class PromptKeywordOptions
  {
    /// <summary>
    /// Asks for one of the keywords and gives its global name; an empty reply gives the default
    /// keyword when there is one.
    /// </summary>
    protected internal override unsafe PromptResult DoIt()
    {
      string s;
      InitGet();
      int rc = MgdAcEditorReactorDispatcher.acedGetKword(FormatPrompt(), out s);
      ApplyDefaults(&rc, ref s);
      // The default keyword is the answer of a keyword prompt, not an interruption of it.
      if (rc == (int)PromptStatus.Keyword)
        rc = (int)PromptStatus.OK;
      return new PromptResult((PromptStatus)rc, s);
    }
  }
}
