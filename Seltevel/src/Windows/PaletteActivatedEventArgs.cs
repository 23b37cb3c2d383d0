/*
 * Carries the palette that became active and the one that lost activation, stored exactly as
 * passed, so either may be null, and exposed read-only.
 */
namespace Seltevel.Windows
{
  using global::System;
  using global::System.Runtime.CompilerServices;

  public sealed class PaletteActivatedEventArgs : EventArgs
  {
    private global::Seltevel.Windows.Palette m_hActivated;
    private global::Seltevel.Windows.Palette m_hDeactivated;

    public PaletteActivatedEventArgs(global::Seltevel.Windows.Palette activated, global::Seltevel.Windows.Palette deactivated)
    {
      this.m_hActivated = activated;
      this.m_hDeactivated = deactivated;
    }

    public global::Seltevel.Windows.Palette Activated => this.m_hActivated;

    public global::Seltevel.Windows.Palette Deactivated => this.m_hDeactivated;
  }
}
