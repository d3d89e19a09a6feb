/*
 * Extends OZF with one more string-returning method, IB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface HAG : OZF
    {
        string IB();
    }
}
