/*
 * Base class for drop targets: subclasses must override OnDrop, while the enter, leave and over
 * callbacks do nothing unless overridden.
 */
namespace Seltevel.Windows
{

  public abstract class DropTarget
{
  protected DropTarget()
  {
  }

  public virtual void OnDragEnter(System.Windows.Forms.DragEventArgs e)
  {
  }

  public virtual void OnDragLeave()
  {
  }

  public virtual void OnDragOver(System.Windows.Forms.DragEventArgs e)
  {
  }

  public abstract void OnDrop(System.Windows.Forms.DragEventArgs e);

};
}
