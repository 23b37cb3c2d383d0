/*
 * Implements the dispose pattern without a finalizer; Dispose runs the empty managed cleanup and
 * suppresses finalization.
 */
namespace Seltevel.ApplicationServices
{

internal sealed partial class Utilities : System.IDisposable
{
  internal Utilities()
  {
  }

  private void  DisposeManaged()
  {
  }
  
  protected void Dispose(bool disposing) {
    if (disposing) {
      DisposeManaged();
    }
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
  
  }
}
