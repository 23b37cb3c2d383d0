/*
 * Passes palette load and save handlers the configuration section for the event, stored as given
 * and exposed read-only.
 */
namespace Seltevel.Windows
{
  using global::System;
  using global::System.ComponentModel;
  using global::System.Runtime.CompilerServices;
  using global::Seltevel.ApplicationServices;

  public sealed class PalettePersistEventArgs : EventArgs
  {
    private IConfigurationSection m_hConfigSection;

    public PalettePersistEventArgs(IConfigurationSection confSect)
    {
      this.m_hConfigSection = confSect;
    }

    public IConfigurationSection ConfigurationSection => this.m_hConfigSection;
  }
}
