using System.Runtime.CompilerServices;

namespace Seltevel.EditorInput
{
  public sealed class PromptDoubleOptions : PromptNumericalOptions
  {
    public PromptDoubleOptions(string msg) : base(msg)
    {
    }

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

    /// <summary>
    /// Only an exact boxed double reads back. Any other stored type yields 0.
    /// </summary>
    public double DefaultValue
    {
      get
      {
        object temp = DefaultValWorker;
        if (temp.GetType() == typeof(double))
          return (double)temp;
        return 0;
      }
      set
      {
        DefaultValWorker = value;
      }
    }
  }
}
