/*
 * Wraps a native window handle with finalization turned off. The constructor suppresses the
 * finalizer, and Dispose runs the local cleanup helper before always handing on to the base
 * Dispose with the same flag. GetWnd looks up the native window object for the stored handle.
 */
namespace Seltevel.Windows
{

internal class WindowFromHandle : NonFinalizableWindow
{
  public unsafe WindowFromHandle(HWND__ *hWnd) : 
    base(hWnd)
  {
    bool succeeded = false;
    try {
		// If this throws, succeeded stays false, so the finally block disposes the base before the
		// exception leaves the constructor.
		System.GC.SuppressFinalize(this);
	    succeeded = true;
    } finally {
      if (!succeeded)
        base.Dispose(true);
    }
  }

    private void  DisposeManaged()
    {
      System.GC.SuppressFinalize(this);
      DisposeUnmanaged();
    }

    private void  DisposeUnmanaged()
    {
      System.GC.SuppressFinalize(this);
    }

  private protected override unsafe CWnd * GetWnd() {
	CWnd * cwnd = Module1.GetWndFromHandle((HWND__ *)UnmanagedObject.ToPointer());
    // Keeps the wrapper reachable until the native lookup has used its handle.
    System.GC.KeepAlive(this);
    return cwnd;
  }

  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
  protected override void Dispose(bool disposing)
  {
    if (disposing) {
      try {
      	DisposeManaged();
      } finally {
        base.Dispose(true);
      }
    }
    else {
      try {
      	DisposeUnmanaged();
      } finally {
        base.Dispose(false);
      }
    }
  }
}
}
