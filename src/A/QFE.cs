/*
 * Builds the glass table scene and drives it. The private constructor, reached through TB, loads
 * the table top, creates five materials, assigns them to named children, and wraps the score board
 * and timer; Dispose releases these. MB and NB move the frozen parts toward nonzero values through
 * ZJ.EB, and OB and PB return the same parts to 0. Each of these four first calls WB(0.0f) on an
 * ES.MB result. QB and RB forward to the score board, LB and SB to the timer.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class QFE : GY, IDisposable
    {
        /// <summary>
        /// Per instance, so each QFE keeps and releases its own table top.
        /// </summary>
        private readonly QD tableTop;
        private readonly SM glassMaterial;
        private readonly SM frameMaterial;
        private readonly QD frozenFront;
        private readonly SM frozenMaterial;
        private readonly QD frozenOpponentSide;
        private readonly SM opponentFrozenMaterial;
        private readonly SM midPointMaterial;
        private readonly QD frozenPlayerSide;
        private readonly YFE scoreBoard;
        private readonly BGE digitalTimer;

        private QFE()
        {
            // Every RK.HB lookup below takes this table top as its parent.
            tableTop = XQ.SO.JO.IO.BB.BB(null, null, null, null, "GlassTable Top", null, null, true);
            KK.JB(tableTop, 180.0f);
            frameMaterial = new TM(XQ.BP.PB, XQ.WQ.CP.BB, null).RB();
            glassMaterial = new TM(XQ.BP.AP.BB, XQ.WQ.CP.DB, null).RB();
            frozenMaterial = new TM(XQ.BP.BB, XQ.WQ.CP.CB, null).RB();
            // This is a separate material from the same inputs as frozenMaterial, so the opponent
            // side can get its own AC value.
            opponentFrozenMaterial = new TM(XQ.BP.BB, XQ.WQ.CP.CB, null).RB();
            midPointMaterial = new TM(XQ.BP.BB, XQ.WQ.CP.FB, null).RB();
            // midPoint gets ABC.BB + 10, and frame, glass and opponentFrozen get ABC.BB + 5.
            // frozenMaterial alone takes the fixed 3100 rather than an ABC.BB offset.
            midPointMaterial.AC = ABC.BB + 10;
            frameMaterial.AC = ABC.BB + 5;
            glassMaterial.AC = ABC.BB + 5;
            opponentFrozenMaterial.AC = ABC.BB + 5;
            frozenMaterial.AC = 3100;
            glassMaterial.VB.SetTexture("_Cube", XQ.ZO.AB);
            glassMaterial.CC("_RimPower", 0.0f);
            glassMaterial.CC("_ReflMix", 0.3f);
            // frozenFront and frozenPlayerSide share frozenMaterial, so changes to that material
            // reach both.
            frozenFront = RK.DB(RK.HB(tableTop, "frozenFront"), frozenMaterial);
            frozenPlayerSide = RK.DB(RK.HB(tableTop, "frozenPlayerSide"), frozenMaterial);
            frozenOpponentSide = RK.DB(RK.HB(tableTop, "frozenOpponentSide"), opponentFrozenMaterial);
            // All three frozen parts start at 0, the value OB and PB later send them back to.
            ZJ.VB(frozenFront, 0.0f, false);
            ZJ.VB(frozenPlayerSide, 0.0f, false);
            ZJ.VB(frozenOpponentSide, 0.0f, false);
            RK.DB(RK.HB(tableTop, "posts"), frameMaterial);
            RK.DB(RK.HB(tableTop, "clips"), frameMaterial);
            RK.DB(RK.HB(tableTop, "glassFront"), glassMaterial);
            RK.DB(RK.HB(tableTop, "glassBack"), glassMaterial);
            RK.DB(RK.HB(tableTop, "midPointMark"), midPointMaterial);
            scoreBoard = new YFE(tableTop);
            digitalTimer = new BGE(RK.HB(tableTop, "digitalTimer"));
        }

        public static QFE TB(MDD context)
        {
            YED.PC(17, context.ZC);
            return new QFE();
        }

        public void LB(int first, int second)
        {
            ES.MB.ZB().WB(0.0f);
            AK.AB(digitalTimer.GB(first, second));
        }

        /// <summary>
        /// Materials created in the constructor are released here, as is this instance's table top.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)tableTop).Dispose();
            ((WD<SM>)frameMaterial).SB();
            ((WD<SM>)frozenMaterial).SB();
            ((WD<SM>)glassMaterial).SB();
            ((WD<SM>)opponentFrozenMaterial).SB();
            ((WD<SM>)midPointMaterial).SB();
            scoreBoard.Dispose();
        }

        public void MB()
        {
            ES.MB.CC().WB(0.0f);
            // frozenFront targets 0.9 and frozenPlayerSide targets 1.0, both with the same 0.4f
            // argument.
            ZJ.EB(frozenFront, 0.9f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
            ZJ.EB(frozenPlayerSide, 1.0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
        }

        public void NB()
        {
            ES.MB.CC().WB(0.0f);
            // Only the opponent side moves here, and its target of 0.7 is below the player side's
            // 1.0.
            ZJ.EB(frozenOpponentSide, 0.7f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
        }

        public void OB()
        {
            ES.MB.AC().WB(0.0f);
            // Sends MB's two parts back to 0, the value they were set to at construction.
            ZJ.EB(frozenFront, 0.0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
            ZJ.EB(frozenPlayerSide, 0.0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
        }

        public void PB()
        {
            ES.MB.AC().WB(0.0f);
            ZJ.EB(frozenOpponentSide, 0.0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
        }

        public void QB(uint value)
        {
            scoreBoard.FB(value);
        }

        public void RB(uint value)
        {
            scoreBoard.GB(value);
        }

        public void SB(int value)
        {
            digitalTimer.HB(value);
        }
    }
}
