/*
 * Runs two looping demo animations side by side for a tutorial screen, each driving its own bat,
 * finger, touch-hold and touch-click sprites. The constructor creates one material handle first,
 * and both nested demos use it for every sprite. QR starts both Play coroutines. Each Play
 * re-checks the shared stopped flag after every wait, then restarts itself through OJ.AB. ZM sets
 * that flag and releases the handle, which ends both loops.
 */
namespace Dalvitro.Unity.TTT.Runtime
{


public sealed class AGF : NEF
{
  private readonly AbsoluteDemo absoluteDemo;
  private readonly HM materialHandle;
  private readonly RelativeDemo relativeDemo;
  private readonly XJF controls;
  /// <summary>
  /// Set only by ZM and never cleared, so once teardown starts each demo's Play exits at its next
  /// check.
  /// </summary>
  private bool stopped;
  public AGF(XJF controls, ND context) : base(context)
  {
    this.controls = controls;
    // Must be assigned before the demos are built, because both constructors read
    // materialHandle.OB for every sprite; reordering would hand them an unassigned handle.
    materialHandle = new IM(LQ.LO.BB, LQ.KQ.OO.LD).LB();
    absoluteDemo = new AbsoluteDemo(this);
    relativeDemo = new RelativeDemo(this);
  }
  
  public override void QR()
  {
    // Both coroutines start in the same call and each cycle waits 4.9 s in total, so the two demos
    // keep roughly the same rhythm.
    OJ.AB(absoluteDemo.Play());
    OJ.AB(relativeDemo.Play());
  }
  
  /// <summary>
  /// The coroutines see stopped only at their next check, so one may still be inside a wait when
  /// the handle is released here.
  /// </summary>
  protected override void ZM()
  {
    base.ZM();
    stopped = true;
    Dalvitro.Unity.TTT.Runtime.EM.AB<HM>(materialHandle);
  }
  
  private sealed class AbsoluteDemo
  {
    private readonly TTT.Runtime.LL bat;
    private readonly TTT.Runtime.LL touchClick;
    private readonly TTT.Runtime.LL finger;
    private readonly TTT.Runtime.LL touchHold;
    private readonly AI group;
    private readonly AGF owner;
    public AbsoluteDemo(AGF tutorial)
    {
      owner = tutorial;
      group = new AI("Absolute Group", default, default, tutorial);
      bat = group.FB(tutorial.materialHandle.OB, NUE.DB, MG.CB(new MG(142, 183)), default, default, 2, 1, "Absolute Bat", MM.BB);
      finger = group.FB(tutorial.materialHandle.OB, NUE.EB, MG.CB(new MG(155, 224)), default, default, 4, 1, "Absolute Finger", MM.BB);
      touchHold = group.FB(tutorial.materialHandle.OB, NUE.GB, MG.CB(new MG(158, 213)), default, default, 3, 1, "Absolute Touch Hold", MM.BB);
      touchClick = group.FB(tutorial.materialHandle.OB, NUE.FB, MG.CB(new MG(154, 209)), default, default, 3.5f, 1, "Absolute Touch Click", MM.BB);
      YHC.XR("Absolute", tutorial.controls.KB.IB, null, LQ.JN.DB, NG.BB(NG.BB(26)), tutorial, MG.CB(new MG(181, 340)), default, 2 + YHC.JU(0.1f), default, default, default, NG.BB(NG.BB(160)), default, GHC.CB, XHC.CB, ZHC.EB, default, default, default, NG.BB(NG.BB(2.6f)), default, default, default, default, default, default, false);
      // Bat, click and hold start at 0 and the finger at 0.5, the same state each Play cycle ends
      // with; the GS values are set afterwards.
      ResetVisuals();
      bat.GS = finger.GS = 0.9f;
    }
    
