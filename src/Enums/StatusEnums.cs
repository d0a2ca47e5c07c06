/*
 * Status codes with fixed, non-sequential numeric values.
 */
namespace GALREVAN.Communication.Entities.Enums;

public enum StatusEnums
{
    /// <summary>
    /// Zero, so a default or uninitialized status reads as Undefined.
    /// </summary>
    Undefined = 0,

    Important = 33,

    Done = 57,

    Reopen = 67,

    Pending = 73,

    Failed = 99,
}
