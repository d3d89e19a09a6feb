/*
 * Fetches the VU from OD once, in the static constructor, and returns it from BB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class SU
    {
        private static readonly VU service;

        static SU()
        {
            service = OD.DB<VU>();
        }

        public static VU BB { get { return service; } }
    }
}
