/*
 * Defines YOD, a disposable handle with a CB(delay, duration) call, and two implementations of it
 * inside the static partial class BPD. ZOD forwards Dispose to its IL's ON and CB to LN with a
 * final argument of 1. APD holds an LL overlay. Its DB and CB pass a target value to NJ.EB with
 * iTween's linear ease and no looping. CB's completion callback is Dispose, so the overlay is
 * released once that call finishes. AB hands its timing, alpha, depth and callback arguments on to
 * BPD.BB.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public static partial class BPD
  {
    public static BPD.YOD AB(float delay = 0.0f, float duration = 0.4f, float alpha = 0.6f, IL transition = null, float depth = 0.0f, Action onShown = null, Action onComplete = null)
    {
      return BPD.BB(delay, duration, alpha, depth, onShown, onComplete);
    }

    public sealed class ZOD : BPD.YOD
    {
      private readonly IL transition;

      public ZOD(IL transition)
      {
        this.transition = transition;
      }

      public void Dispose()
      {
        this.transition.ON();
      }

      public void CB(float delay = 0.0f, float duration = 0.4f)
      {
        this.transition.LN(delay, duration, 1f);
      }
    }

    public sealed class APD : BPD.YOD
    {
      private LL overlay;

      public APD(LL overlay)
      {
        this.overlay = overlay;
      }

      public void Dispose()
      {
        // Returns early when QD.TR holds for the overlay and null, or when JM is false; DB and CB
        // open with the same check.
        if (QD.TR((QD) this.overlay, (QD) null) || !((QD) this.overlay).JM)
          return;
        NJ.XB((OD) this.overlay, true);
        ED.BB(this.overlay.YR.mainTexture);
        ED.BB((UnityEngine.Object) this.overlay.YR);
        IJ.AB((IDisposable) this.overlay);
        this.overlay = (LL) null;
      }

      public void DB(float alpha, float delay = 0.0f, float duration = 0.4f)
      {
        if (QD.TR((QD) this.overlay, (QD) null) || !((QD) this.overlay).JM)
          return;
        NJ.EB((OD) this.overlay, new float?(alpha), new float?(delay), global::iTween.EaseType.linear, new float?(), true, global::iTween.LoopType.none, (string) null, new float?(duration), (Action) null, (Action) null);
      }

      public void CB(float delay = 0.0f, float duration = 0.4f)
      {
        if (QD.TR((QD) this.overlay, (QD) null) || !((QD) this.overlay).JM)
          return;
        NJ.EB((OD) this.overlay, new float?(0.0f), new float?(delay), global::iTween.EaseType.linear, new float?(), true, global::iTween.LoopType.none, (string) null, new float?(duration), (Action) null, new Action(this.Dispose));
      }
    }

    public interface YOD : IDisposable
    {
      void CB(float delay = 0.0f, float duration = 0.4f);
    }
  }
}
