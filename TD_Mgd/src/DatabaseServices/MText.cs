/*
 * Wraps a native MText object whose properties live in a state object, fetched by pointer and cast
 * on each access. The public constructor creates a new native object with autoDelete set.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Multiline text; the extents come from the native object measuring its contents.
  /// </summary>
  [Wrapper("AcDbMText")]
  public class MText : Entity
  {
    public MText()
      : base(Teigha.Stub.NativeObjects.Create("AcDbMText", 16, new Teigha.Stub.MTextState()), true)
    {
    }

    protected internal MText(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    Teigha.Stub.MTextState State { get { return (Teigha.Stub.MTextState)Teigha.Stub.NativeObjects.GetState(UnmanagedObject); } }

    public void SetDatabaseDefaults() { State.SetDatabaseDefaults(); }

    public double TextHeight { get { return State.TextHeight; } set { State.TextHeight = value; } }

    /// <summary>
    /// The id is stored as its raw pointer and rewrapped on read, so reading it back gives an id
    /// equal to the one that was set.
    /// </summary>
    public ObjectId TextStyleId { get { return new ObjectId(State.TextStyleId); } set { State.TextStyleId = value.OldIdPtr; } }

    public string Contents { get { return State.Contents; } set { State.Contents = value; } }

    public double ActualWidth { get { return State.ActualWidth; } }

    public double ActualHeight { get { return State.ActualHeight; } }
  }
}
