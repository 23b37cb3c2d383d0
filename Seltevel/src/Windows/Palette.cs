/*
 * Refers to a palette by its owning PaletteSet and its index there rather than by a held pointer,
 * so GetImpObj looks the native palette up by that index on every call.
 */
namespace Seltevel.Windows
{
  using global::System;
  using global::System.ComponentModel;
  using global::System.Runtime.CompilerServices;

  public sealed class Palette
  {
    private int m_idx;
    private global::Seltevel.Windows.PaletteSet m_hSet;

    internal Palette(global::Seltevel.Windows.PaletteSet hSet, int idx)
    {
      this.m_hSet = hSet;
      this.m_idx = idx;
    }

    /// <summary>
    /// Scans the set's native palettes for pPal and keeps the first matching index, so the third
    /// entry gives m_idx 2; no match, an empty set included, throws ArgumentOutOfRangeException.
    /// </summary>
    internal unsafe Palette(global::Seltevel.Windows.PaletteSet hSet, CAdUiPalette* pPal)
    {
      this.m_hSet = hSet;
      CAdUiPaletteSet* pPaletteSet = (CAdUiPaletteSet*) hSet.GetImpObj();
      int count = Module1.tpa(pPaletteSet);
      for (int index = 0; index < count; index++)
      {
        if (Module1.toz(pPaletteSet, index) == pPal)
        {
          this.m_idx = index;
          GC.KeepAlive(this);
          return;
        }
      }
      throw new ArgumentOutOfRangeException();
    }

    internal unsafe AcMgPalette* GetImpObj()
    {
      return (AcMgPalette*)Module1.toz((CAdUiPaletteSet*) this.m_hSet.GetImpObj(), this.m_idx);
    }

    public global::Seltevel.Windows.PaletteSet PaletteSet => this.m_hSet;
  }
}
