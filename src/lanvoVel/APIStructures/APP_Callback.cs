namespace lanvoVel.APIStructures
{
    /// <summary>
    /// Both delegates may be null in a default s_draderex_APP_Callback, so callers must check before
    /// invoking.
    /// </summary>
    public delegate void Error_Handler(string message);
    /// <summary>
    /// The meaning of type is decided by whoever raises the event.
    /// </summary>
    public delegate void Event_Handler(int type, bool state);

    /// <summary>
    /// Holds the hooks the driver layer uses to report errors and events back to the application.
    /// </summary>
    public struct s_draderex_APP_Callback
    {
        public Error_Handler Error_Callback;
        public Event_Handler Event_Callback;
    }
}
