/*
 * Pulses a material's _Multiplier float between lower and upper. Flash is a coroutine that tweens
 * the value up over time seconds on one temporary instance, then down on another, and waits
 * slightly longer than each tween. It repeats until Stop or Dispose clears the flag. Each cycle
 * disposes and recreates both temporary instances that drive the tweens.
 */
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets {
  internal class NewsDeskFlasher : System.IDisposable {
    private readonly IMaterialis mat;
    private bool flashing;
    private readonly float lower;
    private EmptyInstance temp1;
    private EmptyInstance temp2;
    private readonly float time;
    private readonly float upper;

    public NewsDeskFlasher(IMaterialis mat, float time, float lower, float upper) {
      this.mat = mat;
      this.time = time;
      this.lower = lower;
      this.upper = upper;
    }

    public void Dispose() {
      flashing = false;
      temp1.DisposeIfNotNull();
      temp2.DisposeIfNotNull();
    }

    public IEnumerator Flash() {
      flashing = true;
      while (flashing) {
        temp1.DisposeIfNotNull();
        temp2.DisposeIfNotNull();
        temp1 = new EmptyInstance("Temp1");
        temp2 = new EmptyInstance("Temp2");

        temp1.ValueTo(
            lower,
            upper,
            (_, v) => {
              mat.SetFloat("_Multiplier", v);
            },
            time: time,
            easeType: iTween.EaseType.linear);
        // Waiting time plus 0.1 s lets the tween finish before the flag is checked and the reverse
        // tween starts; with time 0.5 one full pulse takes 1.2 s.
        yield return new WaitForSeconds(time + 0.1f);
        if (!flashing) { yield break; }
        temp2.ValueTo(
            upper,
            lower,
            (_, v) => {
              mat.SetFloat("_Multiplier", v);
            },
            time: time,
            easeType: iTween.EaseType.linear);
        yield return new WaitForSeconds(time + 0.1f);
        if (!flashing) { yield break; }
      }
      temp1.DisposeIfNotNull();
    }

    public void Stop() {
      flashing = false;
    }
  }
}
