/*
 * Keeps a reference to one tree node, set once by the internal constructor and not exposed by any
 * member.
 */
namespace Seltevel.Publishing
{
  using global::System;
  using global::System.Collections;

  public sealed class Dwf3dNavigationTreeNodeCollection
  {
    private Dwf3dNavigationTreeNode m_node;

    internal Dwf3dNavigationTreeNodeCollection(Dwf3dNavigationTreeNode node)
    {
      this.m_node = node;
    }
  }
}
