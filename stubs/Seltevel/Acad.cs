// Stands in for the native CAD host: the status codes that its functions return.
namespace Acad
{
    /// <summary>Status of a native call; eOk is success. acadErrorStatusText gives the member's name.</summary>
    public enum ErrorStatus
    {
        eOk = 0,
        eNotImplementedYet = 1,
        eNotApplicable = 2,
        eInvalidInput = 3,
        eNoDocument = 4,
        eWasOpenForWrite = 5,
        eInvalidOpenState = 6,
    }

    /// <summary>Status of a prompt, with the host's codes.</summary>
    public enum PromptStatus
    {
        eNone = 5000,
        eNormal = 5100,
        eError = -5001,
        eCancel = -5002,
        eRejected = -5003,
        eFailed = -5004,
        eKeyword = -5005,
        eDirect = -5999,
    }
}
