/*
 * Pairs a block reference id with a parameter name. The constructor is internal, so outside code
 * makes one through Utility.GetBlockParameter.
 */
using System;
using Teigha.DatabaseServices;

namespace Seltevel.Parametric {
public class BlockParameter {
  internal ObjectId m_blockRefId;
  internal String m_name;
  
  internal BlockParameter (ObjectId blockRefId, String name) {
    m_blockRefId = blockRefId;
    m_name = name;
  }
}

public sealed class Utility {
  public static BlockParameter GetBlockParameter (ObjectId blockRefId, String name) {
    return new BlockParameter(blockRefId, name);
  }
  
  public Utility () {
  }
}
}
