/*
 * Shows a match status graphic once and then disposes it. The graphic is centred horizontally at
 * height 180. Display chains three steps: slide in from 150 units to the left while fading in with
 * an info-in sound, wait one second, then slide off to the left while fading out with an info-out
 * sound. The status instance is disposed when the last step ends.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using Sfx = Dalvitro.Unity.TTT.Audio.Sfx;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
  public class ServeIndicator : IDisposable
  {
    private readonly IMatchStatus instance;

    public ServeIndicator(IMatchStatus instance)
    {
      this.instance = instance;
      instance.LocalPosition = new Point(YScreen.width/2, (PY)180);
    }

    public void Display()
    {
        // AnimateInResultGraphic calls onComplete after 0.3 s, then the chain waits 1 s, then the
        // out animation takes 0.4 s, about 1.7 s in all.
        Start.Call(AnimateInResultGraphic)
              .Wait(1)
              .Call(AnimateOutResultGraphic)
              .Run();
    }

    public void Dispose()
    {
      instance.DisposeIfNotNull();
    }

    private IEnumerator AnimateInResultGraphic(Action onComplete)
    {
      var slideInDelay = 0.3f;

      // The fade is given slideInDelay + 0.1 = 0.4 s, which is 0.1 s more than the slide.
      instance.FadeTo(1, delay: slideInDelay + 0.1f);
      instance.OffsetThenMoveBackToX((SX)(-150), null, slideInDelay);
      Sfx.Effects.InfoIn().Play();

      yield return new WaitForSeconds(slideInDelay);
      onComplete();
    }

    private IEnumerator AnimateOutResultGraphic()
    {
      var slideOutDelay = 0.4f;

      instance.FadeTo(0, delay: slideOutDelay);
      instance.MoveOffScreenLeft(time: slideOutDelay);
      Sfx.Effects.InfoOut().Play();

      yield return new WaitForSeconds(slideOutDelay);
      // The instance is disposed at the end of the chain, so after Display finishes the same
      // ServeIndicator cannot show the graphic again.
      Dispose();
    }
  }
}
