namespace Lanrimex.Core.Diagnostics
{
    /// <summary>
    /// Debug to Warn follow alphabetical order, not severity, so Error (1) is numerically below Warn (3).
    /// </summary>
    public enum LogLevels
    {
        Debug = 0,
        Error = 1,
        Info = 2,
        Warn = 3,
        None = 4,
        All = 5
    }
}
