using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  // Types that TD_Mgd's Module1 keeps behind GC handles; nothing else uses them.
  [Wrapper("OdGiDrawable")]
  public abstract class Drawable : RXObject
  {
  }

  [Wrapper("OdGiContext")]
  public abstract class Context : RXObject
  {
  }
}
