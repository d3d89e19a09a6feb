/*
 * Converts between messages and byte payloads; one payload can deserialise into several messages.
 */
namespace Lanrimex.Core.Networking
{
    public interface IMessageSerialiser
    {
        IMessage[] Deserialise(byte[] payload);
        byte[] Serialise(IMessage message);
    }
}
