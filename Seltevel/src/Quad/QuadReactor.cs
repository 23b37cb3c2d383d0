/*
 * Sets out the abstract base for quad reactors. A derived class supplies an identifier, a display
 * name and callbacks that register quad items or append them, optionally for a given selection,
 * each returning a boolean marshaled as one byte. The constructor caches the native reactor
 * pointer taken from the base wrapper.
 */
namespace Seltevel.Quad
{
  using global::System;
  using global::System.Drawing;
  using global::System.Runtime.CompilerServices;
  using global::System.Runtime.InteropServices;
  using global::Teigha.Runtime;

  public abstract partial class QuadReactor : DisposableWrapper
  {
    internal unsafe QuadReactorImpl* p_m_AcQuadReactor;
    internal static global::Seltevel.Quad.QuadReactor s_m_QuadReactor;

    public abstract string GUID();

    public abstract string displayName();

    [return: MarshalAs(UnmanagedType.U1)]
    public abstract bool registerQuadItems(QuadItemRegistry quadItemRegistry);

    [return: MarshalAs(UnmanagedType.U1)]
    public abstract bool appendQuadItems(QuadItems quadItems);

    [return: MarshalAs(UnmanagedType.U1)]
    public abstract bool appendQuadItems(QuadSelection quadSelection, QuadItems quadItems);

    /// <summary>
    /// If reading the native pointer throws, constructed stays false and the finally block disposes
    /// the base wrapper before the exception leaves the constructor.
    /// </summary>
    private protected unsafe QuadReactor(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
      bool constructed = false;
      try
      {
        this.p_m_AcQuadReactor = this.GetImpObj();
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          base.Dispose(true);
        }
      }
    }

    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      this.GetImpObj();
    }

    internal virtual unsafe QuadReactorImpl* GetImpObj()
    {
      return (QuadReactorImpl*)base.UnmanagedObject.ToPointer();
    }

    static QuadReactor()
    {
    }
  }
}
