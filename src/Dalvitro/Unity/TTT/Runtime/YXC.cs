/*
 * YXC hands out a new ZXC on each LB call. ZXC always aims at x 0 and z 2.5 times the negated
 * context.AC, with ratio 0.5, no slow motion and an RCD effect.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  using UnityEngine;

  /// <summary>
  /// This is a boring AI that always hits the ball in the same place.
  /// </summary>
  [Obsolete(
    "This should only be used for test purposes so that real shots can be clearly differentiated from this boring one.")]
  [RF]
  public sealed class YXC:   VHB {

    public ZHB LB() {
      return new ZXC();
    }
  }

  [Obsolete(
    "This should only be used for test purposes so that real shots can be clearly differentiated from this boring one.")]
  public sealed class ZXC:   CIB {
    public ZXC()
      : base(
      "Boring As Hell",
      0.5f,
      HYC.Any,
      false) {
    }

    /// <summary>
    /// A new RCD is made per call, so no effect instance is shared between shots.
    /// </summary>
    protected override NXB WC(GAD context, Vector3 target) {
      return new RCD();
    }

    protected override Vector3 XC(GAD context) {
      return new Vector3(0f, 2.498f, 2.5f * -context.AC);
    }
  }
}
