using System;
using System.Collections;
using System.Text;
using Seltevel.ApplicationServices;
using Teigha.DatabaseServices;
using Teigha.Geometry;

using Rtml = Seltevel.Runtime;
using Azn = Teigha.Runtime;

using Db = Teigha.DatabaseServices;

namespace Seltevel.EditorInput {

  public abstract class SelectionSet : Teigha.Runtime.DisposableWrapper, System.Collections.ICollection
  {
    protected SelectionSet(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

    /// <summary>
    /// The count of the entities in this SelectionSet.
    /// </summary>
    public abstract int Count { get; }

    /// <summary>
    /// A null array yields null rather than an empty set; any other array, empty included, gives a
    /// fully marshalled set.
    /// </summary>
    public static Seltevel.EditorInput.SelectionSet FromObjectIds(Teigha.DatabaseServices.ObjectId[] ids)
    {
        if (ids == null)
            return null;
        return new SelectionSetFullyMarshalled(ids);
    }

    /// <summary>
    /// Output is one pair of parentheses around the items with no separator; an empty set gives
    /// "()".
    /// </summary>
    public string ToString(System.IFormatProvider fmPr)
    {
        StringBuilder strbuilder = new StringBuilder();

        strbuilder.Append("(");

        // Goes through the indexer, so each item is fetched once per pass and Count is read on
        // every loop.
        for (int i = 0; i < this.Count; i++)
        {
           strbuilder.Append(this[i].ToString(fmPr));
        }
        strbuilder.Append(")");
        return strbuilder.ToString();
    }

    public override string ToString()
    {
        return ToString(null);
    }

    /// <summary>
    /// Writes Count items starting at idx; the array must have room for idx + Count slots or
    /// SetValue throws.
    /// </summary>
    public virtual void CopyTo(Array arr, int idx)
    {
        for (int i = 0; i < this.Count; i++)
        {
            arr.SetValue(this[i], i + idx);
        }
    }

    /// <summary>
    /// Typed copy; the same range rule applies, and a short array raises IndexOutOfRangeException
    /// partway through.
    /// </summary>
    public void CopyTo(SelectedObject[] arrSelObj, int index)
    {
        for (int i=0; i<this.Count; ++i)
        {
            arrSelObj[i+index] = this[i];
        }
    }

   /// <summary>
   /// Indicates whether access to the SelectionSet is synchronized.
   /// </summary>
   public virtual bool IsSynchronized {  get { return false; } }

   /// <summary>
   /// Gets an object for synchronizing access to the current SelectionSet.
   /// </summary>
   public virtual object SyncRoot {  get { return null; } }

   /// <summary>
   /// Returns an enumerator that can iterate through the SelectionSet.
   /// </summary>
   /// <returns>A System.Collections.IEnumerator for the object.</returns>
   public abstract IEnumerator GetEnumerator();

   /// <summary>
   /// Gets the SelectedObject at the specified position.
   /// </summary>
   public abstract SelectedObject this[int idx] { get; }

   /// <summary>
   /// Returns an array containing the ObjectIds for all objects in this SelectionSet
   /// </summary>
   public abstract ObjectId[] GetObjectIds();

  }
}
