using System;
using System.Reflection;

namespace Teigha.Runtime
{
  /// <summary>
  /// Managed holder of a native object pointer. When autoDelete is set, disposing the wrapper
  /// deletes the native object through DeleteUnmanagedObject.
  /// </summary>
  public abstract class DisposableWrapper : IDisposable
  {
    IntPtr m_imp;
    bool m_autoDelete;
    bool m_disposed;

    protected DisposableWrapper()
    {
    }

    protected DisposableWrapper(IntPtr unmanagedPointer, bool autoDelete)
    {
      m_imp = unmanagedPointer;
      m_autoDelete = autoDelete;
    }

    public IntPtr UnmanagedObject { get { return m_imp; } }

    internal bool AutoDelete
    {
      set { m_autoDelete = value; }
    }

    public bool IsDisposed { get { return m_disposed; } }

    /// <summary>
    /// Builds a wrapper of the given type around the pointer through its (IntPtr,bool)
    /// constructor, public or not. A null pointer gives null.
    /// </summary>
    public static DisposableWrapper Create(Type type, IntPtr unmanagedPointer, bool autoDelete)
    {
      if (unmanagedPointer == IntPtr.Zero)
        return null;
      return (DisposableWrapper)Activator.CreateInstance(type,
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
        new object[] { unmanagedPointer, autoDelete }, null);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (m_disposed)
        return;
      if (m_autoDelete && m_imp != IntPtr.Zero)
        DeleteUnmanagedObject();
      m_imp = IntPtr.Zero;
      m_disposed = true;
    }

    /// <summary>
    /// Releases the native object; subclasses that own other kinds of native memory override it.
    /// </summary>
    protected virtual void DeleteUnmanagedObject()
    {
      Teigha.Stub.NativeObjects.Release(m_imp);
    }
  }
}
