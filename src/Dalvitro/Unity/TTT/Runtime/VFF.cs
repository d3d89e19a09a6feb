/*
 * Shows a finger and a bat and fades the bat back and forth between the bounds of fadeRange (0.3
 * and 1). Each fade's completion callback starts the next one.
 */
namespace Dalvitro.Unity.TTT.Runtime
{


public sealed class VFF : NEF
{
  private readonly HM materialHandle;
  private KD fadeRange;
  private readonly TTT.Runtime.LL bat;
  public VFF(ND context) : base(context)
  {
    materialHandle = new IM(LQ.LO.BB, LQ.KQ.OO.LD).LB();
    this.FB(materialHandle.OB, NUE.EB, MG.CB(new MG(285, 251)), default, default, 3, 1, "Finger", MM.BB);
    fadeRange = new KD(0.3f, 1f);
    bat = this.FB(materialHandle.OB, NUE.DB, MG.CB(new MG(245, 187)), default, default, 2, fadeRange.DB, "Bat", MM.BB);
  }
  
  public override void QR()
  {
    FadeBat(fadeRange.CB);
  }
  
  private void FadeBat(float alpha)
  {
    // The bat starts at fadeRange.DB, so the first fade goes to CB. After that, a value at or
    // below CB goes next to DB, and anything else to CB; each fade takes 1 s.
    NJ.EB(bat, alpha, default, global::iTween.EaseType.easeInOutQuad, default, true, global::iTween.LoopType.none, default, 1f, default, delegate{ FadeBat(alpha <= fadeRange.CB ? fadeRange.DB : fadeRange.CB); });
  }
  
  protected override void ZM()
  {
    base.ZM();
    Dalvitro.Unity.TTT.Runtime.EM.AB<HM>(materialHandle);
  }
}


}
