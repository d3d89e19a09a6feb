namespace Lanrimex.Core.Networking
{
    /// <summary>
    ///     The exception that is thrown when a packet of 0 length.
    /// </summary>
    public class MissingControlIdException : InvalidPacketReceivedException {}
}
