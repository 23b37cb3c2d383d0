namespace Teigha.Runtime
{
  // Types that TD_Mgd's Module1 keeps behind GC handles; nothing else uses them.
  [Wrapper("OdRxDynamicLinker")]
  public sealed class DynamicLinker : RXObject
  {
  }

  [Wrapper("OdRxModule")]
  public class Module : RXObject
  {
  }

  public abstract class StreamBuf : RXObject
  {
  }
}
