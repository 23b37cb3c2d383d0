/*
 * Presents an owner Menu's m_menuItems list as a non-generic IList and as an
 * IEnumerable<IMenuItem>, keeping no items of its own. Every read and write goes straight to the
 * owner's list, so changes made here and through the menu show in both. Object arguments are cast
 * to IMenuItem, so a value of any other type throws InvalidCastException before the list is
 * touched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Seltevel.Runtime;

namespace Seltevel.Windows
{

  public sealed class MenuItemCollection : System.Collections.IList, System.Collections.Generic.IEnumerable<IMenuItem>
{
  /// <summary>
  /// The menu whose list this view works on; only the constructor sets it.
  /// </summary>
  internal Menu m_owner;
  public MenuItemCollection(Menu owner)
  {
    m_owner = owner;
  }
  
  public bool IsSynchronized{
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    get{return false;}
  }

  public bool IsFixedSize{
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    get{return false;}
  }

  public bool IsReadOnly{
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    get{return m_owner.m_menuItems.IsReadOnly;}
  }

  public int Count{get{return m_owner.m_menuItems.Count;}}
  public object SyncRoot{get{return null;}}

  public object this[int index] {
	  get{return m_owner.m_menuItems[index];}
	  set{m_owner.m_menuItems[index] = (IMenuItem) value;}
  }

  [return: MarshalAsAttribute(UnmanagedType.U1)]
  public bool Contains(object value) {
    return m_owner.m_menuItems.Contains((IMenuItem) value);
  }

  public int  Add(object value)
  {
    m_owner.m_menuItems.Add((IMenuItem)value);
    // The new item always lands in the last slot: with 3 items it goes to index 3, Count becomes
    // 4, and 4 - 1 = 3 is returned.
    return m_owner.m_menuItems.Count - 1;
  }

  public int  IndexOf(object value) {
    return m_owner.m_menuItems.IndexOf((IMenuItem)value);
  }

  public void Clear()
  {
    m_owner.m_menuItems.Clear();
  }

  public void RemoveAt(int index)
  {
    m_owner.m_menuItems.RemoveAt(index);
  }
  public void Remove(object value) {
    m_owner.m_menuItems.Remove((IMenuItem)value);
  }

  public void Insert(int index, object value) {
    m_owner.m_menuItems.Insert(index, (IMenuItem) value);
  }
  
  public void CopyTo(MenuItem[] array,int index)
  {
    int i=0;
    // Copying stops when either the items or the array run out, so a short array is filled to its
    // end without an exception: 5 items, array length 4 and index 2 copy items 0 and 1 into slots
    // 2 and 3.
    while (i < m_owner.m_menuItems.Count && i + index < array.Length)
    {
        array[i + index] = (MenuItem)m_owner.m_menuItems[i];
        i++;
    }
  }

  public void CopyTo(Array array,int index)
  {
  }
  
  public IEnumerator<IMenuItem> GetEnumerator() {
  	return m_owner.m_menuItems.GetEnumerator();
  }
  
  // Local implementation of IList.GetEnumerator
  internal IEnumerator IListGetEnumerator() {
  	return GetEnumerator();
  }
  
  System.Collections.IEnumerator 
  		System.Collections.IEnumerable.GetEnumerator ()
  {
    return this.IListGetEnumerator();
  }
}
}
