using System;

namespace Lanrimex.Core.Networking
{
    /// <summary>
    ///     The exception that is thrown when a invalid packet received.
    /// </summary>
    public class InvalidPacketReceivedException : ApplicationException {}
}
