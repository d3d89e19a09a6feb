/*
 * Static slots for a shared LAC and HBB. Any caller can replace them, and nothing here checks
 * them.
 */
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class PBD
    {
        public static LAC CB
        {
            get;
            set;
        }

        public static HBB DB { get; set; }
    }
}
