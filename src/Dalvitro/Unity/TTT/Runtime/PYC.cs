namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;

  /// <summary>
  /// This plane will be used to drag the mouse across the screen and map to the table's z-depth
  /// </summary>
  public sealed class PYC:   SD {

    public PYC() {
      // A plane at table height is the surface that screen drags map onto; the mesh renderer is
      // then handled so the plane is not drawn.
      LL = GameObject.CreatePrimitive(PrimitiveType.Plane);
      PL = BNC.JB;
      TL = "HumanBatPositioner_InputPlane";

      KK.FB(this, VED.LED.KED.AB.y);
      RK.NB<MeshRenderer>(this);

      // Scaled to 5 by 5 so drags past the table edge still meet the plane.
      YL = new Vector3(5f, 1f, 5f);
    }
  }
}
