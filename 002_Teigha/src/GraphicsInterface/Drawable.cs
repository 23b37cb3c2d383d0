using System;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiDrawable")]
  public abstract class Drawable : RXObject
  {
    protected Drawable()
    {
    }

    protected internal Drawable(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  [Wrapper("OdGiContext")]
  public abstract class Context : RXObject
  {
    protected Context()
    {
    }

    protected internal Context(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
