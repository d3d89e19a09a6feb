/*
 * Subclass that silences YB and BC; its DD passes SB and TB to HD.CC, whose callback sets EGD.ZO
 * and calls HD.CD.
 */
namespace Dalvitro.Unity.TTT.Runtime
{


public sealed class DGF : CGF
{
  public DGF(YHF host, ZHF context) : base(host, context)
  {
  }
  
  public override void YB()
  {
  }
  
  public override void BC()
  {
  }
  
  protected override void DD()
  {
    GQB.DQB.RPB.AB();
    JD();
    BB.YB();
    HD.CC(BB.SB, BB.TB, delegate{ EGD.ZO = new XJB(); HD.CD(); });
  }
}


}
