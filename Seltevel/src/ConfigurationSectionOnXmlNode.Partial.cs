/*
 * Maps a configuration section onto an XML DOM node: subsections are child nodes found by name,
 * and properties are attributes. ChildNode's last argument chooses between creating a missing
 * child (Create) and returning null (Open). Children inherit m_readOnly, which is checked before
 * creating or writing.
 */
using System;
using MSXML2;
using Seltevel.ApplicationServices;

unsafe internal sealed partial class ConfigurationSectionOnXmlNode
{
  public IConfigurationSection CreateSubsection(string name)
  {
    throwIfReadOnly();
    return new ConfigurationSectionOnXmlNode(XmlNodeModule.ChildNode(m_node, name, true), m_readOnly);
  }

  /// <summary>
  /// Returns null when the node has no child of that name.
  /// </summary>
  public IConfigurationSection OpenSubsection(string name)
  {
    IXMLDOMNode* node = XmlNodeModule.ChildNode(m_node, name, false);
    return node == null ? null : new ConfigurationSectionOnXmlNode(node, m_readOnly);
  }

  public object ReadProperty(string name, object defaultValue)
  {
    return XmlNodeModule.GetAttribute(m_node, name, defaultValue);
  }

  public void WriteProperty(string name, object value)
  {
    throwIfReadOnly();
    XmlNodeModule.SetAttribute(m_node, name, value);
  }
}
