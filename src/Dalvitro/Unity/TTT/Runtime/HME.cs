/*
 * Carries a single Vector3, LG. TD encodes it with FNE.BB, and the byte constructor decodes it
 * with FNE.AB starting at offset 0.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    public sealed class HME : ZEE
    {
        public HME( Vector3 position)
        {
            LG = position;
        }

        public HME( byte[] raw)
        {
            LG = FNE.AB( raw, 0);
        }


        public override byte RD => 7;

        public Vector3 LG
        {
            get;
            private set;
        }


        protected override byte[] TD()
        {
            return FNE.BB( LG);
        }
    }
}
