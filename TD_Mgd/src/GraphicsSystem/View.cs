using System;
using Teigha.Runtime;

namespace Teigha.GraphicsSystem
{
  [Wrapper("OdGsView")]
  public class View : RXObject
  {
  }

  /// <summary>
  /// The values combine bitwise. Because None is 0, HasFlag(None) is always true.
  /// </summary>
  [Flags]
  public enum ViewUpdateFlags
  {
    None = 0,
    UpdateContent = 1,
  }
}
