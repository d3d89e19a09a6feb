/*
 * Declares a contract with one parameterless action, EB, and one integer-returning query, FB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface QRD
    {
        void EB();

        int FB();
    }
}
