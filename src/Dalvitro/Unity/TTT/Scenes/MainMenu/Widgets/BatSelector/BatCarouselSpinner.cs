/*
 * Turns horizontal drags on a plane into Y rotation of a carousel target, snapping to 40-degree
 * steps on release and raising Touched, SpinStarted and SpinEnding along the way. OnStart records
 * the starting angle and normalised x. OnSlide rotates by 200 degrees per screen width of drag and
 * marks the spin as started once the drag passes 20 degrees. OnEnd compares the tracker's oldest
 * sample with the current x to add momentum, rounds the result to a multiple of 40 and reports
 * that angle after a wait. spinCount lets a newer touch cancel an older release's pending
 * callback.
 */
using System;
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets.BatSelector
{
  public class BatCarouselSpinner : IDisposable
  {
    private readonly IInput input;
    private readonly ValueTracker<Vector3> positionTracker;
    private readonly IInstance target;
    /// <summary>
    /// Incremented on every touch; the delayed callback in OnEnd compares its saved copy against
    /// this and exits if a newer touch has happened.
    /// </summary>
    private int spinCount;
    /// <summary>
    /// True from a touch until the spin settles, so Touched fires only when a settled carousel is
    /// touched.
    /// </summary>
    private bool spinning;
    private Action<int> spinEnding = a =>
    {
    };
    /// <summary>
    /// Set once the drag exceeds 20 degrees; only started drags get momentum and a SpinEnding
    /// event.
    /// </summary>
    private bool started;
    private Action touched = () =>
    {
    };
    private Action spinStarted = () =>
    {
    };
    private float X0;
    private float Xt;
    private float Yrot0;

    public BatCarouselSpinner(IInstance target, IInstance plane)
    {
      this.target = target;
      plane.AddRaycastColliderSlideListener(UnityInstances.Common.GuiCamera, null, OnStart, OnEnd, OnSlide);
      // Samples Xt through GetPosition; its oldest sample serves as the earlier position for the
      // release speed in OnEnd.
      positionTracker = new ValueTracker<Vector3>(0.03f, 2, GetPosition);
      input = InputFactory.Create();
    }

    public event Action<int> SpinEnding
    {
      add { spinEnding += value; }
      remove { spinEnding -= value; }
    }

    public event Action SpinStarted
    {
      add { spinStarted += value; }
      remove { spinStarted -= value; }
    }

    public event Action Touched
    {
      add { touched += value; }
      remove { touched -= value; }
    }

    public void Dispose()
    {
      // Swapping in no-op delegates drops these subscribers, so a pending Wait callback cannot
      // reach them after disposal.
      spinEnding = a => { };
      touched = () => { };
    }

    private Vector3 GetPosition() { return new Vector3(Xt, 0f, 0f); }

    private void OnEnd(IInstance instance, UnityEngine.Vector3 point)
    {
      positionTracker.Stop();
      // The drag never passed the threshold, so the target eases back to its starting angle over
      // 0.3 and no SpinEnding is raised.
      if (!started)
      {
        target.RotateTo(null, iTween.EaseType.easeOutQuad, true, iTween.LoopType.none, 0.3f, null, null, Yrot0);
        spinning = false;
        return;
      }
      var oldestPosition = positionTracker.GetOldestPosition();
      var num = input.Vector.x*YScreen.D2TRatio/YScreen.width;
      // Worked example: oldest x 0.5 and current 0.4 give num2 0.1, so 30 degrees of momentum are
      // added; at yaw 100 that gives 130, 130/40 = 3.25 rounds to 3, the target is 120 and the
      // target rotates by +20.
      var num2 = oldestPosition.x - num;
      var num3 = 300f*num2;
      // The rotation duration comes from 4 × |num2| passed through Floor(0.3f), so faster flicks
      // spin longer.
      var num4 = (4f*num2).Abs().Floor(0.3f);
      var eulerAngles = target.LocalRotation.eulerAngles;
      var num5 = eulerAngles.y;
      var num6 = num5 + num3;
      var num7 = (num6/40f).Round()*40f;
      var num8 = num7 - num5;
      target.RotateAdd(null, num4, null, iTween.EaseType.easeOutQuad, 0, Space.Self, null, num8);
      var mySpinCount = spinCount;
      // The wait is 0.6 shorter than the rotation, passed through Floor(0.1f), so SpinEnding can
      // fire before the rotation fully settles.
      Wait.For((num4 - 0.6f).Floor(0.1f)).Then(() =>
      {
        if (mySpinCount != spinCount) return;
        spinning = false;
        if (!started) return;
        started = false;
        // The reported angle is not wrapped, so it can be negative or above 360, e.g. -40 or 400.
        spinEnding(((int) num7));
      });
    }

    private void OnSlide(IInstance instance, UnityEngine.Vector3 point)
    {
      var num = input.Vector.x*YScreen.D2TRatio;
      Xt = num/YScreen.width;
      var num2 = X0 - Xt;
      // 200 degrees per full screen width, so the 20-degree start threshold is a tenth of the
      // width.
      num2 *= 200f;
      if (!started && num2.Abs() > 20f)
      {
        started = true;
        spinStarted();
      }
      // Rotation is set from Yrot0 each frame rather than added, so sampling gaps do not
      // accumulate error.
      target.SetLocalRotationY(Yrot0 + num2);
    }

    private void OnStart(IInstance instance, UnityEngine.Vector3 point)
    {
      // Stopping tweens freezes any snap in progress, and the angle it stops at becomes the base
      // for this drag.
      target.StopAllTweens();
      Yrot0 = target.LocalRotation.eulerAngles.y;
      X0 = point.x/YScreen.width;
      Xt = X0;
      positionTracker.Start();
      spinCount++;
      if (spinning) return;
      spinning = true;
      touched();
    }
  }
}
