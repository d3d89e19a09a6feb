/*
 * Abstract base for states built from a host (YHF) and a context (ZHF). The constructor caches
 * several parts of the context, and subclasses fill in the many empty virtual hooks. BC and OC
 * give the shared default transitions. ZB and DC wrap the protected DD and ED hooks, so subclasses
 * customise start and end work without replacing those entry points.
 */
namespace Dalvitro.Unity.TTT.Runtime
{


public abstract class CGF : BGF
{
  protected readonly TC AB;
  protected readonly XHB BB;
  protected readonly ZHF CB;
  protected readonly XIB DB;
  protected readonly YHF EB;
  protected readonly ZHB FB;
  /// <summary>
  /// This is read through CB on every access rather than cached in the constructor.
  /// </summary>
  protected TTT.Runtime.UPF HD => CB.ID;
  protected CGF(YHF host, ZHF context)
  {
    EB = host;
    CB = context;
    AB = new TC();
    DB = context.HD.OB;
    BB = context.GD;
    FB = context.JD;
  }
  
  public virtual void YB()
  {
    EB.VC();
  }
  
  public void ZB()
  {
    DD();
  }
  
  public virtual void AC()
  {
  }
  
  /// <summary>
  /// BC and OC follow the same steps: send an LFE message, call JD, advance BB (AC here, DC in OC),
  /// then pass the OEB.IB string from BB.SB or BB.TB to EB.QC. If that value is not an OEB, the
  /// cast throws InvalidCastException.
  /// </summary>
  public virtual void BC()
  {
    ID<LFE>(new LFE());
    LD<URE>(new URE());
    DB.LC();
    JD();
    BB.AC();
    string text = ((TTT.Runtime.OEB)BB.SB).IB;
    EB.QC(text);
  }
  
  public virtual void CC()
  {
  }
  
  public void DC()
  {
    // ED overrides run after AB has already been disposed.
    AB.Dispose();
    ED();
  }
  
  public virtual void EC()
  {
  }
  
  public virtual void FC()
  {
  }
  
  public virtual void GC()
  {
  }
  
  public virtual void HC()
  {
  }
  
  public virtual void IC()
  {
  }
  
  public virtual void JC()
  {
  }
  
  public virtual void KC(WFD value)
  {
  }
  
  public virtual void LC()
  {
  }
  
  public virtual void MC()
  {
  }
  
  public virtual void NC(CIB value)
  {
  }
  
  public virtual void OC()
  {
    ID<LFE>(new LFE());
    JD();
    BB.DC();
    string text = ((TTT.Runtime.OEB)BB.TB).IB;
    EB.QC(text);
  }
  
  public virtual void PC()
  {
  }
  
  public virtual void QC()
  {
  }
  
  public virtual void RC()
  {
  }
  
  public virtual void SC()
  {
  }
  
  public virtual void TC(WFD value)
  {
  }
  
  public virtual void UC()
  {
  }
  
  public virtual void VC()
  {
  }
  
  public virtual void WC()
  {
  }
  
  public virtual void XC()
  {
  }
  
  public virtual void YC()
  {
  }
  
  public virtual void ZC()
  {
  }
  
  public virtual void AD()
  {
  }
  
  public virtual void BD()
  {
  }
  
  public virtual void CD()
  {
  }
  
  protected virtual void DD()
  {
  }
  
  protected virtual void ED()
  {
  }
  
  protected void ID<A>(A message) where A : class, AD
  {
    // A null message returns early and never reaches ZC.YC.
    if (message == null)
      return;
    Dalvitro.Unity.TTT.Runtime.ZC.YC.OC<A>(message);
  }
  
  protected void JD()
  {
    HD.VB();
  }
  
  protected void KD()
  {
    HD.JC();
  }
  
  protected void LD<A>(A popup) where A : PDG
  {
    DB.OC<A>(popup);
    DB.MC();
  }
  
  protected void MD<A>(A popup, System.Action callback) where A : QDG
  {
    DB.PC(popup, callback, default, default);
  }
  
  /// <summary>
  /// This overload passes the callback to DB.OC and skips the DB.MC call that the one-argument LD
  /// makes.
  /// </summary>
  protected void LD<A>(A popup, System.Action callback) where A : PDG
  {
    DB.OC<A>(popup, callback);
  }
}


}
