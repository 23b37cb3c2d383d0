using System;

namespace Teigha.Runtime
{
  /// <summary>
  /// Runtime class of a native class; RXObject.GetClass gives one instance per class name.
  /// </summary>
  public class RXClass : RXObject
  {
    readonly string m_name;

    internal RXClass(string name)
      : base(Teigha.Stub.NativeObjects.Create("OdRxClass", 16, name), false)
    {
      m_name = name;
    }

    public string Name { get { return m_name; } }
  }
}
