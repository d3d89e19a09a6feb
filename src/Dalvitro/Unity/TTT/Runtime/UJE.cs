/*
 * MXB subtype that exposes AB.TL's world position as NB and the inherited EB flag as OB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;
  public sealed class UJE : MXB {
    public UJE(FGD.DGD ballType) : base(ballType) {
    }
    public UnityEngine.Vector3 NB {
      get { return AB.TL.transform.position; }
    }
    public bool OB {
      get { return EB; }
    }
  }
}
