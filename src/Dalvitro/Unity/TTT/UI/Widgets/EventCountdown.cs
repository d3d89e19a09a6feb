/*
 * Plays a three-two-one-go countdown. Start shows the 3 sprite, and each fade-out's completion
 * swaps in the next number, raises Changed and schedules the next step. The chain ends with a
 * match-status Go widget and then onComplete. Each step is a 0.3 s delay plus a 0.7 s fade, so
 * steps land about a second apart. currOverlay tracks the widget that Stop and Dispose act on.
 */
using System;

using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

using UnityEngine;

using Lanrimex.Unity.Core;

using Point = Dalvitro.Unity.Point;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;

namespace Dalvitro.Unity.TTT.UI.Widgets {
  public class EventCountdown : IDisposable {
    public event Action<int> Changed = delegate { };
    private readonly Graphic graphic;
    private readonly ISoundEffect sfx;
    private Action onComplete;
    /// <summary>
    /// While true, Start returns at once; it is cleared by Stop or when the chain ends.
    /// </summary>
    private bool running;
    private IMatchStatus instance;
    private IOverlay currOverlay;

    public EventCountdown(string name = "Countdown") {
      graphic = Graphic.Create(Materials.OverlayScorerAtlas, ScorerAtlas.Score_3, parent: null, zOrder: 0f, name: name, position: new Point(YScreen.width / 2f, (float)(PY)260f), pivot: GuiPivotPoints.MiddleCentre);
      graphic.Disable();
      sfx = Sfx.Effects.Countdown();
    }

    public void Dispose() {
      if(currOverlay != null)
        currOverlay.StopAllTweens();
      currOverlay.DisposeIfNotNull();
      graphic.DisposeIfNotNull();
      instance.DisposeIfNotNull();
      sfx.DisposeIfNotNull();
    }

    public void Start(Action onComplete) {
      if(running)
        return;
      running = true;
      this.onComplete = onComplete;

      graphic.StopAllTweens();
      graphic.Sprite = GetSprite(3);
      graphic.SetAlpha(1f);
      graphic.Enable();
      currOverlay = graphic;
      sfx.Play();
      // Changed(3) fires at once; later numbers fire only as each fade completes.
      Display(3 - 1);
      Changed(3);
    }

    public void Stop() {
      if(!running)
        return;
      onComplete = null;
      // Halting tweens on the current overlay cancels the pending fade whose completion would
      // start the next step.
      currOverlay.StopAllTweens();
      currOverlay.FadeTo(0f, time: .2f, onComplete: () => currOverlay.Disable());
      sfx.Stop();
      running = false;
    }

    private static Sprite GetSprite(int i) {
      switch(i) {
        case 3:
          return ScorerAtlas.Score_3;
        case 2:
          return ScorerAtlas.Score_2;
        case 1:
        // Anything but 2 or 3, including 0, yields the 1 sprite.
        default:
          return ScorerAtlas.Score_1;
      }
    }

    private void Display(int i) {
      graphic.FadeTo(0f, time: .7f, delay: .3f, onComplete: () => {
        if(i >= 0) {
          Changed(i);
          if(i == 0) {
            instance = SL.Get<IScreenFactory>().TempWidgets.CreateMatchStatus(MatchStatusType.Go, false);
            instance.LocalPosition = new Point(YScreen.width / 2f, (float)(PY)260f);
            instance.SetAlpha(1f);
            currOverlay = instance;
          } else {
            graphic.Sprite = GetSprite(i);
            graphic.SetAlpha(1f);
            currOverlay = graphic;
          }
          // Recursion continues with i - 1. At i == 0 the graphic is already faded, so the -1 step
          // is only a one-second wait before finishing.
          Display(i - 1);
        } else {
          onComplete.InvokeIfNotNull();
          onComplete = null;
          running = false;
        }
      });
    }
  }
}
