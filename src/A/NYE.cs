/*
 * Runs the pause overlay. FK builds a root named Pause with three pages, a quit panel and a resume
 * panel. DK slides the root in and BJ slides it out with tweens, and EK frees what FK built. The
 * OYE controller reaches this view through YC and switches pages through YL, BM and AM. FK must
 * run before DK or BJ, which use what it creates.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A
{
  public sealed class NYE : APE<OYE>, JZ, IZ, KYE, LW, DW, IDisposable
  {
    private readonly GEB session;
    private SM firstSkin;
    private SM secondSkin;
    private GYE pages;
    private QD root;
    private PCD quitPanel;
    private PCD resumePanel;

    /// <summary>
    /// Registers on the controller first so its later calls reach this view, then passes the
    /// controller's BD, which resumes, to JP.
    /// </summary>
    public NYE(OYE controller, GEB session)
      : base(controller)
    {
      this.session = session;
      controller.YC = (KYE) this;
      this.JP(new Action(controller.BD));
    }

    /// <summary>
    /// Hides over 0.4 seconds with ease-in. pages.DB runs in the tween's completion before
    /// onHidden, so the caller hears only after the pages are dealt with.
    /// </summary>
    public void BJ(Action onHidden)
    {
      this.HP();
      QD target = this.root;
      float? time = new float?(0.4f);
      float? amount = new float?(WNF.NB + (float) WG.BB(WG.BB(100f)));
      ZJ.JB(target, new float?(), iTween.EaseType.easeInQuad, new bool?(), (Vector3[]) null, new Vector3?(), time, new float?(), amount, new float?(), (string) null, iTween.LoopType.none, new Action(() =>
      {
        this.pages.DB();
        onHidden();
      }), (Action) null);
      SLD.GB();
      ES.MB.FD().WB(0.0f);
    }

    /// <summary>
    /// YL, BM and AM each pick a page through their own pages method and then call pages.IB after
    /// every switch.
    /// </summary>
    public void YL()
    {
      pages.GB();
      pages.IB();
    }

    public void BM()
    {
      pages.FB();
      pages.IB();
    }

    public void AM()
    {
      pages.HB();
      pages.IB();
    }

    /// <summary>
    /// Both panels are set to zero and fade in through XO over 0.4 seconds only after the
    /// 0.3-second root tween ends. onShown fires 0.3 seconds after that.
    /// </summary>
    protected override void DK(Action onShown)
    {
      ((SD) this.quitPanel).KM(0.0f);
      ((SD) this.resumePanel).KM(0.0f);
      QD target = this.root;
      float? time = new float?(0.3f);
      float? amount = new float?((float) WG.BB(WG.BB((float) GN.KB<int>(0, 80))));
      ZJ.JB(target, new float?(), iTween.EaseType.easeOutQuad, new bool?(), (Vector3[]) null, new Vector3?(), time, new float?(), amount, new float?(), (string) null, iTween.LoopType.none, new Action(() =>
      {
        this.quitPanel.XO(0.0f, 0.4f, (Action) null);
        this.resumePanel.XO(0.0f, 0.4f, (Action) null);
        NJ.AB(0.3f).BB(onShown);
      }), (Action) null);
      ES.MB.GD().WB(0.0f);
    }

    /// <summary>
    /// Frees what FK created and also the session given to the constructor, so this view owns it.
    /// </summary>
    protected override void EK()
    {
      this.session.Dispose();
      PM.AB<SM>((WD<SM>) this.firstSkin);
      PM.AB<SM>((WD<SM>) this.secondSkin);
      UJ.AB((IDisposable) this.root);
      UJ.AB((IDisposable) this.pages);
    }

    protected override void FK()
    {
      this.firstSkin = new TM(XQ.BP.LB, XQ.WQ.FP.ID, (string) null).RB();
      this.secondSkin = new TM(XQ.BP.AB, XQ.WQ.FP.KD, (string) null).RB();
      this.root = new KI("Pause", new YK?(), new QG?(MG.CB(new MG(28f, 0.0f))), (QD) null, (WJ) null, 5f);
      UW player = this.session.LB;
      GOE goe = new GOE(player, OD.DB<OV>(), new Action(this.QC.XF));
      QAB qab = this.session.KB;
      ushort id = this.session.HB.AB;
      string name = player.OB;
      KWE kwe;
      RCF batSkinSelector = IEF.DB.EB.BatSkinSelector;
      kwe = new KWE(qab, id, name, player.LB, batSkinSelector);
      // Each page gets the controller action that selects it: index 0 calls TF, which leads to BM,
      // index 1 calls SF (YL), and the GOE for index 2 calls XF (AM).
      FWE[] pageArray = new FWE[3];
      pageArray[0] = new FYE(this.session.IB, new Action(this.QC.TF), new Action<Action>(this.QC.RF), new Action<Action>(this.QC.VF));
      pageArray[1] = new EYE(this.session.GB, new Action(this.QC.SF), 0.0f);
      pageArray[2] = new JWE(kwe, goe, kwe.QB);
      this.pages = new GYE(this.root, this.firstSkin, this.secondSkin, pageArray);
      // The session's JB flag picks the four-part quit-and-restart panel over the plain quit
      // panel. The resume panel is built either way.
      if (this.session.JB)
        this.BuildQuitRestartPanel();
      else
        this.BuildQuitPanel();
      this.BuildResumePanel();
      this.root.FM = (float) WNF.NB;
      // Runs last, once the pages exist, so the controller can show the page its stored selection
      // names.
      this.QC.YF();
    }

    private void BuildQuitPanel()
    {
      string name = "QuitPanel";
      QD parent = this.root;
      this.quitPanel = PCD.IU(name, 180f, (float) WG.BB(WG.BB((float) GN.KB<int>(54, 86))), parent, 2f);
      JI.KB((TD) RND.LR("Quit", "quit", XQ.AO.WN.HD, new QG?(UG.CB(new UG(23f, 1f))), (QD) this.quitPanel, 1f, 1f, YM.AB), new Action(this.QC.OF));
    }

    /// <summary>
    /// Builds a 428-wide panel with Quit at x 23, a Glowstick at x 170 and Restart at x 199, wired
    /// to OF and UF.
    /// </summary>
    private void BuildQuitRestartPanel()
    {
      string name = "QuitRestartPanel";
      QD parent = this.root;
      this.quitPanel = PCD.IU(name, 428f, (float) WG.BB(WG.BB((float) GN.KB<int>(54, 86))), parent, 4f);
      JI.KB((TD) RND.LR("Quit", "quit", XQ.AO.WN.HD, new QG?(UG.CB(new UG(23f, 0.0f))), (QD) this.quitPanel, 1f, 1f, YM.AB), new Action(this.QC.OF));
      string glowName = "Glowstick";
      Material material = this.secondSkin.VB;
      QG? position = new QG?(UG.CB(new UG(170f, 8f)));
      float scale = 1f;
      QD glowParent = this.quitPanel;
      bool? visible = new bool?(true);
      Dalvitro.Unity.TTT.Runtime.YL.LR(material, IR.BB, (WJ) null, glowName, position, visible, scale, glowParent, 1f, YM.AB, 1f);
      JI.KB((TD) RND.LR("Restart", "restart", XQ.AO.WN.HD, new QG?(UG.CB(new UG(199f, 1f))), (QD) this.quitPanel, 1f, 1f, YM.AB), new Action(this.QC.UF));
    }

    private void BuildResumePanel()
    {
      string name = "ResumePanel";
      QD parent = this.root;
      this.resumePanel = PCD.LU(name, 280f, (float) WG.BB(WG.BB((float) GN.KB<int>(54, 86))), parent, 4f);
      JI.KB((TD) RND.LR("Resume", "resume", XQ.AO.WN.HD, new QG?(UG.CB(new UG(22f, 12f))), (QD) this.resumePanel, 1f, 1f, YM.AB), new Action(this.QC.WF));
    }
  }
}
