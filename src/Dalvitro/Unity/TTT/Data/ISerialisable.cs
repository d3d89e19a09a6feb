/*
 * Implemented by state objects that write themselves out and read themselves back.
 */
namespace Dalvitro.Unity.TTT.Data
{
    public interface ISerialisable
    {
        void Deserialise(IDeserialiser deserialiser);

        void Serialise(ISerialiser serialiser);
    }
}
