/*
 * Declares three read-only BQF getters: AB, BB and CB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface JOF
    {
        BQF AB { get; }
        BQF BB { get; }
        BQF CB { get; }
    }
}
