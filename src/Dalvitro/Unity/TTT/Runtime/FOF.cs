/*
 * Handles the host's selection stage. Entering it calls GQ on the view. Back, disconnect and
 * opponent-quit events route to the disconnect-confirm, disconnected and opponent-quit states. The
 * two start methods each build a game, attach it to NB with UB, and send the matching start
 * message through JNF: JB builds an event game from FME settings, and IB builds a mini game whose
 * index comes from the choice or from a random draw.
 */
using System;

using Dalvitro;
using Dalvitro.Unity;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;

using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FOF : AJF
    {
        public FOF(JNF owner) : base(owner)
        {
        }

        /// <summary>
        /// Maps choice.FB to the value XHB receives: 1 gives 1, 3 gives 2, and any other byte,
        /// including 0 and 2, gives 3.
        /// </summary>
        private static byte MapLevel(byte level)
        {
            switch (level)
            {
                case 1:
                    return 1;
                case 3:
                    return 2;
                default:
                    return 3;
            }
        }

        public override void DB()
        {
            ((ZDB)this.OB).GQ();
        }

        public override void FB()
        {
            this.AB.MB();
        }

        public override void CB()
        {
            this.AB.LB();
        }

        public override void GB()
        {
            this.AB.OB();
        }

        public override void JB(bool flag)
        {
            DHB multiplayer = MD.DB<AHB>().Multiplayer;
            FME config = new FME(false, (HEB)this.NB.QB, this.NB.RB, MD.DB<FIB>(), MD.DB<KFB>(), flag);
            YLE game = new YLE(this.NB, config, multiplayer);
            this.NB.UB(game);
            TSE settings = OOE.AB(config);
            NNE message = new NNE(settings);
            this.AB.QB(message);
        }

        public override void IB(MFB choice, bool flag)
        {
            int index;
            if (choice.DB != null)
            {
                index = (int)choice.DB.Value;
            }
            else
            {
                // Random.Range with int arguments excludes the upper bound, so the +1 makes
                // PGE.KB.EB itself selectable; with EB = 4 the draw covers 0..4.
                index = UnityEngine.Random.Range(0, PGE.KB.EB + 1);
            }
            // Both chosen and random indices pass through PGE.HB before use.
            index = PGE.HB(index);
            // 11 is passed as a fixed value, and the bool is a coin flip that is true when the
            // draw is at least 0.5; the guest's QNF negates settings.LC in this argument position.
            XHB config = new XHB(NGD.NC(index), choice.EB, choice.FB, 11, UnityEngine.Random.Range(0f, 1f) >= 0.5f, MapLevel(choice.FB), (HEB)this.NB.QB, this.NB.RB, MD.DB<FIB>(), MD.DB<KFB>(), flag);
            ATE game = new ATE(this.NB, config);
            this.NB.UB(game);
            XSE settings = OOE.AB(config);
            GUE message = new GUE(settings);
            // The game is attached with UB before JNF.PB hands the message to GOF.
            this.AB.PB(message);
        }
    }
}
