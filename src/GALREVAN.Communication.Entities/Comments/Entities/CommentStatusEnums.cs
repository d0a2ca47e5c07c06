namespace GALREVAN.Communication.Entities.Enums;

/// <summary>
/// Enumeration for CommentStatusEnums
/// </summary>
public enum CommentStatusEnums
{
    /// <summary>
    /// Indicates Undefined.
    /// </summary>
    Undefined,
    /// <summary>
    /// Indicates Ready.
    /// </summary>
    Ready,
    /// <summary>
    /// Indicates Important.
    /// </summary>
    Important = 33,
    /// <summary>
    /// Indicates Done.
    /// </summary>
    Done = 57,
    /// <summary>
    /// Indicates Reopen.
    /// </summary>
    Reopen = 67,
    /// <summary>
    /// Indicates Pending.
    /// </summary>
    Pending = 73,
    /// <summary>
    /// Indicates Failed.
    /// </summary>
    Failed = 99
}
