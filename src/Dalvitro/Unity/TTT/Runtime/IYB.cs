/*
 * Holds three flags that are set once in the constructor and read-only afterwards: lateral
 * exceeded, depth exceeded and triggered.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IYB
    {
        public IYB(bool lateralExceeded, bool depthExceeded, bool triggered)
        {
            DB = lateralExceeded;
            EB = depthExceeded;
            FB = triggered;
        }

        public bool DB { get; private set; }

        public bool EB { get; private set; }

        public bool FB { get; private set; }
    }
}
