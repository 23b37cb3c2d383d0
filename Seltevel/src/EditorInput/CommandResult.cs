/*
 * Makes a command awaitable as its own awaiter: OnCompleted keeps one continuation, and Callback
 * marks completion, runs that continuation and returns OK, or Cancel if it throws.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Seltevel.EditorInput {
public sealed class CommandResult : Object, INotifyCompletion {
  private Boolean m_completed;
  private Action m_continuation;
  
  public Boolean IsCompleted {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return m_completed;
    }
  }
  
  public CommandResult GetAwaiter () {
    return this;
  }
  
  public void OnCompleted (Action continuation) {
    m_continuation = continuation;
  }
  
  public void GetResult () {
    if (NativeMethods.acedCmdCWasCancelled()) {
      Teigha.Runtime.Interop.Check(180);
    }
    GC.KeepAlive(this);
  }
  
  internal CommandResult () {
    m_completed = false;
  }
  
  internal Int32 Callback () {
    Int32 result;
    try {
      m_completed = true;
      // IsCompleted is set before running, so it stays true even when the continuation throws or
      // was never stored; a missing continuation also yields Cancel.
      m_continuation();
      return (Int32) PromptStatus.OK;
    }
    catch (System.Exception ) {
      result = (Int32) PromptStatus.Cancel;
    }
    return result;
  }
}
}
