/*
 * Extends OZF with the string-returning methods IB, JB and NB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface RZF : OZF
    {
        string IB();
        string JB();
        string NB();
    }
}
