/*
 * Wraps the native dictionary as a non-generic IDictionary keyed by strings with RXObject values.
 * Each explicit interface member forwards to a protected virtual method so subclasses can change
 * its behaviour, and those methods forward in turn to At, AtPut, Contains and Remove. Keys and
 * Values are built by walking the dictionary's own enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using Teigha.Runtime;

namespace Teigha.Runtime
{
  #region Dictionary
  [Wrapper("OdRxDictionary")]
  public partial class Dictionary : RXObject, IDictionary
  {
    internal unsafe OdRxDictionary* GetImpObj() { unsafe { return (OdRxDictionary*)UnmanagedObject.ToPointer(); } }

    protected internal Dictionary(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

    protected virtual System.Collections.IEnumerator IEnumerable_GetEnumerator()
    { return GetEnumerator(); }

    System.Collections.IEnumerator IEnumerable.GetEnumerator()
    { return IEnumerable_GetEnumerator(); }

    /// <summary>
    /// The casts throw InvalidCastException when the key is not a string or the value is not an
    /// RXObject; a null value passes through the cast to AtPut unchanged.
    /// </summary>
    protected virtual void IDictionary_Add(object key, object value)
    { AtPut((string)key, (RXObject)value); }

    void IDictionary.Add(object key, object value)
    { IDictionary_Add(key, value); }

    protected virtual void IDictionary_Clear()
    {
      // Clearing through the IDictionary interface is not supported by default; a subclass can
      // override IDictionary_Clear to allow it.
      throw new NotSupportedException();
    }

    void IDictionary.Clear()
    { IDictionary_Clear(); }

    protected virtual bool IDictionary_Contains(object key)
    { return Contains((string)key); }

    bool IDictionary.Contains(object key)
    { return IDictionary_Contains(key); }

    protected virtual void IDictionary_Remove(object key)
    { Remove((string)key); }

    void IDictionary.Remove(object key)
    { IDictionary_Remove(key); }

    object IDictionary.this[object key]
    {
      set { AtPut((string)key, (RXObject)value); }
      get { return At((string)key); }
    }

    public virtual bool DeletesObjects { get { return false; } }

    public virtual bool IsSorted { get { return true; } }

    public virtual RXObject this[string s]
    {
      set { AtPut(s, value); }
      get { return At(s); }
    }

    protected virtual bool get_IsFixedSize()
    {
      return false;
    }

    protected virtual bool get_IsReadOnly()
    {
      return false;
    }

    protected virtual bool get_IsSynchronized()
    {
      return false;
    }

    /// <summary>
    /// Like get_Values, this returns a new ArrayList snapshot, so later changes to the dictionary
    /// do not show in it; an empty dictionary yields an empty list because the first MoveNext
    /// returns false.
    /// </summary>
    protected virtual ICollection get_Keys()
    {
      IDictionaryEnumerator ie;
      var list = new ArrayList();
      ie = GetEnumerator();
      if (ie.MoveNext())
      {
        do
        {
          list.Add(ie.Key);
        } while (ie.MoveNext());
      }
      return list;
    }

    protected virtual object get_SyncRoot()
    {
      return null;
    }

    protected virtual ICollection get_Values()
    {
      IDictionaryEnumerator ie;
      var list = new ArrayList();
      ie = GetEnumerator();
      if (ie.MoveNext())
      {
        do
        {
          list.Add(ie.Value);
        } while (ie.MoveNext());
      }
      return list;
    }
  }
  #endregion Dictionary

}
