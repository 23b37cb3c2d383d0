/*
 * Holds the StateEventIndex passed in, read back as NewState, and unlike its siblings does not
 * derive from EventArgs.
 */
namespace Seltevel.Windows
{
  using global::System;

  public sealed class PaletteSetStateEventArgs
  {
    private StateEventIndex m_st;

    public PaletteSetStateEventArgs(StateEventIndex st)
    {
      this.m_st = st;
    }

    public StateEventIndex NewState => this.m_st;
  }
}
