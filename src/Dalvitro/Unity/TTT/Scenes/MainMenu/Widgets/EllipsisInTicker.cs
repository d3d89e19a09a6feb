/*
 * Cycles the ticker text through the given text followed by zero to three dots, one step per
 * delay, starting a second after Display and ending once Stop or disposal clears the running flag.
 */
using System.Collections;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Lanrimex.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets {
  public sealed class EllipsisInTicker : YObject {
    private readonly float delay;
    private readonly string[] texts;
    private int count;
    private bool running;

    public EllipsisInTicker(IDisposer disposer, string text, float delay = 0.5f) : base(disposer) {
      this.delay = delay;
      texts = new[] { text, text + ".", text + "..", text + "..." };
    }

    public void Display() {
      running = true;
      Start.Wait(1.0f)
           .Call(AnimateDots)
           .Run();
    }

    public void Stop() {
      running = false;
    }

    protected override void OnDispose() {
      running = false;
    }

    private IEnumerator AnimateDots() {
      if (!running) { yield break; }

      TickerUnity.SetText(texts[count]);
      // Stop does not reset count, so a later Display resumes the cycle where it left off.
      if (++count > 3) {
        count = 0;
      }
      yield return new WaitForSeconds(delay);
      if (!running) { yield break; }
      AnimateDots().Asynchronously();
    }
  }
}
