/*
 * Numeric prompt options for a plain double. It adds only a typed DefaultValue over the untyped
 * default kept by the base class.
 */
using System.Runtime.CompilerServices;

namespace Seltevel.EditorInput
{
  public sealed partial class PromptDoubleOptions : PromptNumericalOptions
  {
    public PromptDoubleOptions(string msg) : base(msg)
    {
    }

    public double DefaultValue
    {
      get
      {
        object temp = DefaultValWorker;
        // The exact type is checked, so a default stored as any other type, such as an int, reads
        // back as 0 rather than being converted.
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
