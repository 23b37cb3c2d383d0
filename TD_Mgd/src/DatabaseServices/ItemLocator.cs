/*
 * Value type that addresses one element of an array by item, row and level index. All three fields
 * are freely readable and writable, and default(ItemLocator) has every index at zero.
 */
using Teigha.Core;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbItemLocator")]
  public struct ItemLocator // OdDbItemLocator
  {
    int m_ItemIndex, m_RowIndex, m_LevelIndex;
    public ItemLocator(int itemIndex, int rowIndex, int levelIndex)
    {
      m_ItemIndex = itemIndex;
      m_RowIndex = rowIndex;
      m_LevelIndex = levelIndex;
    }
    public int ItemIndex
    {
      get { return m_ItemIndex; }
      set { m_ItemIndex = value; }
    }
    public int RowIndex
    {
      get { return m_RowIndex; }
      set { m_RowIndex = value; }
    }
    public int LevelIndex
    {
      get { return m_LevelIndex; }
      set { m_LevelIndex = value; }
    }
  }
}
