/*
 * A PCD variant with its own mesh layout and its own XO, YO and ZO tween routines. AP lays out a
 * vertex grid of two rows and four columns, split at width minus an inset. The overrides drive JI
 * tweens and return this so calls can be chained.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class UMD : PCD
  {
    /// <summary>
    ///   Initializes a new instance of the <see cref="UMD" /> class.
    /// </summary>
    public UMD(
      string text,
      float  width,
      float  height,
      QD     parent = null,
      float  depth  = 0f)
      : base(text, width, height, parent, depth)
    { }

    protected override Mesh AP(YK size)
    {
      YK bounds = this.UM;
      float height = bounds.CB;
      YK bounds2 = this.UM;
      float width = bounds2.DB;
      // Example: if GN.HB(36f) returns 36 and UM.DB is 200, then split is 164 and the columns sit
      // at 0, 164, 164 and 200. The repeated 164 gives the left and right parts separate vertices.
      float inset = GN.HB(36f);
      float split = width - inset;
      YK bounds3 = this.UM;
      YK resolution = size;
      YM defaultTangent = default(YM);
      // The bottom row sits at y 0 and the top row at UM.CB. Only the first and third bottom
      // vertices carry a Rect, offset by VG.BB(VG.BB(2f)) on either side of the inset.
      QH[][] vertsAndTangents
        = {
            new QH[] {
                       new QH(0f, 0f, new Rect(inset - (float) VG.BB(VG.BB(2f)), 0f, 1f, height)),
                       new QH(split, 0f),
                       new QH(split, 0f, new Rect(inset + (float) VG.BB(VG.BB(2f)), 0f, inset, height)),
                       new QH(width, 0f)
                      },
            new QH[] {
                       new QH(0f, height),
                       new QH(split, height),
                       new QH(split, height),
                       new QH(width, height)
                      }
          };
      // The size argument is passed to UH.AB as the resolution, together with the current UM
      // bounds and a default YM.
      return UH.AB(bounds3, resolution, defaultTangent, vertsAndTangents);
    }

    public override PCD XO(float delay = 0, float time = .4f, System.Action onComplete = null)
    {
      // Calls JI.NB and sets LM to 0 before starting the JI.IB tween, so that tween always starts
      // from 0. onComplete goes only to that tween.
      JI.NB(this, null, global::iTween.EaseType.linear);
      this.LM(0);
      JI.IB(
            this,
            delay,
            global::iTween.EaseType.linear,
            time,
            0,
            null,
            global::iTween.LoopType.none,
            onComplete);

      return this;
    }

    public override PCD YO(float delay = 0, float time = .4f, System.Action onComplete = null)
    {
      // Calls JI.IB and JI.MB first and sets LM to 0, then runs JI.BB toward WF over time, after
      // the delay.
      JI.IB(this, null, global::iTween.EaseType.linear, null, 0);
      JI.MB(this, null, global::iTween.EaseType.linear);
      this.LM(0);
      JI.BB(
            this,
            delay,
            global::iTween.EaseType.linear,
            time,
            WF,
            null,
            global::iTween.LoopType.none,
            onComplete);

      return this;
    }

    public override PCD ZO(float delay = 0, float time = .4f)
    {
      // Only calls JI.NB with the given delay and time; it takes no completion callback.
      JI.NB(this, delay, global::iTween.EaseType.linear, time);
      return this;
    }
  }
}
