namespace Seltevel.Quad
{
  using global::System;

  public abstract partial class QuadReactor
  {
    /// <summary>
    /// Builds the native bridge that holds this reactor, through which the host calls its
    /// methods once it is added to the QuadReactorManager.
    /// </summary>
    protected unsafe QuadReactor() : this((IntPtr)NativeMethods.QuadReactorImpl_new(), false)
    {
      NativeMethods.QuadReactorImpl_setReactor(this.p_m_AcQuadReactor, this);
    }

    /// <summary>
    /// Frees the native bridge, which takes it out of the QuadReactorManager: the host no longer
    /// calls this reactor.
    /// </summary>
    protected override unsafe void Dispose(bool disposing)
    {
      if (this.p_m_AcQuadReactor != null)
      {
        NativeMethods.QuadReactorImpl_delete(this.p_m_AcQuadReactor);
        this.p_m_AcQuadReactor = null;
      }
      base.Dispose(disposing);
    }
  }
}
