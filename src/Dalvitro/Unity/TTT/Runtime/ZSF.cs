/*
 * Closes its ATF view in two ways. CG and DF call the close callback and then CP with 0.2. LJ
 * calls CP with 0 first and then passes the chosen NEB to the select callback.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.TTT.Multiplayer;
    using System;
    using UnityEngine;

    public sealed class ZSF : VGC<ATF>
    {
        private readonly System.Action onClose;
        private readonly Action<NEB> onSelect;

        public ZSF(System.Action i, Action<NEB> n) : base(false)
        {
            this.onClose = i;
            this.onSelect = n;
        }

        public void CG()
        {
            this.DF();
        }

        public void DF()
        {
            ((ZDB) base.RD).FQ();
            this.onClose();
            base.RD.CP(0.2f);
        }

        public void LJ(NEB i)
        {
            ((ZDB) base.RD).FQ();
            base.RD.CP(0f);
            this.onSelect(i);
        }
    }
}
