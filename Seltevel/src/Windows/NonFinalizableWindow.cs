/*
 * Wraps a host window with autoDelete set but never closes it, because DeleteUnmanagedObject does
 * nothing. Finalization is turned off when the wrapper is built.
 */
namespace Seltevel.Windows
{

internal class NonFinalizableWindow : Window
{
  protected unsafe NonFinalizableWindow(HWND__ *hWnd) 
  	: base(hWnd, true)
  {
    bool succeeded = false;
    // If SuppressFinalize throws, the base wrapper is disposed so a half-built object holds
    // nothing.
    try {
		System.GC.SuppressFinalize(this);
	    succeeded = true;
    } finally {
      if (!succeeded)
        base.Dispose(true);
    }
  }

  public unsafe NonFinalizableWindow(CWnd *pWnd) : 
    base(pWnd, true)
  {
    bool succeeded = false;
    try {
		System.GC.SuppressFinalize(this);
	    succeeded = true;
    } finally {
      if (!succeeded)
        base.Dispose(true);
    }
  }

  /// <summary>
  /// The window is not this wrapper's: releasing the wrapper leaves it open.
  /// </summary>
  protected override void DeleteUnmanagedObject() {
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

  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
  protected override void Dispose(bool disposing)
  {
    // Both paths run the base Dispose in a finally block, so the wrapper is released even if the
    // local step throws.
    if (disposing) {
      try {
      	DisposeManaged();
      } finally { 
        base.Dispose(true);
      }
    } else {
      try {
        DisposeUnmanaged();
      } finally {
        base.Dispose(false);
      }
    }
  }
}
}
