/*
 * Wraps a native ribbon reactor pointer and releases it through a static native destroy call, then
 * nulls the pointer. Explicit disposal and DeleteUnmanagedObject both route to destroy.
 */
using System.Runtime.ExceptionServices;
using Teigha.Runtime;
using Seltevel.ApplicationServices;

public class MgdRibbonReactorWrapper : DisposableWrapper
{
	private unsafe RenmeFenRibbonReactor* m_pRenmeFenReactor;

	private void
	dispose()
	{
		destroy();
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void
	Dispose(bool disposing)
	{
        if (disposing)
        { 
		    try {
			    dispose();
		    } finally {
			    base.Dispose(true);
		    }
		    return;
        } 
		base.Dispose(false);
    }

	public unsafe
	void
    destroy()
    {
      NativeMethods.MgdRibbonReactor_destroy_static(m_pRenmeFenReactor);
      m_pRenmeFenReactor = null;
    }


	protected override
	void
	DeleteUnmanagedObject()
	{
		destroy();
	}

}
