/*
 * A single read-write int property, SB, which NGB inherits.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface MGB
    {
        int SB { get; set; }
    }
}
