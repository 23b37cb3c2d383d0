/*
 * Carries text typed during a selection. A handler answers either with objects to add or with an
 * error message, and whichever is set first blocks the other.
 */
using System;
using Teigha.DatabaseServices;

namespace Seltevel.EditorInput
{
  public partial class SelectionTextInputEventArgs : EventArgs
  {
    private ObjectId[] m_ids;
    private string m_in;
    private string m_message;

    internal unsafe SelectionTextInputEventArgs(char* input)
    {
      // Copies the native null-terminated string into a managed string.
      m_in = new string(input);
    }

    public void AddObjects(ObjectId[] h_arrIds)
    {
      // Fails once an error message has been set. Calling it again without a message replaces the
      // earlier array, and passing null does not block SetErrorMessage.
      if (m_message != null)
        throw new InvalidOperationException();

      m_ids = h_arrIds;
    }

    public void SetErrorMessage(string h_errorMsg)
    {
      // Fails once a non-null object array has been given.
      if (m_ids != null)
        throw new InvalidOperationException();

      m_message = h_errorMsg;
    }

    public string Input
    {
      get
      {
        return m_in;
      }
    }
  }
}
