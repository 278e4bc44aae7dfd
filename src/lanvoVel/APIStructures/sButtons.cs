/*
 * Button phase enum and per-button event and state records; a default eButton reads as Pushed,
 * because that member is zero.
 */
namespace lanvoVel.APIStructures
{
    public enum eButton
    {
        Pushed = 0,
        Held = 1,
        Released = 2
    };
    public struct sButtonEvent
    {
        public int	        button;
        public bool 	    button_event;
        public bool 	    button_pushed;
        public bool 	    button_released;
        public bool 	    button_held;
        public int		    button_count;
        public long         time_stamp;
    };
    public struct sButtonState
    {
        public int		count;
        public long     time;
    };
}
