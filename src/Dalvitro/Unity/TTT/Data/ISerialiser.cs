/*
 * Writes named bools, ints, strings, nested ISerialisable objects and arrays of them;
 * IDeserialiser reads the same names back.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Data
{
    public interface ISerialiser
    {
        void WriteArray(string name, IEnumerable<ISerialisable> array);

        void WriteBool(string name, bool value);

        void WriteClass(string name, ISerialisable klass);

        void WriteInt(string name, int value);

        void WriteString(string name, string value);
    }
}
