/*
 * Holds a native buffer pointer and frees it through Module1.FreeMemory when disposed, on both the
 * disposing and the non-disposing path.
 */
using System;

namespace msclr.interop
{

  internal class UnmanagedBufferHolder : context_node_base, IDisposable
  {
    private unsafe sbyte* _ptr;

    private unsafe  void ReleaseManaged()
    {
	  Module1.FreeMemory(_ptr);
      // Keeps the holder reachable until the free call has returned.
      System.GC.KeepAlive(this);
    }
    
    private unsafe  void ReleaseUnmanaged()
    {
      Module1.FreeMemory(_ptr);
      System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual unsafe void Dispose(bool disposing) {
      if (disposing) {
	    Module1.FreeMemory(_ptr);
        System.GC.KeepAlive(this);
      }
      else {
        ReleaseUnmanaged();
      }
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
	}
  }
}
