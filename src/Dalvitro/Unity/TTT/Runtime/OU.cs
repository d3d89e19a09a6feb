/*
 * Carries the runtime type of the YHB given at construction, read through BC. A null source throws
 * at GetType.
 */
using Type = System.Type;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OU : CD
    {
        private Type sourceType;

        public OU(YHB source)
        {
            BC = source.GetType();
        }

        public Type BC
        {
            get { return sourceType; }
            private set { sourceType = value; }
        }
    }
}
