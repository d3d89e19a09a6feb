/*
 * Stages a matchup between two ZGC values: SO builds a "vs" label and two cards off to either side
 * under one root, RO slides the cards in around a centre point and shows the label, and CP slides
 * the cards back out and moves the label away. RO assigns fade, which CP and Dispose use, and RO
 * reads the center and cards that SO creates, so SO, RO and CP must run in that order. TO chains
 * SO and then RO. QO sets the depth of the fade, and the root sits one above it.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System;
   using iTween = global::iTween;

   public sealed class BNF : QGB, QCB, IDisposable
   {
      private readonly ZGC leftKuto;
      private readonly ZGC rightKuto;
      private WGB leftCard;
      private BPD.APD fade;
      private OD root;
      private HM vsMaterial;
      private WGB rightCard;
      private LL vsLabel;
      private IG center;
      private float depth;

      public BNF(ZGC left, ZGC right)
      {
         leftKuto = left;
         rightKuto = right;
      }

      public float QO
      {
         private get => depth;
         set => depth = value;
      }

      public void CP(Action onComplete)
      {
         fade.CB(0f, 0.4f);
         MoveCard(leftCard, -VHG.SB, 0f);
         MoveCard(rightCard, VHG.SB * 2, 0f);
         // onComplete is tied only to this label tween, not to the 0.4-second card moves.
         ZH.QB(vsLabel, null, iTween.EaseType.easeInQuad, null, null, 0.3f, null, -VHG.PB, null, iTween.LoopType.none, onComplete, null);
         TR.MB.FD().WB(0f);
      }

      public void RO(Action onComplete)
      {
         fade = BPD.BB(0f, 0.3f, 0.4f, QO, null, null);
         // The cards land on either side of center.BB, the left one 175 and the right one 240
         // converted units away. They end tilted to -5 and 5, turning from their starting angles
         // of -90 and 90.
         MoveCard(leftCard, center.BB - (float)OG.BB(OG.BB(175f)), -5f);
         MoveCard(rightCard, center.BB + (float)OG.BB(OG.BB(240f)), 5f);
         NJ.EB(vsLabel, 1f, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.1f, null, onComplete);
         TR.MB.HE().WB(0.1f);
      }

      public void Dispose()
      {
         IJ.AB(root);
         IJ.AB(fade);
         EM.AB<HM>(vsMaterial);
      }

      public void SO(Action onComplete)
      {
         vsMaterial = new IM(LQ.LO.BB, LQ.KQ.OO.WD, null).LB();
         root = new AI("Matchup", null, null, null, null, QO + 1f);
         center = new IG(VHG.SB / 2f - (float)OG.BB(OG.BB(45f)), (float)GG.BB(GG.BB(278f)));
         vsLabel = JVF.FB(root, vsMaterial.OB, ZQ.EB, center, null, default(UnityEngine.Vector3), 1f, 0f, "vs", default(MM));
         leftCard = CreateCard(leftKuto, new IG(-VHG.SB, center.CB + (float)OG.BB(OG.BB(34f))), -90f, YGC.KB);
         rightCard = CreateCard(rightKuto, new IG(VHG.SB * 2, center.CB + (float)OG.BB(OG.BB(32f))), 90f, YGC.LB);
         onComplete();
      }

      public void TO(Action onComplete)
      {
         KC.EB(SO).GB(RO).GB(onComplete).FB(null);
      }

      private static void MoveCard(WGB card, float x, float angle)
      {
         NJ.SB(card, null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, 0.4f, null, null, null, angle, null);
         // Rotation and position share the 0.4 duration and easeOutQuad, so each card turns and
         // slides together. card.AO.HB runs when the slide ends.
         ZH.QB(card, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, x, null, null, iTween.LoopType.none, () => card.AO.HB(), null);
      }

      private WGB CreateCard(ZGC kuto, IG position, float angle, YGC side)
      {
         WGB card;
         var name = XJ.BB("{0} Card ", new object[] { kuto.LB });
         var parent = root;
         card = XTF.XR(kuto, name, position, parent, 0f, side);
         YJ.LB(card, 0.9f, 0.9f, 1f);
         YJ.SB(card, angle);
         return card;
      }
   }
}
