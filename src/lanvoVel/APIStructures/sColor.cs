/*
 * Double-precision colour channels, three-channel and with a clear channel.
 */
namespace lanvoVel.APIStructures
{
    public struct dColor
    {
        public double Red, Green, Blue;
    };

    public struct dColor4
    {
        public double Red, Green, Blue, Clear;
    };
}
