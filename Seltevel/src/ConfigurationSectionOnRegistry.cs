/*
 * Wraps a native registry key handle as a configuration section and records whether writes are
 * refused. Dispose(true) runs Cleanup, which calls Close. Close releases the key and then sets the
 * handle to null, so a second Close or Dispose does nothing.
 */
using System;
using System.Runtime.InteropServices;

unsafe internal sealed partial class ConfigurationSectionOnRegistry : Seltevel.ApplicationServices.IConfigurationSection
{
  public ConfigurationSectionOnRegistry(HKEY__* hKey, bool readOnly)
  {
    m_hKey = hKey;
    m_readOnly = readOnly;
  }

  private void Cleanup()
  {
    Close();
  }

  public void Close()
  {
    HKEY__* hKey = this.m_hKey;
    if (hKey != null)
    {
      // A nonzero result throws before the handle is cleared, so after a failed close the handle
      // stays set.
      if (SeltevelModule.RegCloseKey(hKey) != 0)
        Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
      this.m_hKey = null;
    }
    GC.KeepAlive(this);
  }

  public bool IsReadOnly { get { return m_readOnly; } }

  private void throwIfReadOnly()
  {
    if (m_readOnly)
      throw new System.InvalidOperationException("Registry item is read only.");
  }

  protected void Dispose(bool disposing)
  {
    if  (disposing)
        Cleanup();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  private HKEY__* m_hKey;
  private bool m_readOnly;
}