    /// <summary>
    /// A stopped check follows each wait, so teardown during a wait ends the coroutine. Cycle time
    /// is 1 + 0.2 + 0.5 + 0.5 + 1 + 1.2 + 0.5 = 4.9 s.
    /// </summary>
    public System.Collections.IEnumerator Play()
    {
      if (owner.stopped)
        yield break;
      yield return new UnityEngine.WaitForSeconds(1);
      if (owner.stopped)
        yield break;
      NJ.VB(finger, 1, false);
      NJ.VB(touchHold, 1, false);
      NJ.VB(touchClick, 1, false);
      NJ.VB(bat, 1, false);
      yield return new UnityEngine.WaitForSeconds(0.2f);
      if (owner.stopped)
        yield break;
      // The group runs to (-36, 8), then to (26, 8), then back to (0, 0), each move over one
      // second; touchClick drops to 0 between the first two moves.
      MoveGroup(TTT.Runtime.MG.CB(new TTT.Runtime.MG(-36, 8)));
      yield return new UnityEngine.WaitForSeconds(0.5f);
      if (owner.stopped)
        yield break;
      NJ.VB(touchClick, 0, false);
      yield return new UnityEngine.WaitForSeconds(0.5f);
      if (owner.stopped)
        yield break;
      MoveGroup(TTT.Runtime.MG.CB(new TTT.Runtime.MG(26, 8)));
      yield return new UnityEngine.WaitForSeconds(1);
      if (owner.stopped)
        yield break;
      MoveGroup(TTT.Runtime.MG.CB(new TTT.Runtime.MG(0, 0)));
      yield return new UnityEngine.WaitForSeconds(1.2f);
      if (owner.stopped)
        yield break;
      ResetVisuals();
      // There is no stopped check after this wait, but the next Play checks stopped on entry, so
      // the chain still ends.
      yield return new UnityEngine.WaitForSeconds(0.5f);
      OJ.AB(Play());
    }
    
    private void MoveGroup(TTT.Runtime.IG offset)
    {
      // The move eases with easeInOutQuad over one second and does not loop; the offset passes
      // through IG.LB first.
      NJ.JB(group, default, global::iTween.EaseType.easeInOutQuad, true, default, TTT.Runtime.IG.LB(offset), 1, default, default, default, default, global::iTween.LoopType.none, default, default);
    }
    
    private void ResetVisuals()
    {
      NJ.VB(bat, 0, false);
      NJ.VB(touchClick, 0, false);
      NJ.VB(touchHold, 0, false);
      NJ.VB(finger, 0.5f, false);
    }
  }
  
  /// <summary>
  /// Unlike AbsoluteDemo, the bat is created on the tutorial and not in the group, and bat.BM is
  /// switched between group and owner across the steps.
  /// </summary>
  private sealed class RelativeDemo
  {
    private readonly TTT.Runtime.LL bat;
    private readonly TTT.Runtime.LL touchClick;
    private readonly TTT.Runtime.LL finger;
    private readonly TTT.Runtime.LL touchHold;
    private readonly AI group;
    private readonly AGF owner;
    public RelativeDemo(AGF tutorial)
    {
      owner = tutorial;
      group = new AI("Relative Group", default, default, tutorial);
      bat = tutorial.FB(tutorial.materialHandle.OB, NUE.DB, MG.CB(new MG(386, 180)), default, default, 2, 1, "Relative Bat", MM.BB);
      finger = group.FB(tutorial.materialHandle.OB, NUE.EB, MG.CB(new MG(482, 352)), default, default, 4, 1, "Relative Finger", MM.BB);
      touchHold = group.FB(tutorial.materialHandle.OB, NUE.GB, MG.CB(new MG(487, 342)), default, default, 3, 1, "Relative Touch Hold", MM.BB);
      touchClick = group.FB(tutorial.materialHandle.OB, NUE.FB, MG.CB(new MG(483, 337)), default, default, 3.5f, 1, "Relative Touch Click", MM.BB);
      group.FM = new UnityEngine.Vector3(0.7f, 0.7f, 1);
      YHC.XR("Relative", tutorial.controls.MB.IB, null, LQ.JN.DB, NG.BB(NG.BB(26)), tutorial, MG.CB(new MG(386, 340)), default, 2 + YHC.JU(0.1f), default, default, default, NG.BB(NG.BB(160)), default, GHC.CB, XHC.CB, ZHC.EB, default, default, default, NG.BB(NG.BB(2.6f)), default, default, default, default, default, default, false);
      HideTouch();
      group.FM = new UnityEngine.Vector3(0.7f, 0.7f, 1);
      bat.GS = 0.7f;
    }
    
