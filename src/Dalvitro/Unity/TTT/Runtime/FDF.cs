/*
 * Declares an interface whose implementers expose two get-only BQF properties.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface FDF
    {
        BQF AB { get; }
        BQF BB { get; }
    }
}
