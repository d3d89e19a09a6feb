/*
 * Retain hands back an A and Release lets it go; IsUnloaded and StillLoaded report its load state.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IRetainable<A>
    {
        bool IsUnloaded { get; }

        bool StillLoaded { get; }

        A Retain();

        void Release();
    }
}
