/*
 * Wraps a raw XML DOM node pointer as a configuration section with a read-only flag; disposal runs
 * from Dispose through Dispose(bool) and Cleanup to Close.
 */
using System;
using MSXML2;

unsafe internal sealed partial class ConfigurationSectionOnXmlNode : Seltevel.ApplicationServices.IConfigurationSection
{
  public ConfigurationSectionOnXmlNode(IXMLDOMNode* node, bool readOnly)
  {
    m_node = node;
    m_readOnly = readOnly;
  }

  private void Cleanup()
  {
    Close();
  }

  /// <summary>
  /// Only forgets the node pointer; no COM release happens here, and repeated calls are harmless.
  /// </summary>
  public void Close()
  {
    if (m_node != null)
      m_node = null;
  }

  public bool IsReadOnly { get { return m_readOnly; } }

  /// <summary>
  /// Guard for writes: throws InvalidOperationException when the section was built with readOnly
  /// true.
  /// </summary>
  private void throwIfReadOnly()
  {
    if (m_readOnly)
      throw new System.InvalidOperationException("XML file is read only.");
  }

  /// <summary>
  /// Only the disposing path clears the node; a false argument does nothing.
  /// </summary>
  protected void Dispose(bool disposing)
  {
    if (disposing)
        Cleanup();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  private IXMLDOMNode* m_node;
  private bool m_readOnly;
}
