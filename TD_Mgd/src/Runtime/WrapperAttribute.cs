using System;

namespace Teigha.Runtime
{
  /// <summary>
  /// Names the native class that a managed type wraps.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false, AllowMultiple = false)]
  public sealed class WrapperAttribute : Attribute
  {
    readonly string m_name;

    public WrapperAttribute(string name)
    {
      m_name = name;
    }

    public string Name { get { return m_name; } }
  }
}
