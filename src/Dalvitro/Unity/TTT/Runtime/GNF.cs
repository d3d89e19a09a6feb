/*
 * Plays a post-match sequence for an HEB result. NS prepares a count sound, a player card with
 * both counters zeroed, and a render camera whose output textures an off-screen graphic. MS chains
 * a fade-in, the graphic bouncing in, a flash that replaces it, count-ups of prestige and
 * reputation on the card, a move aside and the profile screen. Closing that profile fades out,
 * calls onClosed and disposes this screen, and FR releases what NS and FadeIn made.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using iTween = global::iTween;

   public sealed class GNF : KVE<NTF>, TCB, QCB, System.IDisposable
   {
      private readonly System.Action onClosed;
      private readonly HEB result;
      private readonly AHB screens;
      private BPD.APD fade;
      private IQD renderCamera;
      private LL kutoGraphic;
      private HM renderMaterial;
      private WGB playerCard;
      private MR countSound;

      public GNF(AHB owner, HEB matchResult, System.Action onClose)
         : base(new NTF())
      {
         screens = owner;
         result = matchResult;
         onClosed = onClose;
         MDB();
      }

      protected override void MS(System.Action onComplete)
      {
         // The HB numbers are pauses between steps. Steps that take a callback hand onComplete to
         // their own fade or tween, so the chain resumes when that animation finishes.
         KC.EB(FadeIn).HB(0.3f).GB(PlayIntro).HB(3.3f).GB(HideKuto).HB(1.5f).GB(CountPrestige).HB(1f).GB(CountReputation).HB(1f).GB(MoveCardAside).GB(ShowProfile).GB(onComplete).FB(null);
      }

      protected override void FR()
      {
         EM.AB<HM>(renderMaterial);
         IJ.AB(fade);
         IJ.AB(renderCamera);
         IJ.AB(kutoGraphic);
         IJ.AB(countSound);
      }

      protected override void NS()
      {
         countSound = TR.MB.ND(true);
         playerCard = screens.TempWidgets.CreatePlayerCard(ZGC.IB(result), "PlayerCard", null, null, 0f, YGC.KB);
         playerCard.JO();
         YJ.LB(playerCard, 0.9f, 0.9f, 1f);
         playerCard.YL = new UnityEngine.Vector3((float)FG.BB(FG.BB(471f)), (float)GG.BB(GG.BB(310f)));
         playerCard.IM = QO + 7f;
         YJ.KB(playerCard, -5f);
         // Both counters start at zero because CountPrestige and CountReputation tween up from 0
         // to the result values.
         playerCard.CO = playerCard.BO = 0u;
         playerCard.RM(0f);
         // The 305 by 287 size matches the region later cut for kutoGraphic. The OL.EB passed here
         // also goes into the culling mask and to the Kuto Left object below.
         renderCamera = new IQD(UH.CB(new UH(305f, 287f)), 10, 0.1f, 70, 46, OL.EB, new UnityEngine.Vector3(-0.013f, 0.541f, 1.595f), ZJ.KB(new UnityEngine.Vector3(4.274f, 180f, 0f)), null, "RenderCamera");
         renderMaterial = new IM(LQ.LO.LB, new DN(renderCamera.IB, true, null), null)
            .LB();
         UnityEngine.GameObject.Find("Empty Instance for filming camera").GetComponentInChildren<UnityEngine.Camera>().cullingMask = new JK(new KJ[] { OL.AB, OL.EB }).FB;
         FK.QB(new BN(UnityEngine.GameObject.Find("Kuto Left")), OL.EB, true);
         // kutoGraphic starts at y -500, and PlayIntro bounces it up to the converted 82.
         kutoGraphic = LL.XR(renderMaterial.OB, OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(305f), OG.BB(287f), false), null, "KutoGraphic", EG.CB(new EG(310f, -500f)), null, 90f, null, 1f, default(MM), 1f);
         YJ.SB(kutoGraphic, -5f);
      }

      private void PlayIntro()
      {
         playerCard.AO.JB();
         renderCamera.KB();
         TR.MB.OC().WB(0f);
         var duration = 0.5f;
         var y = (float)GG.BB(GG.BB(82f));
         ZH.QB(kutoGraphic, null, iTween.EaseType.easeOutBounce, null, null, duration, null, y, null, iTween.LoopType.none, null, null);
      }

      private void HideKuto()
      {
         // The graphic and its render camera are disposed here, and then Flash plays.
         kutoGraphic.Dispose();
         renderCamera.Dispose();
         playerCard.SM(0f);
         Flash();
      }

      private void CountPrestige(System.Action onComplete)
      {
         var label = new LM("Prestige", null, null);
         countSound.WB(0f);
         // Each value is truncated into playerCard.BO, so for result.QB of 83 the midpoint 41.5
         // shows as 41. When the tween ends, the sound stops and the label is disposed.
         NJ.ZB(label, 0f, (float)result.QB, SetPrestige, () =>
         {
            label.Dispose();
            countSound.XB();
            onComplete();
         }, null, 1f, null, iTween.EaseType.linear, null);
      }

      private void CountReputation(System.Action onComplete)
      {
         var label = new LM("Reputation", null, null);
         countSound.WB(0f);
         // Works like CountPrestige, but SetReputation writes the value into playerCard.CO.
         NJ.ZB(label, 0f, (float)result.RB, SetReputation, () =>
         {
            label.Dispose();
            countSound.XB();
            onComplete();
         }, null, 1f, null, iTween.EaseType.linear, null);
      }

      private void FadeIn(System.Action onComplete)
      {
         fade = BPD.BB(0f, 0.4f, 1f, QO, null, onComplete);
      }

      private void Flash()
      {
         UnityEngine.Material material;
         LL flash = null;
         material = new UnityEngine.Material(LQ.LO.BB)
         {
            mainTexture = KG.CB,
         };
         var size = new MK(VHG.SB, VHG.PB);
         var depthValue = NL.ML.AB.IN - 3f;
         flash = LL.XR(material, size, OL.FB, "FlashScreen", IG.LB(UnityEngine.Vector3.zero), null, new MK(1f, 1f), false, depthValue, null, 1f, default(MM), 1f);
         flash.SM(0f);
         // The flash is a local and disposes itself in the tween's completion callback.
         NJ.EB(flash, 0f, 0.1f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.25f, null, () => flash.Dispose());
         TR.MB.KB().WB(0f);
      }

      private void ShowProfile(System.Action onComplete)
      {
         ((QCB)screens.CreateProfile(result, CloseProfile, playerCard, false)).TO(() =>
         {
            ZC.WC.IB();
            onComplete();
         });
      }

      private void CloseProfile()
      {
         fade.CB(0f, 0.4f);
         // The 0.4 delay matches the fade-out above, so onClosed and the disposal run only after
         // that fade.
         KC.CB(0.4f).GB(onClosed).GB(base.Dispose).FB(null);
      }

      private void MoveCardAside(System.Action onComplete)
      {
         TR.MB.FD().WB(0f);
         var overlay = fade;
         // This uses the fade that FadeIn created earlier in the MS chain.
         overlay.DB(0.75f, 0f, 0.6f);
         var duration = 0.2f;
         var x = (float)FG.BB(FG.BB(200f));
         ZH.QB(playerCard, null, iTween.EaseType.linear, null, null, duration, x, null, null, iTween.LoopType.none, onComplete, null);
      }

      private void SetPrestige(OD target, float value)
      {
         playerCard.BO = (uint) value;
      }

      private void SetReputation(OD target, float value)
      {
         playerCard.CO = (uint) value;
      }
   }
}
