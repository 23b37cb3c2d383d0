/*
 * Represents a node of a 3D DWF navigation tree around a native node. Its children are a managed
 * collection kept in a field, read and replaced only through Children rather than fetched from
 * native code.
 */
namespace Seltevel.Publishing
{
  using global::System;
  using global::System.Collections;
  using global::System.Runtime.CompilerServices;
  using global::System.Runtime.InteropServices;
  using global::Teigha.Runtime;

  [Wrapper("Ac3dDwfNavTreeNode")]
  public class Dwf3dNavigationTreeNode : DisposableWrapper
  {
    private Dwf3dNavigationTreeNodeCollection m_children;

    internal Dwf3dNavigationTreeNode(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    private unsafe Ac3dDwfNavTreeNode* GetImpObj()
    {
      return (Ac3dDwfNavTreeNode*)base.UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// The setter stores the given reference as is, null included, and does not tie the
    /// collection's own node back to this one.
    /// </summary>
    public global::Seltevel.Publishing.Dwf3dNavigationTreeNodeCollection Children
    {
      get
      {
        return this.m_children;
      }
      set
      {
        this.m_children = value;
      }
    }
  }
}
