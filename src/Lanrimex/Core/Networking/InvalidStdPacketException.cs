namespace Lanrimex.Core.Networking
{
    /// <summary>
    ///     The exception that is thrown when a invalid std packet.
    /// </summary>
    public class InvalidStdPacketException : InvalidPacketReceivedException {}
}
