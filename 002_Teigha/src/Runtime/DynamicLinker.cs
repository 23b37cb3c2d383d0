using System;

namespace Teigha.Runtime
{
  [Wrapper("OdRxDynamicLinker")]
  public sealed class DynamicLinker : RXObject
  {
    internal DynamicLinker(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  [Wrapper("OdRxModule")]
  public class Module : RXObject
  {
    protected internal Module(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  public abstract class StreamBuf : RXObject
  {
    protected internal StreamBuf(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
