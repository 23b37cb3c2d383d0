/*
 * Holds a plain mutable pair of a DWF node id and name with no native backing, and both properties
 * read and write their fields directly.
 */
namespace Seltevel.Publishing
{
  using global::System;
  using global::System.Collections.Generic;
  using global::System.Runtime.CompilerServices;

  public sealed class DwfNode
  {
    private int m_nodeId;
    private string m_nodeName;

    public DwfNode(int nodeId, string nodeName)
    {
      this.m_nodeId = nodeId;
      this.m_nodeName = nodeName;
    }

    /// <summary>
    /// Sets the id to 0 explicitly and leaves the name null.
    /// </summary>
    public DwfNode()
    {
      this.m_nodeId = 0;
    }

    public int NodeId
    {
      get
      {
        return this.m_nodeId;
      }
      set
      {
        this.m_nodeId = value;
      }
    }

    public string NodeName
    {
      get
      {
        return this.m_nodeName;
      }
      set
      {
        this.m_nodeName = value;
      }
    }
  }
}
