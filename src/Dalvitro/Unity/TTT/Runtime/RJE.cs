/*
 * Moves a JHB paddle along a straight-line extrapolation of the latest JME state, one step further
 * on each WW call.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;
  public sealed class RJE : EN {
    public RJE(RC group, JHB target) : base(group) {
      paddle = target;
    }
    int steps;
    JME state;
    bool skipNext;
    public void VW(JME update) {
      state = update;
      skipNext = true;
      steps = 0;
    }
    readonly JHB paddle;
    public void WW() {
      if (skipNext) {
        skipNext = false;
        return;
      }
      if (state == null) return;
      if (!state.PG) return;
      // After VW, the first WW call is skipped and the next five use steps 1 to 5; from the sixth
      // call on, nothing moves until VW runs again.
      if ((steps = steps + 1) > 5) return;
      var position = PAG.CB(state.AF);
      var velocity = PAG.CB(state.QG);
      var predicted = position + velocity * steps;
      paddle.CM = PAG.GB(PAG.FB(predicted, TWF.EB(predicted.y, 2.498f)), TWF.EB(predicted.z, 0.1f));
    }
  }
}
