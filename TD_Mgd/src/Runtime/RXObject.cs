using System;
using System.Collections.Generic;
using System.Reflection;

namespace Teigha.Runtime
{
  /// <summary>
  /// Base of the wrappers of reference-counted native objects.
  /// </summary>
  public abstract class RXObject : DisposableWrapper
  {
    static readonly object s_lock = new object();
    static Dictionary<string, Type> s_types;
    static readonly Dictionary<string, RXClass> s_classes = new Dictionary<string, RXClass>();

    protected RXObject()
    {
    }

    protected internal RXObject(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Wraps a native object in the managed type whose [Wrapper] name is the object's class name.
    /// A null pointer gives null; a class with no managed wrapper throws.
    /// </summary>
    public static RXObject Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      if (unmanagedPointer == IntPtr.Zero)
        return null;
      string name = Teigha.Stub.NativeObjects.ClassName(unmanagedPointer);
      Type type = name == null ? null : FindType(name);
      if (type == null)
        throw new Exception(ErrorStatus.NotThatKindOfClass);
      return (RXObject)DisposableWrapper.Create(type, unmanagedPointer, autoDelete);
    }

    /// <summary>
    /// The runtime class of a managed type: the one of its nearest [Wrapper] name, so types that
    /// wrap the same native class share one RXClass.
    /// </summary>
    public static RXClass GetClass(Type type)
    {
      if (type == null)
        throw new ArgumentNullException("type");
      string name = null;
      for (Type t = type; t != null && name == null; t = t.BaseType)
        name = WrapperName(t);
      if (name == null)
        name = type.FullName;
      lock (s_lock)
      {
        RXClass cls;
        if (!s_classes.TryGetValue(name, out cls))
        {
          cls = new RXClass(name);
          s_classes.Add(name, cls);
        }
        return cls;
      }
    }

    static string WrapperName(Type type)
    {
      object[] attrs = type.GetCustomAttributes(typeof(WrapperAttribute), false);
      return attrs.Length == 0 ? null : ((WrapperAttribute)attrs[0]).Name;
    }

    static Type FindType(string name)
    {
      lock (s_lock)
      {
        if (s_types == null)
        {
          s_types = new Dictionary<string, Type>();
          AppDomain.CurrentDomain.AssemblyLoad += (s, e) => { lock (s_lock) AddTypes(e.LoadedAssembly); };
          foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            AddTypes(asm);
        }
        Type type;
        return s_types.TryGetValue(name, out type) ? type : null;
      }
    }

    static void AddTypes(Assembly asm)
    {
      if (asm.IsDynamic)
        return;
      Type[] types;
      try { types = asm.GetTypes(); }
      catch (ReflectionTypeLoadException e) { types = e.Types; }
      foreach (Type t in types)
      {
        try
        {
          if (t == null || t.IsAbstract || t.IsValueType || !typeof(RXObject).IsAssignableFrom(t))
            continue;
          string name = WrapperName(t);
          if (name != null && !s_types.ContainsKey(name))
            s_types.Add(name, t);
        }
        catch (TypeLoadException)
        {
          // A type whose base class this runtime lacks (WPF under Mono) wraps nothing here.
        }
      }
    }
  }
}
