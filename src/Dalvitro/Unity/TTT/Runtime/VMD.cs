/*
 * Wraps a new GameObject labelled "Camera" under a parent. It switches its SmoothLookAt component
 * on and off and attaches or reuses one PJC.
 */
using UnityEngine;
using Dalvitro.Unity.Behaviours.CameraControl;


namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class VMD : JM
  {
    public VMD(QD parent): base(new GameObject())
    {
      this.TL = "Camera";
      this.UL = parent;
    }

    public void KX()
    {
      // GetComponent returns null when no SmoothLookAt is attached, so KX and LX need one to be
      // present.
      this.LL.GetComponent<SmoothLookAt>()
        .enabled = true;
    }

    public void LX()
    {
      this.LL.GetComponent<SmoothLookAt>()
        .enabled = false;
    }

    public PJC MX(FJD config, float duration)
    {
      // Reusing an existing PJC keeps repeated MX calls on one component.
      PJC calcWrap = this.LL.GetComponent<PJC>();
      if (calcWrap == null)
        calcWrap = this.LL.AddComponent<PJC>();
      calcWrap.WJ(config, duration);
      return calcWrap;
    }
  }
}
