using System;

namespace Teigha.Runtime
{
  /// <summary>
  /// Wrapper of a native progress meter.
  /// </summary>
  [Wrapper("OdDbHostAppProgressMeter")]
  public class ProgressMeter : DisposableWrapper
  {
    public ProgressMeter()
      : base(Teigha.Stub.NativeObjects.Create("OdDbHostAppProgressMeter", 16, null), true)
    {
    }
  }
}
