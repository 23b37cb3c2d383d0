namespace Seltevel.EditorInput
{
    /// <summary>
    /// How a prompt ended. The values are the native result codes, since PromptResult casts the
    /// code it is given.
    /// </summary>
    public enum PromptStatus
    {
        Other = -5003,
        Keyword = -5005,
        Cancel = -5002,
        Error = -5001,
        None = 5000,
        Modeless = 5027,
        OK = 5100
    }

    /// <summary>
    /// How an object came into a selection set; the values are the native selection method codes.
    /// </summary>
    public enum SelectionMethod
    {
        Unavailable = -1,
        NonGraphical = 0,
        PickPoint = 1,
        Window = 2,
        Crossing = 3,
        Fence = 4,
        SubEntity = 5
    }

    /// <summary>
    /// The native selection flags handed to the selection events.
    /// </summary>
    [System.Flags]
    public enum SelectionFlags
    {
        Normal = 0,
        PickPoints = 1,
        Duplicates = 2,
        NestedEntities = 4,
        SubEntities = 8,
        SinglePick = 16,
        PickfirstSet = 32,
        PreviousSet = 64,
        SubSelection = 128,
        Undo = 256,
        FailedPickAuto = 512
    }

    public enum DragCursor
    {
        Selection = 0,
        None = 1,
        Normal = 2
    }

    /// <summary>
    /// What a drag callback reports for the cursor position it was given.
    /// </summary>
    public enum SamplerStatus
    {
        OK = 0,
        NoChange = 1,
        Cancel = 2
    }
}
