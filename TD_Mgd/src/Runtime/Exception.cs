using System;

namespace Teigha.Runtime
{
  /// <summary>
  /// Error raised for a failed native call; ErrorStatus tells which.
  /// </summary>
  [Serializable]
  public class Exception : System.Exception
  {
    readonly ErrorStatus m_status;

    public Exception(ErrorStatus errorStatus)
      : base(errorStatus.ToString())
    {
      m_status = errorStatus;
    }

    public ErrorStatus ErrorStatus { get { return m_status; } }
  }

  public enum ErrorStatus
  {
    OK = 0,
    NotImplementedYet = 1,
    NotThatKindOfClass = 2,
    InvalidInput = 3,
    NullObjectPointer = 4,
  }
}
