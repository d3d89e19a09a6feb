/*
 * Contract for a message identified by a byte Code that can serialise itself to bytes.
 */
namespace Lanrimex.Core.Networking
{
    public interface IMessage
    {
        byte Code { get; }
        byte[] Serialise();
    }
}
