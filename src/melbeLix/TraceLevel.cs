namespace melbeLix
{
    /// <summary>
    /// Ordered from least to most severe, so a filter can keep levels at or above a chosen minimum.
    /// </summary>
    public enum TraceLevel
    {
        Debug,
        Trace,
        Normal,
        Warning,
        Error,
        // Other names the callers use for the same levels.
        Verbose = Trace,
        Informational = Normal,
    }
}
