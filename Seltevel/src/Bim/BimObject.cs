namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  ///Base class for all built-in, architectural objects.
  ///</summary>
  public abstract partial class BIMObject : Teigha.Runtime.DisposableWrapper {
    /// <summary>
    ///Determines if this is a null BimObjectImp.
    ///Null BimObjectImp is one that is either invalid or empty.
    ///</summary>
    /// <returns>
    ///Returns true if the object is a null BimObjectImp.
    ///Returns false otherwise.
    ///</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public abstract bool IsNull();

    /// <summary>
    ///Sets this BimObjectImp to null.
    ///</summary>
    public abstract void SetNull();

    /// <summary>
    ///Property: Obtain type description of this instance.
    ///</summary>
    public abstract BimTypeObject GetTypeDesc { get; }

    /// <summary>
    ///Property: Retrieves this object type.
    ///</summary>
    public abstract string GetTypeName { get; }

    /// <summary>
    ///Property: Name of the object when displayed in a user interface.
    ///</summary>
    public abstract string Name { get; set; }

    /// <summary>
    ///Property: Description of the object when displayed in a user interface.
    ///</summary>
    public abstract string Description { get; set; }

    /// <summary>
    /// Protected, so only derived wrappers, which pass in their own native object, can be built.
    /// </summary>
    protected BIMObject() {
    }

    /// <summary>
    ///Property: The pointer to a unmanaged BimObjectImp object.
    ///</summary>
    internal virtual unsafe BimObjectImp* GetImpObj() {
      // A wrapper that is detached or disposed throws here, before any native call can receive a
      // null pointer.
      if (this.UnmanagedObject == IntPtr.Zero)
        throw new System.NullReferenceException();
      return (BimObjectImp*)(this.UnmanagedObject).ToPointer();
    }
  }
}
