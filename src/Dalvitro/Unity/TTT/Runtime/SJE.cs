/*
 * Tweens a JHB toward a fixed rest point, which the constructor computes once from UBD.KBD.JBD.AB
 * with Negate applied.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;
  public sealed class SJE : EN {
    public SJE(RC group) : base(group) {
      restPosition = global::Dalvitro.Unity.TTT.Runtime.ZJ.JB(UBD.KBD.JBD.AB, Negate);
    }
    bool isMoving;
    JHB target;
    public void CM(JHB paddle) {
      // Further CM calls are ignored until MK clears isMoving; ZJ stops the tween but leaves
      // isMoving set.
      if (this.isMoving) return;
      this.isMoving = true;
      target = paddle;
      float distance;
      distance = (target.CM - restPosition).magnitude;
      // Duration is distance divided by 6, so a paddle 3 units away takes 0.5.
      NJ.JB(paddle, null, iTween.EaseType.easeInOutQuad, null, null, restPosition, distance / 6f, null, null, null, null, iTween.LoopType.none, null, null);
    }
    public void MK() {
      this.isMoving = false;
      NJ.XB(target, true);
      target = null;
    }
    static float Negate(float value) {
      return -value;
    }
    protected override void ZJ() {
      if (target == null) return;
      NJ.XB(target, true);
      target = null;
    }
    readonly Vector3 restPosition;
  }
}
