using Teigha.Core;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.Runtime;
using System;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents an associative array.
  /// </summary>
  public class AssocArray
  {
    /// <summary>
    /// Both ids are fixed at construction; the class holds only ids, not open objects.
    /// </summary>
    ObjectId m_EntityId, m_ActionBodyId;

    /// <summary>
    /// The "ActionBody" object of this associative array.
    /// </summary>
    internal ObjectId ActionBodyId { get { return m_ActionBodyId; } }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// 
    /// <param name="entity">The block reference entity of this associative array.</param>
    /// <param name="actionBody">The "ActionBody" object of this associative array.</param>
    internal AssocArray(ObjectId entity, ObjectId actionBody)
    {
      // The block reference and its action body are stored as given; neither id is checked for
      // validity or null.
      m_EntityId = entity;
      m_ActionBodyId = actionBody;
    }

    /// <summary>
    /// Gets the block reference entity of this associative array.
    /// </summary>
    public ObjectId EntityId { get { return m_EntityId; } }

    /// <summary>
    /// Replaces the item at the specified indices.  
    /// </summary>
    public void ReplaceItems(ItemLocator[] indices, ObjectIdCollection substEntities, VertexRef basePoint)
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
  }
}
