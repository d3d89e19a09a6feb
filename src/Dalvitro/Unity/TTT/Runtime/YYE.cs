/*
 * Declares two parameterless void methods, EB and FB, for implementers to provide.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface YYE
    {
        void EB();
        void FB();
    }
}
