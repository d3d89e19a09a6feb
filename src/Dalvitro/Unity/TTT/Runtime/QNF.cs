/*
 * Guest mini-game start state. On entry it calls FQ on the view, builds an XHB from the received
 * XSE settings, and attaches a YSE game to MB with UB. It then hands a new FTE to KB.PC with the
 * view's GU as callback. A disconnect leads to the disconnected state.
 */
using System;

using Dalvitro;
using Dalvitro.Unity;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;

using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QNF : XIF
    {
        private GUE startMessage;

        public GUE OB
        {
            private get
            {
                return this.startMessage;
            }
            set
            {
                this.startMessage = value;
            }
        }

        public override void DB()
        {
            ((ZDB)this.NB).FQ();
            XSE settings = this.OB.VG;
            // false == settings.LC passes the inverse of LC, so this side gets the opposite of the
            // value carried in the settings.
            XHB config = new XHB(settings.HC, settings.IC, settings.JC, settings.KC, false == settings.LC, settings.MC, (HEB)this.MB.QB, this.MB.RB, MD.DB<FIB>(), MD.DB<KFB>(), settings.WB);
            YSE game = new YSE(this.MB, config);
            this.MB.UB(game);
            this.KB.PC(new FTE(), new Action(this.NB.GU), null, null);
        }

        public override void GB()
        {
            this.AB.NB();
        }

        public QNF(HNF owner) : base(owner)
        {
        }
    }
}
