/*
 * Extends OZF with three more string-returning methods: IB, JB and NB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface QZF : OZF
    {
        string IB();
        string JB();
        string NB();
    }
}
