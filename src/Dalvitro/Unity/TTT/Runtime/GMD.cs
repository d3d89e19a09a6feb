/*
 * Drives one full-screen fade overlay and one "loading..." label held in static fields, so every
 * call acts on the same pair. FB makes sure an overlay exists at openness 1. KB fades an overlay
 * in from 0, JB fades it out from 1, and IB fades out the current overlay and drops the label. GB
 * releases both at once, and LB creates the label on first use and fades it in.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public static class GMD
  {
    private static YL overlay;
    private static RND loadingLabel;

    public static void FB()
    {
      // An overlay whose CM is false is disposed and replaced rather than reused.
      if (SD.IR(overlay, null) && !overlay.CM)
      {
        overlay.Dispose();
        overlay = (YL) null;
      }
      if (SD.IR(overlay, null))
      {
        ZJ.VB((QD) overlay, 1f, false);
      }
      else
      {
        GMD.CreateOverlay(1f);
      }
    }

    public static void GB()
    {
      if (SD.HR(overlay, null) || !overlay.CM || overlay.MR == null)
        return;
      GD.BB(overlay.MR.mainTexture);
      GD.BB(overlay.MR);
      UJ.AB(overlay);
      overlay = (YL) null;
      UJ.AB(loadingLabel);
      loadingLabel = (RND) null;
    }

    private static void CreateOverlay(float openness)
    {
      // The overlay is sized WNF.OB by WNF.NB and given AM.ZL.AB.BN minus 3. openness is its
      // starting value: 1 from FB and 0 from KB.
      overlay = YL.LR(new Material(XQ.BP.BB)
      {
        mainTexture = (Texture) SG.BB
      }, new YK(WNF.OB, WNF.NB), BM.FB, "_Blank", new QG?(QG.LB(Vector3.zero)), new QG?(), new YK?(new YK(1f, 1f)), false, AM.ZL.AB.BN - 3f, (QD) null, openness, YM.AB, 1f);
    }

    public static void IB()
    {
      if (SD.IR(overlay, null) && overlay.CM)
      {
        ZJ.XB((QD) overlay, true);
        ZJ.EB((QD) overlay, new float?(0.0f), new float?(), iTween.EaseType.linear, new float?(), true, iTween.LoopType.none, (string) null, new float?(0.6f), (Action) null, (Action) (() => UJ.AB(overlay)));
      }
      UJ.AB(loadingLabel);
      loadingLabel = (RND) null;
    }

    public static void JB()
    {
      GMD.JB(1f);
    }

    public static void JB(float duration)
    {
      // FB first makes sure the overlay sits at 1, so the fade covers the full range down to 0.
      GMD.FB();
      ZJ.EB((QD) overlay, new float?(0.0f), new float?(), iTween.EaseType.linear, new float?(), true, iTween.LoopType.none, (string) null, new float?(duration), (Action) null, (Action) (() => UJ.AB(overlay)));
      if (SD.HR(loadingLabel, null))
        return;
      ZJ.XB((QD) loadingLabel, true);
      ZJ.EB((QD) loadingLabel, new float?(0.0f), new float?(), iTween.EaseType.linear, new float?(), true, iTween.LoopType.none, (string) null, new float?(0.2f), (Action) null, (Action) (() =>
      {
        UJ.AB(loadingLabel);
        loadingLabel = (RND) null;
      }));
    }

    public static void KB(Action completeCB = null, float duration = 1.2f)
    {
      if (SD.IR(overlay, null) && overlay.CM)
        ZJ.VB((QD) overlay, 0.0f, false);
      else
        GMD.CreateOverlay(0.0f);
      // On completion the overlay is pinned at 1 before completeCB is handed to HG.BB.
      ZJ.EB((QD) overlay, new float?(1f), new float?(), iTween.EaseType.linear, new float?(), true, iTween.LoopType.none, (string) null, new float?(duration), (Action) null, (Action) (() =>
      {
        ZJ.VB((QD) overlay, 1f, false);
        HG.BB(completeCB);
      }));
    }

    public static void LB(float delay, float duration)
    {
      if (SD.HR(loadingLabel, null))
      {
        // The label is placed 12 units in from the overlay size on each axis; with a WNF.OB of
        // 1024, x would be 1012.
        loadingLabel = RND.LR("Loading", "loading...", XQ.AO.WN.QC(28), new QG?(new QG((float) (WNF.OB - 12), (float) (WNF.NB - 12))), null, 98f, 0f, YM.AD);
        // DontDestroyOnLoad keeps the label's object across Unity scene loads, so it stays until
        // IB, GB or JB releases it.
        UnityEngine.Object.DontDestroyOnLoad(loadingLabel.LL);
      }
      ZJ.XB((QD) loadingLabel, true);
      ZJ.EB((QD) loadingLabel, new float?(1f), new float?(delay), iTween.EaseType.linear, new float?(), true, iTween.LoopType.none, (string) null, new float?(duration), (Action) null, (Action) null);
    }
  }
}
