/*
 * Parameterless action BB alongside a read-only bool CB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface CV {
        void BB();
        bool CB { get; }
    }
}
