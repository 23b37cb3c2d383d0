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
  }
}
