using System;
using System.Reflection;

namespace Seltevel.Runtime
{

	/// <summary>
	/// Class used to wrap the instantiation of managed objects. A type may provide
	/// a public static method named "Create" returning an instance of that type;
	/// if present it is used, otherwise the default constructor is invoked.
	///
	/// Usage:
	///			MyClass obj = Factory.Create(typeof(MyClass)) as MyClass;
	/// </summary>
	internal sealed class Factory
	{
		/// <summary>
		/// Call into this method with the Type and this object will 
		/// return what you want.  The object must have a public static function
		/// named "Create" and that Create must accept no params.
		/// </summary>
		/// <param name="type">The type to instantiate</param>
		/// <returns>The created object</returns>
		public static object Create(Type type)
		{
			// Only a public static method is looked up, so an instance or non-public Create is
			// ignored.
			const BindingFlags flags = BindingFlags.Static | BindingFlags.Public;
			MethodInfo m = type.GetMethod("Create", flags);
			// A Create whose return type is not exactly this type, including a base type, is
			// skipped in favour of the default constructor.
			if ((m != null) && (m.ReturnType == type))
				return m.Invoke(null, null);

			// Throws if the type has no public parameterless constructor.
			return System.Activator.CreateInstance(type);
		}
	}

}
