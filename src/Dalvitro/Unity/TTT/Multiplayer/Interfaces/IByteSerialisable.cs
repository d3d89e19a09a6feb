/*
 * Anything that can turn itself into a raw byte array.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IByteSerialisable
    {
        byte[] Serialise();
    }
}
