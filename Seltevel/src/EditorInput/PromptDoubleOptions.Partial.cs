/*
 * Runs a real-number prompt: flags and keywords are set up first, then the native read runs, then
 * keyword text and defaults are applied to its code.
 */
namespace Seltevel.EditorInput
{
  public sealed partial class PromptDoubleOptions
  {
    /// <summary>
    /// Asks for a real number.
    /// </summary>
    protected internal override unsafe PromptResult DoIt()
    {
      double val = 0;
      InitGet();
      int rc = MgdAcEditorReactorDispatcher.acedGetReal(FormatPrompt(), &val);
      string s = KeywordInput(rc);
      val = (double)ApplyDefaults(&rc, ref s, val);
      return new PromptDoubleResult(rc, s, val);
    }
  }
}
