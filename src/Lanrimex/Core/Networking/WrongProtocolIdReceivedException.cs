/*
 * Adds no members; it only lets this case be caught by type.
 */
namespace Lanrimex.Core.Networking
{
    public class WrongProtocolIdReceivedException : InvalidPacketReceivedException
    {
    }
}
