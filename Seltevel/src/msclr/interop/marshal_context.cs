/*
 * Collects objects whose lifetime ends with the context. Dispose walks them from head to tail and
 * disposes each one that implements IDisposable.
 */
using System;
using System.Collections.Generic;

namespace msclr.interop
{

  internal class marshal_context : IDisposable
  {
    internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();
    public marshal_context()
    {
    }

    private void  CleanUp()
    {
      IDisposable disposable;
      LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
      // An empty list skips the loop, and items that are not IDisposable are passed over.
      if (enumerator.MoveNext())
      do {
	  disposable = enumerator.Current as IDisposable;
	  if (disposable != null)
          disposable.Dispose();
	} while (enumerator.MoveNext());
    }
    
    protected virtual void Dispose(bool disposing) {
      if (disposing) {
        CleanUp();
      }
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
	}
  }
}
