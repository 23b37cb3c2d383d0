/*
 * Maps a configuration section onto an open registry key: subsections are subkeys reached from
 * m_hKey, and properties are its values. New sections inherit m_readOnly. CreateSubsection and
 * WriteProperty call throwIfReadOnly before touching the registry, while reads and opens do not.
 */
using System;
using Seltevel.ApplicationServices;

unsafe internal sealed partial class ConfigurationSectionOnRegistry
{
  public IConfigurationSection CreateSubsection(string name)
  {
    throwIfReadOnly();
    return new ConfigurationSectionOnRegistry(SeltevelModule.RegCreateKey(m_hKey, name), m_readOnly);
  }

  /// <summary>
  /// Returns null when the key does not exist.
  /// </summary>
  public IConfigurationSection OpenSubsection(string name)
  {
    HKEY__* hKey = SeltevelModule.RegOpenKey(m_hKey, name);
    return hKey == null ? null : new ConfigurationSectionOnRegistry(hKey, m_readOnly);
  }

  public object ReadProperty(string name, object defaultValue)
  {
    return SeltevelModule.RegQueryValue(m_hKey, name, defaultValue);
  }

  public void WriteProperty(string name, object value)
  {
    throwIfReadOnly();
    SeltevelModule.RegSetValue(m_hKey, name, value);
  }
}
