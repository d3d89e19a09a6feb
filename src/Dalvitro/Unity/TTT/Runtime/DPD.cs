/*
 * Keeps one shared overlay and one shared loading label in static fields and drives both through
 * NJ tween calls with iTween's linear ease. FB makes sure an overlay exists at value 1, creating
 * it through CreateOverlay when needed. JB calls FB, tweens the overlay to 0 and releases it in
 * the completion callback, while KB goes the other way, from 0 to 1, before running onComplete. LB
 * creates the label on first use and tweens it to 1, and GB, IB and JB each release or retire the
 * label along with the overlay.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public static class DPD
  {
    private static LL overlay;
    private static YHC loadingLabel;

	  public static void FB()
    {
      // A stored overlay that fails the JM check is disposed and cleared, so the branch below
      // creates a new one instead of reusing it.
      if (QD.UR((QD) DPD.overlay, (QD) null) && !((QD) DPD.overlay).JM)
      {
        ((QD) DPD.overlay).Dispose();
        DPD.overlay = (LL) null;
      }
      if (QD.UR((QD) DPD.overlay, (QD) null))
        NJ.VB((OD) DPD.overlay, 1f, false);
      else
        DPD.CreateOverlay(1f);
    }

    public static void GB()
    {
      // Nothing is released unless the overlay is present, passes JM and still has a material in
      // YR; the texture and the material go to ED.BB before the overlay itself goes to IJ.AB.
      if (QD.TR((QD) DPD.overlay, (QD) null) || !((QD) DPD.overlay).JM || (UnityEngine.Object) DPD.overlay.YR == (UnityEngine.Object) null)
        return;
      ED.BB(DPD.overlay.YR.mainTexture);
      ED.BB((UnityEngine.Object) DPD.overlay.YR);
      IJ.AB((IDisposable) DPD.overlay);
      DPD.overlay = (LL) null;
      IJ.AB((IDisposable) DPD.loadingLabel);
      DPD.loadingLabel = (YHC) null;
    }

    private static void CreateOverlay(float alpha)
    {
      // The material uses shader LQ.LO.get_BB() with KG.BB as its texture, and the size comes from
      // VHG.SB by VHG.PB; depth sits 3 below NL.ML.AB.IN, so an IN of 10 gives a depth of 7.
      UnityEngine.Material material = new UnityEngine.Material(LQ.LO.get_BB());
      material.mainTexture = (Texture) KG.BB;
      string name = "_Blank";
      IG? localScale = new IG?(IG.LB(Vector3.zero));
      float depth = NL.ML.AB.IN - 3f;
      MK size = new MK((float) VHG.SB, (float) VHG.PB);
      MM mode = default(MM);
      DPD.overlay = LL.XR(material, size, OL.FB, name, localScale, new IG?(), new MK?(new MK(1f, 1f)), false, depth, (OD) null, alpha, mode, 1f);
    }

    public static void IB()
    {
      if (QD.UR((QD) DPD.overlay, (QD) null) && ((QD) DPD.overlay).JM)
      {
        NJ.XB((OD) DPD.overlay, true);
        // The overlay tween runs to 0 over 0.6 with DisposeOverlayAfterFadeOut as its callback,
        // while the label below is released at once instead of being tweened.
        NJ.EB((OD) DPD.overlay, new float?(0.0f), new float?(), global::iTween.EaseType.linear, new float?(), true, global::iTween.LoopType.none, (string) null, new float?(0.6f), (Action) null, new Action(DPD.DisposeOverlayAfterFadeOut));
      }
      IJ.AB((IDisposable) DPD.loadingLabel);
      DPD.loadingLabel = (YHC) null;
    }

    public static void JB()
    {
      DPD.JB(1f);
    }

    public static void JB(float duration)
    {
      DPD.FB();
      NJ.EB((OD) DPD.overlay, new float?(0.0f), new float?(), global::iTween.EaseType.linear, new float?(), true, global::iTween.LoopType.none, (string) null, new float?(duration), (Action) null, new Action(DPD.DisposeOverlayAfterHide));
      // Without a label only the overlay tween runs; otherwise the label tweens to 0 over 0.2 and
      // DisposeLoadingLabel clears the field when it ends.
      if (QD.TR((QD) DPD.loadingLabel, (QD) null))
        return;
      NJ.XB((OD) DPD.loadingLabel, true);
      NJ.EB((OD) DPD.loadingLabel, new float?(0.0f), new float?(), global::iTween.EaseType.linear, new float?(), true, global::iTween.LoopType.none, (string) null, new float?(0.2f), (Action) null, new Action(DPD.DisposeLoadingLabel));
    }

    public static void KB(Action onComplete = null, float duration = 1.2f)
    {
      if (QD.UR((QD) DPD.overlay, (QD) null) && ((QD) DPD.overlay).JM)
        NJ.VB((OD) DPD.overlay, 0.0f, false);
      else
        DPD.CreateOverlay(0.0f);
      NJ.EB((OD) DPD.overlay, new float?(1f), new float?(), global::iTween.EaseType.linear, new float?(), true, global::iTween.LoopType.none, (string) null, new float?(duration), (Action) null, () =>
      {
        NJ.VB((OD) DPD.overlay, 1f, false);
        ZF.BB(onComplete);
      });
    }

    public static void LB(float delay, float duration)
    {
      if (QD.TR((QD) DPD.loadingLabel, (QD) null))
      {
        string key = "Loading";
        string text = NCB.CB("CommonTranslations.Loading");
        WGC font = XGC.get_QB();
        float? scale = new float?(NG.BB(NG.BB(3.42f)));
        float? height = new float?(NG.BB(NG.BB(38f)));
        UHG screen = VHG.RB;
        IG? position = new IG?(new IG(screen.LB - 12f, (float) (VHG.PB - 12)));
        float? margin = new float?(5f);
        GHC? alignment = new GHC?(GHC.FB);
        DPD.loadingLabel = YHC.XR(key, text, font, null, height, null, position, new float?(), new float?(98f + YHC.JU(0.1f)), new float?(0.0f), new Color?(), new Color?(), new float?(), null, alignment, new XHC?(), new ZHC?(), margin, new float?(), new float?(), scale, new Color?(), new float?(), new float?(), new float?(), null, null, false);
        // DontDestroyOnLoad keeps the label's TL object alive across scene loads, so the same
        // label persists until a release path clears the field.
        UnityEngine.Object.DontDestroyOnLoad((UnityEngine.Object) DPD.loadingLabel.TL);
      }
      NJ.XB((OD) DPD.loadingLabel, true);
      NJ.EB((OD) DPD.loadingLabel, new float?(1f), new float?(delay), global::iTween.EaseType.linear, new float?(), true, global::iTween.LoopType.none, (string) null, new float?(duration), (Action) null, (Action) null);
    }

    private static void DisposeOverlayAfterFadeOut()
    {
      IJ.AB((IDisposable) DPD.overlay);
    }

    private static void DisposeOverlayAfterHide()
    {
      IJ.AB((IDisposable) DPD.overlay);
    }

    private static void DisposeLoadingLabel()
    {
      IJ.AB((IDisposable) DPD.loadingLabel);
      DPD.loadingLabel = (YHC) null;
    }
  }
}
