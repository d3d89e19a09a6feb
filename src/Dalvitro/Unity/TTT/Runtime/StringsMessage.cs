/*
 * A message that carries the array of strings passed to its constructor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class StringsMessage : Message
    {
        public StringsMessage(string[] values)
        {
            Values = values;
        }

        public string[] Values { get; private set; }
    }
}
