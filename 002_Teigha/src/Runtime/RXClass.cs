using System;

namespace Teigha.Runtime
{
  /// <summary>
  /// Runtime class of a native class; RXObject.GetClass gives one instance per class name.
  /// </summary>
  [Wrapper("OdRxClass")]
  public class RXClass : RXObject
  {
    readonly string m_name;

    internal RXClass(string name)
      : base(Teigha.Stub.NativeObjects.Create("OdRxClass", 16, name), false)
    {
      m_name = name;
    }

    protected internal RXClass(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
      m_name = Teigha.Stub.NativeObjects.GetState(unmanagedPointer) as string;
    }

    public string Name { get { return m_name; } }

    public override string ToString()
    {
      return m_name;
    }
  }
}
