/*
 * Extends OZF with three string-returning methods: IB, JB and NB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface PZF : OZF
    {
        string IB();
        string JB();
        string NB();
    }
}
