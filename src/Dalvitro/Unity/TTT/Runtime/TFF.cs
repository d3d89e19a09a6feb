/*
 * Builds two arrows, a finger and a bat, and rotates the bat back and forth between the two bounds
 * of angleRange. Only the bat is stored, because only it is animated later and cleaned up in ZM.
 * ZM calls NJ.XB on the bat and then releases the material handle.
 */
namespace Dalvitro.Unity.TTT.Runtime
{


public sealed class TFF : NEF
{
  private readonly TTT.Runtime.LL bat;
  private readonly HM materialHandle;
  private KD angleRange;
  public TFF(ND context) : base(context)
  {
    materialHandle = new IM(LQ.LO.AB, LQ.KQ.OO.LD).LB();
    this.FB(materialHandle.OB, NUE.CB, MG.CB(new MG(411, 244)), default, new UnityEngine.Vector3(0, 0, 180), 2, 1, "Right Arrow", MM.BB);
    this.FB(materialHandle.OB, NUE.CB, MG.CB(new MG(157, 205)), default, default, 2, 1, "Left Arrow", MM.BB);
    this.FB(materialHandle.OB, NUE.EB, MG.CB(new MG(263, 229)), default, default, 3, 1, "Finger", MM.BB);
    bat = this.FB(materialHandle.OB, NUE.DB, MG.CB(new MG(245, 187)), default, default, 2, 1, "Bat", MM.BB);
    bat.GS = 0.9f;
    angleRange = new KD(210, 280);
  }
  
  public override void QR()
  {
    AnimateBat(angleRange.CB, 0.5f);
  }
  
  protected override void ZM()
  {
    base.ZM();
    NJ.XB(bat, true);
    Dalvitro.Unity.TTT.Runtime.EM.AB<HM>(materialHandle);
  }
  
  private void AnimateBat(float target, float duration = 1)
  {
    // On finish, the next target is angleRange.DB if this one was at or above CB, and CB
    // otherwise. Only the first swing takes 0.5 s; the later ones use the default 1 s.
    ZH.QB(bat, default, global::iTween.EaseType.easeInOutQuad, true, default, duration, NG.BB(NG.BB(target)), default, default, global::iTween.LoopType.none, delegate{ AnimateBat(target >= angleRange.CB ? angleRange.DB : angleRange.CB); });
  }
}


}
