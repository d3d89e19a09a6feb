/*
 * The CB setter stores RK.HB's "KNOCKOUT_CLUB" lookup in AB. DB and FB both read AB, so CB must be
 * set first. DB builds a material for "knockoutClubMesh", and FB finds that child to set FL and
 * HL. GB releases the material during Dispose.
 */
using Dalvitro.Core.Runtime;
using Lanrimex.Core.Runtime;
using Lanrimex.Unity.Core.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LUB : KUB
    {
        private SM _clubMaterial;

        public override QD CB
        {
            set
            {
                AB = RK.HB(value, "KNOCKOUT_CLUB");
            }
        }

        public override void DB()
        {
            _clubMaterial = new TM(XQ.EP.LB, XQ.WQ.SP.WE, null).RB();
            RK.DB(AB, _clubMaterial, "knockoutClubMesh");
        }

        protected override void GB()
        {
            PM.AB<SM>(_clubMaterial);
        }

        public override void FB()
        {
            base.FB();
            QD mesh = RK.HB(AB, "knockoutClubMesh");
            mesh.FL = new Vector3(-465.049f, 10.2f, -10f);
            mesh.HL = LK.KB(new Vector3(4.62f, 17.61f, 11.3f));
        }
    }
}
