/*
 * Builds and animates the event-details panel. XWE reads a YWE model and TDF texts: NS creates
 * every scene object under one panel, PS or MS animates it in, CP or BQ animates it out, and FR
 * disposes it. NS must run before any animation method, because they all use the fields it
 * assigns. YWE holds the display data. A subclass sets the title, title position, image section
 * and description, and LB copies the shared fields from an FIC event.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  /// <summary>
  /// Window view. Its fields are null until NS runs, and the animation methods do not check for
  /// this.
  /// </summary>
  public sealed class XWE : KVE<TWE>, ADB, UWE, ZDB, QCB, System.IDisposable {
    private readonly YWE model;

    private readonly TDF texts;

    /// <summary>
    /// Holds either the real selector or an EH placeholder when the model hides it, so the fades
    /// and ResetLayout can target it either way.
    /// </summary>
    private OD batSelector;

    private AI panel;

    /// <summary>
    /// Material set built in NS. Its OB material is shared by the selector, the tape and the image
    /// section, and FR disposes it.
    /// </summary>
    private HM materials;

    private TOD actionButton;

    private AI tapeGroup;

    /// <summary>
    /// Stores this window in i.RD as a UWE before any layout exists.
    /// </summary>
    public XWE(TWE i, YWE n, TDF o) : base(i) {
      model = n;
      texts = o;
      i.RD = (UWE)this;
    }

    /// <summary>
    /// Places the selector icon in i with the shared material. A click first calls
    /// TR.MB.NB().WB(0f) and then invokes o, which NS passes as YE.KF.
    /// </summary>
    private static OD CreateBatSelector(OD i, HM n, System.Action o) {
      LL p;
      string r = "BatSelectorIcon";
      UnityEngine.Material v = n.OB;
      OH w = XQ.AB;
      string x = r;
      OD s = i;
      float t = 0f;
      p = LL.XR(v, w, (KJ)null, x, new System.Nullable<IG>(new IG((float)NG.BB(NG.BB(730f)), (float)OG.BB(OG.BB(286f)))), default(System.Nullable<bool>), 3f, s, t, (MM)0, 1f);
      ZH.JB((RD)p, () => {
        TR.MB.NB().WB(0f);
        o.Invoke();
      });
      return p;
    }

    /// <summary>
    /// Adds the event name text n to i through RWE.MB with no explicit position.
    /// </summary>
    private static void CreateEventName(OD i, string n, float o) {
      RWE.MB(n, i, default(System.Nullable<IG>));
    }

    /// <summary>
    /// Creates the title label n in i. o is the model's title position, so each YWE subclass
    /// decides where its title sits; AXE uses (208, 105).
    /// </summary>
    private static void CreateTitle(OD i, string n, IG o) {
      string ab = "EventTypeTitle";
      string ac = n;
      WGC ad = XGC.QB;
      OD p = i;
      System.Nullable<float> ae = new System.Nullable<float>(NG.BB(NG.BB(132f)));
      OD af = p;
      System.Nullable<IG> ag = new System.Nullable<IG>(o);
      System.Nullable<float> q;
      q = default(System.Nullable<float>);
      System.Nullable<float> ah = q;
      System.Nullable<float> r = new System.Nullable<float>(13f);
      YHC.XR(ab, ac, ad, (KGC)null, ae, af, ag, ah, new System.Nullable<float>(3f + YHC.JU(0.1f)), default(System.Nullable<float>), default(System.Nullable<UnityEngine.Color>), default(System.Nullable<UnityEngine.Color>), new System.Nullable<float>(NG.BB(NG.BB(495f))), (UnityEngine.Texture2D)null, new System.Nullable<GHC>((GHC)0), new System.Nullable<XHC>((XHC)0), new System.Nullable<ZHC>((ZHC)5), r, default(System.Nullable<float>), default(System.Nullable<float>), new System.Nullable<float>(NG.BB(NG.BB(5.28f))), default(System.Nullable<UnityEngine.Color>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), (UnityEngine.Shader)null, (KJ)null, false);
    }

    /// <summary>
    /// Builds a new material from LQ.LO.JO.MB and sets its two textures and _XVert before CHC.XR
    /// draws the panel background at (0, 74).
    /// </summary>
    private static void CreatePanelBackground(OD i) {
      UnityEngine.Material n = new UnityEngine.Material(LQ.LO.JO.MB);
      n.SetTexture("_MainTex", (UnityEngine.Texture)LQ.KQ.OO.MO.AB);
      n.SetTexture("_SubTex", (UnityEngine.Texture)LQ.KQ.OO.MO.DB);
      n.SetFloat("_XVert", 0.25f);
      string o = "Panel";
      IG q = MG.CB(new MG(0f, 74f));
      OD p = i;
      CHC.XR(q, 24, 10, n, o, p, 0f, (UnityEngine.Material)null);
    }

    /// <summary>
    /// Parents a new ADC badge under i at x = o, y = 240. o is the model's badge offset, so a TIC
    /// event puts it at x 94 and others at x 110.
    /// </summary>
    private static void CreateBadge(OD i, BDC n, float o) {
      ADC p = new ADC(n);
      ((QD)p).BM = i;
      ((QD)p).CM = MG.CB(new MG(o, 240f));
    }

    /// <summary>
    /// One of the two exit animations. It fades the action button, tape group and selector to 0 and
    /// moves the panel toward VHG.PB + 50. i goes to the panel tween, so the caller continues when
    /// the panel move ends.
    /// </summary>
    public void CP(System.Action i) {
      actionButton.XQ(0f, 0.4f);
      AI w = tapeGroup;
      System.Nullable<float> n = new System.Nullable<float>(0.4f);
      NJ.EB((OD)w, new System.Nullable<float>(0f), default(System.Nullable<float>), global::iTween.EaseType.linear, default(System.Nullable<float>), true, global::iTween.LoopType.none, (string)null, n, (System.Action)null, (System.Action)null);
      OD aa = batSelector;
      System.Nullable<float> q = new System.Nullable<float>(0.4f);
      NJ.EB(aa, new System.Nullable<float>(0f), default(System.Nullable<float>), global::iTween.EaseType.linear, default(System.Nullable<float>), true, global::iTween.LoopType.none, (string)null, q, (System.Action)null, (System.Action)null);
      ZH.QB((RD)panel, new System.Nullable<float>(0.3f), global::iTween.EaseType.linear, default(System.Nullable<bool>), default(System.Nullable<UnityEngine.Vector2>), new System.Nullable<float>(0.5f), default(System.Nullable<float>), new System.Nullable<float>((float)(VHG.PB + 50)), (string)null, global::iTween.LoopType.none, i, (System.Action)null);
      TR.MB.OB().WB(0.4f);
    }

    /// <summary>
    /// The other exit animation. It fades only the action button and moves the panel toward -VHG.SB
    /// with easeInQuad. The tape group and selector are left as they are, and i again goes to the
    /// panel tween.
    /// </summary>
    public void BQ(System.Action i) {
      actionButton.XQ(0f, 0.4f);
      AI t = panel;
      System.Nullable<float> n = new System.Nullable<float>(0.4f);
      System.Nullable<float> o = new System.Nullable<float>((float)(-VHG.SB));
      ZH.QB((RD)t, default(System.Nullable<float>), global::iTween.EaseType.easeInQuad, default(System.Nullable<bool>), default(System.Nullable<UnityEngine.Vector2>), n, o, default(System.Nullable<float>), (string)null, global::iTween.LoopType.none, i, (System.Action)null);
      TR.MB.OB().WB(0.1f);
    }

    /// <summary>
    /// Entry animation. ResetLayout first puts the panel, tape group and selector back in their
    /// start state, so a repeated show starts from the same place. Then the panel, tape group,
    /// button and selector are tweened in. i is passed only to actionButton.VQ, so the caller
    /// resumes from that tween.
    /// </summary>
    public void PS(System.Action i) {
      YE.MF();
      ResetLayout();
      AI z = panel;
      System.Nullable<float> n = new System.Nullable<float>(0.5f);
      System.Nullable<float> o = new System.Nullable<float>(Dalvitro.Unity.TTT.Runtime.GG.BB(Dalvitro.Unity.TTT.Runtime.GG.BB(60f)));
      ZH.QB((RD)z, default(System.Nullable<float>), global::iTween.EaseType.easeInOutQuad, default(System.Nullable<bool>), default(System.Nullable<UnityEngine.Vector2>), n, default(System.Nullable<float>), o, (string)null, global::iTween.LoopType.none, (System.Action)null, (System.Action)null);
      AI af = tapeGroup;
      System.Nullable<float> t = new System.Nullable<float>(0.5f);
      System.Nullable<float> u = new System.Nullable<float>(0.3f);
      NJ.EB((OD)af, new System.Nullable<float>(1f), t, global::iTween.EaseType.linear, default(System.Nullable<float>), true, global::iTween.LoopType.none, (string)null, u, (System.Action)null, (System.Action)null);
      actionButton.VQ(0.5f, 0.4f, true, i);
      OD aj = batSelector;
      System.Nullable<float> w = new System.Nullable<float>(0.75f);
      System.Nullable<float> x = new System.Nullable<float>(0.3f);
      NJ.EB(aj, new System.Nullable<float>(1f), w, global::iTween.EaseType.linear, default(System.Nullable<float>), true, global::iTween.LoopType.none, (string)null, x, (System.Action)null, (System.Action)null);
      TR.MB.ED().WB(0f);
    }

    /// <summary>
    /// Matches PS step for step but without ResetLayout, so it relies on the layout NS left. It
    /// calls YE.IF first and wraps i so that ZC.WC.IB runs before it. When the timings change, keep
    /// PS and MS in step.
    /// </summary>
    protected override void MS(System.Action i) {
      YE.IF();
      AI aa = panel;
      System.Nullable<float> o = new System.Nullable<float>(0.5f);
      System.Nullable<float> p = new System.Nullable<float>(Dalvitro.Unity.TTT.Runtime.GG.BB(Dalvitro.Unity.TTT.Runtime.GG.BB(60f)));
      ZH.QB((RD)aa, default(System.Nullable<float>), global::iTween.EaseType.easeInOutQuad, default(System.Nullable<bool>), default(System.Nullable<UnityEngine.Vector2>), o, default(System.Nullable<float>), p, (string)null, global::iTween.LoopType.none, (System.Action)null, (System.Action)null);
      AI ag = tapeGroup;
      System.Nullable<float> u = new System.Nullable<float>(0.5f);
      System.Nullable<float> v = new System.Nullable<float>(0.3f);
      NJ.EB((OD)ag, new System.Nullable<float>(1f), u, global::iTween.EaseType.linear, default(System.Nullable<float>), true, global::iTween.LoopType.none, (string)null, v, (System.Action)null, (System.Action)null);
      actionButton.VQ(0.5f, 0.4f, true, () => {
        ZC.WC.IB();
        i.Invoke();
      });
      OD ak = batSelector;
      System.Nullable<float> x = new System.Nullable<float>(0.75f);
      System.Nullable<float> y = new System.Nullable<float>(0.3f);
      NJ.EB(ak, new System.Nullable<float>(1f), x, global::iTween.EaseType.linear, default(System.Nullable<float>), true, global::iTween.LoopType.none, (string)null, y, (System.Action)null, (System.Action)null);
      TR.MB.ED().WB(0f);
    }

    /// <summary>
    /// Calls YE.JF, then disposes the materials, tape group, panel and action button through IJ.AB.
    /// </summary>
    protected override void FR() {
      YE.JF();
      IJ.AB((System.IDisposable)materials);
      IJ.AB((System.IDisposable)tapeGroup);
      IJ.AB((System.IDisposable)panel);
      IJ.AB((System.IDisposable)actionButton);
    }

    /// <summary>
    /// Build order matters. The panel comes first because every part is parented to it, and the
    /// materials come before the selector, tape and image section that use materials.OB.
    /// ResetLayout runs last, once tapeGroup and batSelector are assigned.
    /// </summary>
    protected override void NS() {
      panel = new AI("EventDetails", default(System.Nullable<MK>), default(System.Nullable<IG>), (OD)null, (KJ)null, 0f);
      panel.DN = 1f;
      materials = new IM(LQ.LO.BB, LQ.KQ.OO.OD, (string)null).LB();
      CreatePanelBackground(panel);
      CreateTitle(panel, model.get_RB(), model.get_SB());
      CreateBadge(panel, model.get_UB(), model.get_VB());
      CreateEventName(panel, model.get_PB(), model.get_QB());
      // The model's OB flag chooses between a real selector and an EH placeholder.
      batSelector = model.get_OB() ? CreateBatSelector(panel, materials, new System.Action(YE.KF)) : new EH();
      // The model's image section draws its own content into the panel using the shared material.
      model.get_MB().CB((OD)panel, materials.OB);
      tapeGroup = CreateTapeGroup(panel, materials, model.get_WB());
      // YE.LF is the press handler.
      actionButton = TOD.VX(new System.Action(YE.LF), new System.Nullable<float>(Dalvitro.Unity.TTT.Runtime.GG.BB(Dalvitro.Unity.TTT.Runtime.GG.BB(84f))), default(System.Nullable<float>), (OD)null, 0f);
      ResetLayout();
    }

    /// <summary>
    /// Builds the tape strip under i at (-10, 419). It holds the tape sprite, the Top Prize label
    /// from texts.KB.IB and the finish value o in white at (302, 54). EM is then set from (0, 0,
    /// 354), and the group is set to 0 so that PS or MS can fade it in.
    /// </summary>
    private AI CreateTapeGroup(OD i, HM n, string o) {
      AI p = new AI("TapeGroup", default(System.Nullable<MK>), default(System.Nullable<IG>), (OD)null, (KJ)null, 0f);
      ((QD)p).BM = i;
      ((QD)p).CM = MG.CB(new MG(-10f, 419f));
      ((QD)p).IM = 4f;
      string s = "Tape";
      UnityEngine.Material av = n.OB;
      OH aw = XQ.GB;
      OD t = p;
      float u = 0f;
      LL.XR(av, aw, OL.FB, s, default(System.Nullable<IG>), default(System.Nullable<bool>), u, t, 1f, (MM)0, 1f);
      string ba = "Top Prize";
      JWF x = texts.KB;
      string bb = x.IB;
      KGC bc = LQ.JN.DB;
      System.Nullable<float> bd = new System.Nullable<float>(NG.BB(NG.BB(32f)));
      AI be = p;
      System.Nullable<IG> bf = new System.Nullable<IG>(MG.CB(new MG(32f, 41f)));
      System.Nullable<float> y;
      y = default(System.Nullable<float>);
      System.Nullable<float> bg = y;
      System.Nullable<UnityEngine.Color> z = new System.Nullable<UnityEngine.Color>(LJ.EB("47423e"));
      YHC.XR(ba, bb, (WGC)null, bc, bd, (OD)be, bf, bg, new System.Nullable<float>(4f + YHC.JU(0.1f)), default(System.Nullable<float>), new System.Nullable<UnityEngine.Color>(LJ.EB("")), default(System.Nullable<UnityEngine.Color>), new System.Nullable<float>(NG.BB(NG.BB(187f))), (UnityEngine.Texture2D)null, new System.Nullable<GHC>((GHC)6), new System.Nullable<XHC>((XHC)0), new System.Nullable<ZHC>((ZHC)5), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), new System.Nullable<float>(NG.BB(NG.BB(3.2f))), z, default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), (UnityEngine.Shader)null, (KJ)null, false);
      string bw = "EventFinishValue";
      string bx = o;
      KGC by = LQ.JN.DB;
      System.Nullable<float> bz = new System.Nullable<float>(NG.BB(NG.BB(40f)));
      AI ca = p;
      System.Nullable<IG> cb = new System.Nullable<IG>(MG.CB(new MG(302f, 54f)));
      System.Nullable<float> ai;
      ai = default(System.Nullable<float>);
      System.Nullable<float> cc = ai;
      System.Nullable<float> aj = new System.Nullable<float>(NG.BB(NG.BB(3.38f)));
      YHC.XR(bw, bx, (WGC)null, by, bz, (OD)ca, cb, cc, new System.Nullable<float>(4f + YHC.JU(0.1f)), default(System.Nullable<float>), new System.Nullable<UnityEngine.Color>(UnityEngine.Color.white), default(System.Nullable<UnityEngine.Color>), new System.Nullable<float>(NG.BB(NG.BB(150f))), (UnityEngine.Texture2D)null, new System.Nullable<GHC>((GHC)1), new System.Nullable<XHC>((XHC)1), new System.Nullable<ZHC>((ZHC)5), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), aj, default(System.Nullable<UnityEngine.Color>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), (UnityEngine.Shader)null, (KJ)null, false);
      ((QD)p).EM = ZJ.KB(new UnityEngine.Vector3(0f, 0f, 354f));
      NJ.VB((OD)p, 0f, true);
      return p;
    }

    /// <summary>
    /// Restores the start state that NS and PS share. The panel's LM and MM come from 54 and -600,
    /// and the tape group and selector are set to 0, so every entry tween starts from the same
    /// point.
    /// </summary>
    private void ResetLayout() {
      ((QD)panel).LM = (float)FG.BB(FG.BB(54f));
      ((QD)panel).MM = -(float)Dalvitro.Unity.TTT.Runtime.GG.BB(Dalvitro.Unity.TTT.Runtime.GG.BB(600f));
      NJ.VB((OD)tapeGroup, 0f, false);
      NJ.VB(batSelector, 0f, false);
    }
  }

  /// <summary>
  /// Display data read by XWE.NS. A subclass constructor sets the title, title position, image
  /// section and description, and the static LB fills the rest, so both must run before the window
  /// is built.
  /// </summary>
  public abstract class YWE {
    private string eventName;

    private AVC imageSection;

    private string description;

    private bool showSelector;

    private float eventNameOffset;

    private string title;

    private IG titlePosition;

    private int order;

    private BDC badgeData;

    private float badgeOffset;

    private string finishValue;

    protected YWE() {
    }

    /// <summary>
    /// Copies the fields shared by every event type. ZB decides whether the selector is shown, CC
    /// becomes the event name (which also sets the name offset) and AC becomes the order.
    /// </summary>
    protected static void LB(FIC i, YWE n) {
      n.set_OB(i.ZB);
      n.set_PB(i.CC);
      n.set_TB(i.AC);
      n.set_UB(new BDC(i));
      // N0 formats with the current culture and no decimals, e.g. 1234567 becomes "1,234,567"
      // under en-US.
      n.set_WB(i.XB.ToString("N0"));
      // A TIC event puts the badge at x 94 and every other event at x 110.
      n.set_VB(i is TIC ? 94 : 110);
    }

    public AVC get_MB() {
      return imageSection;
    }

    protected void set_MB(AVC i) {
      imageSection = i;
    }

    public string get_NB() {
      return description;
    }

    protected void set_NB(string i) {
      description = i;
    }

    public bool get_OB() {
      return showSelector;
    }

    private void set_OB(bool i) {
      showSelector = i;
    }

    public string get_PB() {
      return eventName;
    }

    /// <summary>
    /// Sets the name offset from the characters in the name: a name containing any of g j p q y Q 3
    /// 4 5 7 9 gets 35, any other name 30. For example, "Speedway" contains p and y and gets 35,
    /// while "Arcade" gets 30. A null name makes Regex.IsMatch throw ArgumentNullException.
    /// </summary>
    private void set_PB(string i) {
      eventName = i;
      if (System.Text.RegularExpressions.Regex.IsMatch(eventName, "[gjpqyQ34579]")) {
        set_QB((float)OG.BB(OG.BB(35f)));
        return;
      }
      set_QB((float)OG.BB(OG.BB(30f)));
    }

    public float get_QB() {
      return eventNameOffset;
    }

    private void set_QB(float i) {
      eventNameOffset = i;
    }

    public string get_RB() {
      return title;
    }

    protected void set_RB(string i) {
      title = i;
    }

    public IG get_SB() {
      return titlePosition;
    }

    protected void set_SB(IG i) {
      titlePosition = i;
    }

    public int get_TB() {
      return order;
    }

    private void set_TB(int i) {
      order = i;
    }

    public BDC get_UB() {
      return badgeData;
    }

    private void set_UB(BDC i) {
      badgeData = i;
    }

    public float get_VB() {
      return badgeOffset;
    }

    private void set_VB(float i) {
      badgeOffset = i;
    }

    public string get_WB() {
      return finishValue;
    }

    private void set_WB(string i) {
      finishValue = i;
    }
  }
}
