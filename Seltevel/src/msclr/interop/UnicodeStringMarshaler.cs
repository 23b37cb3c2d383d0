/*
 * Copies a managed string into a UTF-16 buffer on the unmanaged heap and hands its address to the
 * caller through a char** slot. The buffer is freed when the marshaler is disposed, so the caller
 * may read it only until then.
 */
using System;

namespace msclr.interop
{

  internal class UnicodeStringMarshaler : context_node_base, IDisposable
  {
  	private IntPtr _ip;
  	public unsafe UnicodeStringMarshaler(char **_to_object, string _from_object)
  	{
			_ip = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(_from_object);
		    *(System.IntPtr *)_to_object = _ip;
	}

    private void  DisposeManaged()
    {
      FreeString();
    }
    
    private  void FreeString()
    {
		// A null source string gives a zero pointer, which has nothing to free.
		if (_ip != System.IntPtr.Zero)
		{
			System.Runtime.InteropServices.Marshal.FreeHGlobal(_ip);
		}
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual
    
    void Dispose(bool disposing) {
      if (disposing) {
        FreeString();
      } else {
        FreeString();
      }
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
	}
  }
}
