/*
 * Internal read-only access to the added object ids and the error message.
 */
using Teigha.DatabaseServices;

namespace Seltevel.EditorInput
{
  public partial class SelectionTextInputEventArgs
  {
    internal ObjectId[] AddedObjects
    {
      get
      {
        return m_ids;
      }
    }

    internal string ErrorMessage
    {
      get
      {
        return m_message;
      }
    }
  }
}
