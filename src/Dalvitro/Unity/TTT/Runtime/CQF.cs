/*
 * Declares an interface with three read-only BQF properties: AB, BB and CB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface CQF
    {
        BQF AB { get; }
        BQF BB { get; }
        BQF CB { get; }
    }
}