    public System.Collections.IEnumerator Play()
    {
      if (owner.stopped)
        yield break;
      yield return new UnityEngine.WaitForSeconds(1);
      if (owner.stopped)
        yield break;
      NJ.VB(finger, 1, false);
      NJ.VB(touchHold, 1, false);
      NJ.VB(touchClick, 1, false);
      yield return new UnityEngine.WaitForSeconds(0.2f);
      if (owner.stopped)
        yield break;
      // BM is group for the moves to (45, 11) and (-25, 1), and owner for (21, 1), (2, 7) and the
      // return to (0, 0). The final MoveTo on the bat puts it back at its built position (386,
      // 180).
      bat.BM = group;
      MoveTo(group, TTT.Runtime.MG.CB(new TTT.Runtime.MG(45, 11)), 1.2f);
      yield return new UnityEngine.WaitForSeconds(0.5f);
      if (owner.stopped)
        yield break;
      HideTouch();
      yield return new UnityEngine.WaitForSeconds(0.7f);
      if (owner.stopped)
        yield break;
      bat.BM = owner;
      MoveTo(group, TTT.Runtime.MG.CB(new TTT.Runtime.MG(21, 1)), 0.5f);
      yield return new UnityEngine.WaitForSeconds(0.5f);
      if (owner.stopped)
        yield break;
      ShowTouch();
      bat.BM = group;
      MoveTo(group, TTT.Runtime.MG.CB(new TTT.Runtime.MG(-25, 1)), 0.5f);
      yield return new UnityEngine.WaitForSeconds(0.5f);
      if (owner.stopped)
        yield break;
      bat.BM = owner;
      HideTouch();
      MoveTo(group, TTT.Runtime.MG.CB(new TTT.Runtime.MG(2, 7)), 0.5f);
      yield return new UnityEngine.WaitForSeconds(0.5f);
      if (owner.stopped)
        yield break;
      NJ.VB(finger, 1, false);
      NJ.VB(touchHold, 1, false);
      NJ.VB(touchClick, 1, false);
      bat.BM = owner;
      MoveTo(group, TTT.Runtime.MG.CB(new TTT.Runtime.MG(0, 0)), 1);
      MoveTo(bat, TTT.Runtime.MG.CB(new TTT.Runtime.MG(386, 180)), 1);
      yield return new UnityEngine.WaitForSeconds(0.5f);
      if (owner.stopped)
        yield break;
      HideTouch();
      yield return new UnityEngine.WaitForSeconds(0.5f);
      OJ.AB(Play());
    }
    
    private void HideTouch()
    {
      NJ.VB(touchClick, 0, false);
      NJ.VB(touchHold, 0, false);
      NJ.VB(finger, 0.5f, false);
    }
    
    private void ShowTouch()
    {
      NJ.VB(finger, 1, false);
      NJ.VB(touchHold, 1, false);
      NJ.VB(touchClick, 1, false);
    }
    
    private void MoveTo(TTT.Runtime.OD target, TTT.Runtime.IG position, float duration = 1)
    {
      // The position is used directly here, with z fixed at 1, while MoveGroup converts its offset
      // through IG.LB; the duration defaults to one second.
      NJ.JB(target, default, global::iTween.EaseType.easeInOutQuad, true, default, new UnityEngine.Vector3(position.BB, position.CB, 1), duration, default, default, default, default, global::iTween.LoopType.none, default, default);
    }
  }
}


}
