using System;
using Teigha.Runtime;

namespace Seltevel.ApplicationServices {

  /// <summary>
  /// Specify the  name of a user configuration dialog's section.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple=false, Inherited=false)]
  public sealed class ConfigurationSectionNameAttribute : Attribute
  {

    /// <summary>
    /// Set once in the constructor and never changed; a null name is stored as given.
    /// </summary>
    private string m_name;

    /// <summary>
    /// Initializes a new instance of the
    /// ConfigurationSectionNameAttribute class.
    /// </summary>
    /// <param name="name">
    /// The dialog's section name.
    /// </param>
    public ConfigurationSectionNameAttribute(string name) { m_name = name; }

    /// <summary>
    /// Gets the section name.
    /// </summary>
    /// <value>
    /// The section name.
    /// </value>
    public string Name { get { return m_name; } }
  }
}
