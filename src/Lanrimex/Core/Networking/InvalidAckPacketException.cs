namespace Lanrimex.Core.Networking
{
    /// <summary>
    ///     The exception that is thrown when a invalid ack packet.
    /// </summary>
    public class InvalidAckPacketException : InvalidPacketReceivedException {}
}
