using System;
using System.Collections.Generic;

namespace Teigha.DatabaseServices
{
  public class ObjectIdCollection
  {
    readonly List<ObjectId> m_ids = new List<ObjectId>();

    public int Add(ObjectId value)
    {
      m_ids.Add(value);
      // Returns the index of the new item: the first Add gives 0, and duplicates are kept.
      return m_ids.Count - 1;
    }
  }
}
