/*
 * Provides fade handles behind the BMD interface, where CB fades a target out and Dispose releases
 * it. CMD wraps a VL view and passes both calls to it. DMD wraps a YL overlay and tweens it. AB
 * forwards its timing, opacity and callbacks to BB.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public static partial class EMD
  {
    public static EMD.BMD AB(
      float delay = 0.0f,
      float duration = 0.4f,
      float opacity = 0.6f,
      VL view = null,
      float offset = 0.0f,
      Action onStart = null,
      Action onComplete = null)
    {
      return BB(delay, duration, opacity, offset, onStart, onComplete);
    }

    public sealed class CMD : EMD.BMD
    {
      private readonly VL view;

      public CMD(VL view) => this.view = view;

      public void Dispose() => view.HN();

      public void CB(float delay = 0.0f, float duration = 0.4f) => view.EN(delay, duration, 1f);
    }

    public sealed class DMD : EMD.BMD
    {
      private YL overlay;

      public DMD(YL overlay) => this.overlay = overlay;

      public void Dispose()
      {
        // Dispose ends by nulling overlay, and DB and CB open with this same guard, so calls made
        // after disposal stop here.
        if (SD.HR(overlay, null) || !overlay.CM)
          return;
        ZJ.XB((QD) overlay, true);
        GD.BB(overlay.MR.mainTexture);
        GD.BB(overlay.MR);
        UJ.AB(overlay);
        overlay = (YL) null;
      }

      public void DB(float alpha, float delay = 0.0f, float duration = 0.4f)
      {
        if (SD.HR(overlay, null) || !overlay.CM)
          return;
        ZJ.EB((QD) overlay, new float?(alpha), new float?(delay), iTween.EaseType.linear, new float?(), true, iTween.LoopType.none, (string) null, new float?(duration), (Action) null, (Action) null);
      }

      public void CB(float delay = 0.0f, float duration = 0.4f)
      {
        if (SD.HR(overlay, null) || !overlay.CM)
          return;
        // Dispose is the last callback argument, so when the fade to 0 ends the overlay's texture
        // and material are released as well.
        ZJ.EB((QD) overlay, new float?(0.0f), new float?(delay), iTween.EaseType.linear, new float?(), true, iTween.LoopType.none, (string) null, new float?(duration), (Action) null, new Action(Dispose));
      }
    }

    public interface BMD : IDisposable
    {
      void CB(float delay = 0.0f, float duration = 0.4f);
    }
  }
}
