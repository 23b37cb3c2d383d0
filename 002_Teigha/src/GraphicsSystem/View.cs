using System;
using Teigha.Runtime;

namespace Teigha.GraphicsSystem
{
  [Wrapper("OdGsView")]
  public class View : RXObject
  {
    protected internal View(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  [Flags]
  public enum ViewUpdateFlags
  {
    None = 0,
    UpdateContent = 1,
    UpdateView = 2,
  }
}
