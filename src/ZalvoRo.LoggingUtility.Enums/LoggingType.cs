/*
 * Logging severity levels, each paired with a display label through DescriptionAttribute.
 */
using System.ComponentModel;

namespace ZalvoRo.LoggingUtility.Enums;

public enum LoggingType
{
    /// <summary>
    /// Zero makes Empty the default value of any unassigned LoggingType.
    /// </summary>
    [Description("EMPTY")]
    Empty = 0,

    [Description("DEBUG")]
    Debug = 1,

    [Description("ERROR")]
    Error = 2,

    [Description("SOFT ERROR")]
    SoftError = 3,

    [Description("HARD ERROR")]
    HardError = 4,
}
