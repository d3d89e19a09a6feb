/*
 * Builds a selection panel for a JYE view, then shows it and hides it with tweens. DK creates a
 * root node and a panel holding a title, a description, a preview picture and a 2x2 grid of game
 * circles, plus a "vs" button and a "play" button. BK and ZI then tween the panel in and out. Each
 * circle's sticker runs a PC handler, and CM, DM, EM and FM update what is shown for TAB.Any,
 * First, Second and Third. selectedGame is the state those four methods share, so repeating the
 * current choice does nothing. CK releases the sound, the root, the play button and the three
 * materials that DK created.
 */
using System;
using UnityEngine;

namespace A
{
  public sealed class IYE : VME<JYE>, Dalvitro.Unity.TTT.Runtime.QY, Dalvitro.Unity.TTT.Runtime.BY, HYE, Dalvitro.Unity.TTT.Runtime.CW, Dalvitro.Unity.TTT.Runtime.UV, IDisposable
  {
    /// <summary>
    /// Passed to JK.BB as the only format argument for the FB text when BK shows the panel.
    /// </summary>
    private readonly string hostName;
    private readonly Dalvitro.Unity.TTT.Runtime.XR selectSound;
    private Dalvitro.Unity.TTT.Runtime.VD descriptionText;
    private Dalvitro.Unity.TTT.Runtime.SM atlas;
    /// <summary>
    /// Source of every string shown here: AB is the panel heading, DB and EB are the title and
    /// description while Any is chosen, BB and CB are used once another game is chosen, and FB is
    /// the host message.
    /// </summary>
    private readonly FAF texts;
    /// <summary>
    /// Checked at the top of CM, DM, EM and FM. It starts at default(TAB), so whether the first
    /// call to the matching method returns early depends on which member that is.
    /// </summary>
    private Dalvitro.Unity.TTT.Runtime.TAB selectedGame;
    /// <summary>
    /// Outline of the Any circle. It is the only outline kept, and its OR changes with the
    /// selection.
    /// </summary>
    private Dalvitro.Unity.TTT.Runtime.YL defaultGameOutline;
    private Dalvitro.Unity.TTT.Runtime.QD root;
    private Dalvitro.Unity.TTT.Runtime.KYB panel;
    private Dalvitro.Unity.TTT.Runtime.SM previewMaterial;
    private Dalvitro.Unity.TTT.Runtime.VD titleText;
    private Dalvitro.Unity.TTT.Runtime.VBD versusButton;
    private Dalvitro.Unity.TTT.Runtime.SM versusMaterial;
    private WAF playButton;

    public IYE(JYE view, string hostName, FAF texts)
      : base(view)
    {
      this.hostName = hostName;
      this.texts = texts;
      // Gives the view a back-reference to this object, typed as HYE, before the sound is fetched
      // and FP runs.
      view.YC = (HYE) this;
      this.selectSound = Dalvitro.Unity.TTT.Runtime.ES.MB.CD();
      this.FP();
    }

    public Dalvitro.Unity.TTT.Runtime.GY EJ
    {
      get
      {
        return ((VME<JYE>) this).PC.get_GG();
      }
    }

    /// <summary>
    /// Hides the panel. JI.QB tweens it to y = QLF.NB + WG(200) over 0.4 s with easeInQuad and
    /// receives onHidden. The method also calls versusButton.LO and playButton.MB exactly as FJ
    /// does, then YKD.GB.
    /// </summary>
    public void ZI(System.Action onHidden)
    {
      Dalvitro.Unity.TTT.Runtime.ES.MB.FD().WB(0.0f);
      Dalvitro.Unity.TTT.Runtime.KYB target = this.panel;
      Nullable<float> time = new Nullable<float>(0.4f);
      Nullable<float> y = new Nullable<float>((float) Dalvitro.Unity.TTT.Runtime.QLF.NB + (float) Dalvitro.Unity.TTT.Runtime.WG.BB(Dalvitro.Unity.TTT.Runtime.WG.BB(200f)));
      Dalvitro.Unity.TTT.Runtime.JI.QB((Dalvitro.Unity.TTT.Runtime.TD) target, new Nullable<float>(), iTween.EaseType.easeInQuad, new Nullable<bool>(), new Nullable<Vector2>(), time, new Nullable<float>(), y, (string) null, iTween.LoopType.none, onHidden, (System.Action) null);
      this.versusButton.LO(0.0f, 0.4f);
      this.playButton.MB(null);
      Dalvitro.Unity.TTT.Runtime.YKD.GB();
    }

    /// <summary>
    /// Resets to TAB.Any. It restores the outline, preview material, title and description to the
    /// exact values DK started with. It calls playButton.OB instead of the NB used by
    /// ShowGameSelected, and triggers ES.MB.CB() instead of selectSound.
    /// </summary>
    public void CM()
    {
      if (this.selectedGame == Dalvitro.Unity.TTT.Runtime.TAB.Any)
        return;
      this.playButton.OB();
      this.defaultGameOutline.OR = PLE.get_DB();
      this.previewMaterial.DC(VME<JYE>.NC.get_JB().get_AB());
      this.titleText.VQ = this.texts.get_DB().get_LB();
      this.descriptionText.VQ = this.texts.get_EB().get_LB();
      Dalvitro.Unity.TTT.Runtime.ES.MB.CB().WB(0.0f);
      this.selectedGame = Dalvitro.Unity.TTT.Runtime.TAB.Any;
    }

    /// <summary>
    /// DM, EM and FM share one shape. Each returns if its game is already selected, swaps the
    /// preview to that game's material, records the choice, then runs ShowGameSelected. The
    /// materials are BB, CB and DB of NC.get_JB() for Third, Second and First.
    /// </summary>
    public void DM()
    {
      if (this.selectedGame == Dalvitro.Unity.TTT.Runtime.TAB.Third)
        return;
      this.previewMaterial.DC(VME<JYE>.NC.get_JB().get_BB());
      this.selectedGame = Dalvitro.Unity.TTT.Runtime.TAB.Third;
      this.ShowGameSelected();
    }

    public void EM()
    {
      if (this.selectedGame == Dalvitro.Unity.TTT.Runtime.TAB.Second)
        return;
      this.previewMaterial.DC(VME<JYE>.NC.get_JB().get_CB());
      this.selectedGame = Dalvitro.Unity.TTT.Runtime.TAB.Second;
      this.ShowGameSelected();
    }

    public void FM()
    {
      if (this.selectedGame == Dalvitro.Unity.TTT.Runtime.TAB.First)
        return;
      this.previewMaterial.DC(VME<JYE>.NC.get_JB().get_DB());
      this.selectedGame = Dalvitro.Unity.TTT.Runtime.TAB.First;
      this.ShowGameSelected();
    }

    /// <summary>
    /// Does only the button part of ZI. It does not move the panel, trigger FD or call YKD.GB, and
    /// it uses the same 0.4 s for versusButton.LO.
    /// </summary>
    public void FJ()
    {
      this.playButton.MB(null);
      this.versusButton.LO(0.0f, 0.4f);
    }

    /// <summary>
    /// Shows the panel. JI.QB moves it from its DK start of y = -QLF.NB to QLF.NB / 2 - VG(240)
    /// over 0.4 s with easeOutQuad, the mirror of ZI's easeInQuad, and receives onShown.
    /// versusButton.JO gets 0.4 and 0.4, which matches the tween's length.
    /// </summary>
    protected override void BK(System.Action onShown)
    {
      Dalvitro.Unity.TTT.Runtime.KYB target = this.panel;
      Nullable<float> time = new Nullable<float>(0.4f);
      Nullable<float> y = new Nullable<float>((float) Dalvitro.Unity.TTT.Runtime.QLF.NB / 2f - (float) Dalvitro.Unity.TTT.Runtime.VG.BB(Dalvitro.Unity.TTT.Runtime.VG.BB(240f)));
      Dalvitro.Unity.TTT.Runtime.JI.QB((Dalvitro.Unity.TTT.Runtime.TD) target, new Nullable<float>(), iTween.EaseType.easeOutQuad, new Nullable<bool>(), new Nullable<Vector2>(), time, new Nullable<float>(), y, (string) null, iTween.LoopType.none, onShown, (System.Action) null);
      this.versusButton.JO(0.4f, 0.4f, (System.Action) null);
      this.playButton.LB(null);
      Dalvitro.Unity.TTT.Runtime.ES.MB.GD().WB(0.0f);
      // JK.BB formats the FB text with hostName as its single argument, and the result goes to
      // YKD.KB. ZI later calls YKD.GB.
      string hostMessage = this.texts.get_FB().get_LB();
      object[] formatArgs = new object[1];
      formatArgs[0] = (object) this.hostName;
      Dalvitro.Unity.TTT.Runtime.YKD.KB(Dalvitro.Unity.TTT.Runtime.JK.BB(hostMessage, formatArgs), new Nullable<float>());
    }

    /// <summary>
    /// Releases what DK and the constructor created: selectSound directly, root and playButton
    /// through UJ.AB, and the three materials through PM.AB. The panel, texts and circles were
    /// created under root or panel and get no separate call here.
    /// </summary>
    protected override void CK()
    {
      ((IDisposable) this.selectSound).Dispose();
      Dalvitro.Unity.TTT.Runtime.UJ.AB((IDisposable) this.root);
      Dalvitro.Unity.TTT.Runtime.UJ.AB((IDisposable) this.playButton);
      Dalvitro.Unity.TTT.Runtime.PM.AB<Dalvitro.Unity.TTT.Runtime.SM>((Dalvitro.Unity.TTT.Runtime.WD<Dalvitro.Unity.TTT.Runtime.SM>) this.previewMaterial);
      Dalvitro.Unity.TTT.Runtime.PM.AB<Dalvitro.Unity.TTT.Runtime.SM>((Dalvitro.Unity.TTT.Runtime.WD<Dalvitro.Unity.TTT.Runtime.SM>) this.atlas);
      Dalvitro.Unity.TTT.Runtime.PM.AB<Dalvitro.Unity.TTT.Runtime.SM>((Dalvitro.Unity.TTT.Runtime.WD<Dalvitro.Unity.TTT.Runtime.SM>) this.versusMaterial);
    }

    protected override void DK()
    {
      // Root node placed at RI() + 1. The play button is created later with a null parent at RI()
      // + 3, so CK has to release it on its own.
      this.root = (Dalvitro.Unity.TTT.Runtime.QD) new Dalvitro.Unity.TTT.Runtime.KI("MiniGameSelectHostView", new Nullable<Dalvitro.Unity.TTT.Runtime.YK>(), new Nullable<Dalvitro.Unity.TTT.Runtime.QG>(), (Dalvitro.Unity.TTT.Runtime.QD) null, (Dalvitro.Unity.TTT.Runtime.WJ) null, this.get_RI() + 1f);
      float panelWidth = (float) Dalvitro.Unity.TTT.Runtime.VG.BB(Dalvitro.Unity.TTT.Runtime.VG.BB(380f));
      // The panel starts at x = NG(50), y = -QLF.NB. BK and ZI later move only its y.
      Nullable<Dalvitro.Unity.TTT.Runtime.QG> panelPosition = new Nullable<Dalvitro.Unity.TTT.Runtime.QG>(new Dalvitro.Unity.TTT.Runtime.QG((float) Dalvitro.Unity.TTT.Runtime.NG.BB(Dalvitro.Unity.TTT.Runtime.NG.BB(50f)), (float) (-Dalvitro.Unity.TTT.Runtime.QLF.NB)));
      this.panel = (Dalvitro.Unity.TTT.Runtime.KYB) ZAF.RB(this.root, panelWidth, false, 24, 15, 0.0f, panelPosition, "Vertical Red Black Panel");
      ZAF.IB(this.panel, this.texts.get_AB().get_LB(), 2f, new Nullable<Dalvitro.Unity.TTT.Runtime.QG>(Dalvitro.Unity.TTT.Runtime.UG.CB(new Dalvitro.Unity.TTT.Runtime.UG(140f, -4f))), (Dalvitro.Unity.TTT.Runtime.QD) null, new Nullable<Dalvitro.Unity.TTT.Runtime.YM>(), "FancyTitle");
      Color titleColor = new Color(0.2f, 0.2f, 0.2f);
      Dalvitro.Unity.TTT.Runtime.AYB titleStyle = Dalvitro.Unity.TTT.Runtime.XQ.AO.TB(0.2f, new Nullable<Color>(titleColor));
      Nullable<TextAlignment> titleAlignment = new Nullable<TextAlignment>(TextAlignment.Left);
      this.titleText = (Dalvitro.Unity.TTT.Runtime.VD) ZAF.AB(this.panel, this.texts.get_DB().get_LB(), new Nullable<Dalvitro.Unity.TTT.Runtime.QG>(Dalvitro.Unity.TTT.Runtime.UG.CB(new Dalvitro.Unity.TTT.Runtime.UG(380f, 30f))), titleStyle, 2, TextAnchor.UpperLeft, titleAlignment, 9f, new Nullable<Color>(), 1f, new Nullable<float>(), null, default(CCText.BoundingMode), "Text");
      Nullable<TextAlignment> descriptionAlignment = new Nullable<TextAlignment>(TextAlignment.Left);
      this.descriptionText = (Dalvitro.Unity.TTT.Runtime.VD) ZAF.OB(this.panel, this.texts.get_EB().get_LB(), new Nullable<Dalvitro.Unity.TTT.Runtime.QG>(Dalvitro.Unity.TTT.Runtime.UG.CB(new Dalvitro.Unity.TTT.Runtime.UG(380f, 90f))), Dalvitro.Unity.TTT.Runtime.XQ.AO.MC, 2, TextAnchor.UpperLeft, descriptionAlignment, 15f, new Nullable<Color>(), 1f, new Nullable<float>(), null, default(CCText.BoundingMode), "Text");
      // atlas and versusMaterial take the same NC.get_HB().get_HB() second argument but different
      // first arguments, MC.get_BB() and XQ.EP.BB. previewMaterial starts on NC.get_JB().get_AB(),
      // the value CM restores. atlas must exist before the circles below are built.
      this.atlas = (Dalvitro.Unity.TTT.Runtime.SM) new Dalvitro.Unity.TTT.Runtime.TM(VME<JYE>.MC.get_BB(), VME<JYE>.NC.get_HB().get_HB(), (string) null).RB();
      this.previewMaterial = (Dalvitro.Unity.TTT.Runtime.SM) new Dalvitro.Unity.TTT.Runtime.TM(VME<JYE>.MC.get_BB(), VME<JYE>.NC.get_JB().get_AB(), (string) null).RB();
      this.versusMaterial = (Dalvitro.Unity.TTT.Runtime.SM) new Dalvitro.Unity.TTT.Runtime.TM(Dalvitro.Unity.TTT.Runtime.XQ.EP.BB, VME<JYE>.NC.get_HB().get_HB(), (string) null).RB();
      ZAF.JB((Dalvitro.Unity.TTT.Runtime.QD) this.panel, this.previewMaterial.VB, new Nullable<Dalvitro.Unity.TTT.Runtime.QG>(Dalvitro.Unity.TTT.Runtime.UG.CB(new Dalvitro.Unity.TTT.Runtime.UG(356f, 182f))), new Nullable<Dalvitro.Unity.TTT.Runtime.YK>(), new Nullable<Vector3>(), 2f, "Picture", default(Dalvitro.Unity.TTT.Runtime.YM));
      // The circles form a grid with 170 between neighbours on each axis: Any at (20, 70), First
      // at (190, 70), Second at (20, 240) and Third at (190, 240). Their stickers run PC.TG, QG,
      // RG and SG in that order.
      this.defaultGameOutline = this.CreateDefaultGameCircle(20f, 70f, PLE.get_EB(), Dalvitro.Unity.TTT.Runtime.TAB.Any, new System.Action(((VME<JYE>) this).PC.TG));
      this.CreateGameOption(190f, 70f, PLE.get_IB(), Dalvitro.Unity.TTT.Runtime.TAB.First, new System.Action(((VME<JYE>) this).PC.QG));
      this.CreateGameOption(20f, 240f, PLE.get_GB(), Dalvitro.Unity.TTT.Runtime.TAB.Second, new System.Action(((VME<JYE>) this).PC.RG));
      this.CreateGameOption(190f, 240f, PLE.get_FB(), Dalvitro.Unity.TTT.Runtime.TAB.Third, new System.Action(((VME<JYE>) this).PC.SG));
      System.Action onVersus = new System.Action(((VME<JYE>) this).PC.OG);
      Nullable<Dalvitro.Unity.TTT.Runtime.QG> versusPosition = new Nullable<Dalvitro.Unity.TTT.Runtime.QG>(Dalvitro.Unity.TTT.Runtime.UG.CB(new Dalvitro.Unity.TTT.Runtime.UG(58f, 50f)));
      Nullable<float> versusHeight = new Nullable<float>((float) Dalvitro.Unity.TTT.Runtime.WG.BB(Dalvitro.Unity.TTT.Runtime.WG.BB(50f)));
      // The vs button and the picture placed on it are both wired to PC.OG, so clicking either one
      // reaches the same handler.
      this.versusButton = (Dalvitro.Unity.TTT.Runtime.VBD) ZAF.CB(this.root, "vs", onVersus, new Nullable<float>(180f), versusHeight, 20f, versusPosition, (Dalvitro.Unity.TTT.Runtime.QD) null, "Left Clear Panel");
      Nullable<Dalvitro.Unity.TTT.Runtime.QG> versusIconPosition = new Nullable<Dalvitro.Unity.TTT.Runtime.QG>(Dalvitro.Unity.TTT.Runtime.UG.CB(new Dalvitro.Unity.TTT.Runtime.UG(110f, 20f)));
      Dalvitro.Unity.TTT.Runtime.JI.JB((Dalvitro.Unity.TTT.Runtime.TD) ZAF.JB((Dalvitro.Unity.TTT.Runtime.QD) this.versusButton, PLE.get_HB(), this.versusMaterial.VB, versusIconPosition, new Nullable<Dalvitro.Unity.TTT.Runtime.YM>(), "Picture", 2f, new Nullable<Vector3>(), 1f), new System.Action(((VME<JYE>) this).PC.OG));
      this.playButton = (WAF) YAF.PB("play", 180f, (float) Dalvitro.Unity.TTT.Runtime.WG.BB(Dalvitro.Unity.TTT.Runtime.WG.BB(50f)), new System.Action(this.OnPlayClicked), (Dalvitro.Unity.TTT.Runtime.QD) null, this.get_RI() + 3f);
    }

    /// <summary>
    /// Triggers ES.MB.ID() before handing the click to PC.PG.
    /// </summary>
    private void OnPlayClicked()
    {
      Dalvitro.Unity.TTT.Runtime.ES.MB.ID().WB(0.0f);
      ((VME<JYE>) this).PC.PG();
    }

    /// <summary>
    /// Creates a node whose name JK.BB builds from "{0} GameCircle" and game, parented to panel at
    /// (x, y) with 5f. A clickable Sticker at (14, 12) is then added from icon, followed by an
    /// Outline from outline, both drawn from atlas. The Outline is returned so that callers can
    /// change its OR later.
    /// </summary>
    private Dalvitro.Unity.TTT.Runtime.YL CreateGameCircle(float x, float y, Dalvitro.Unity.TTT.Runtime.YH icon, Dalvitro.Unity.TTT.Runtime.TAB game, System.Action onClick, Dalvitro.Unity.TTT.Runtime.YH outline)
    {
      string nameFormat = "{0} GameCircle";
      object[] formatArgs = new object[1];
      formatArgs[0] = (object) game;
      string circleName = Dalvitro.Unity.TTT.Runtime.JK.BB(nameFormat, formatArgs);
      Dalvitro.Unity.TTT.Runtime.KI circle = new Dalvitro.Unity.TTT.Runtime.KI(circleName, new Nullable<Dalvitro.Unity.TTT.Runtime.YK>(), new Nullable<Dalvitro.Unity.TTT.Runtime.QG>(Dalvitro.Unity.TTT.Runtime.UG.CB(new Dalvitro.Unity.TTT.Runtime.UG(x, y))), (Dalvitro.Unity.TTT.Runtime.QD) this.panel, (Dalvitro.Unity.TTT.Runtime.WJ) null, 5f);
      Nullable<Dalvitro.Unity.TTT.Runtime.QG> stickerPosition = new Nullable<Dalvitro.Unity.TTT.Runtime.QG>(Dalvitro.Unity.TTT.Runtime.UG.CB(new Dalvitro.Unity.TTT.Runtime.UG(14f, 12f)));
      Dalvitro.Unity.TTT.Runtime.QD circleParent = circle;
      Dalvitro.Unity.TTT.Runtime.YL sticker = Dalvitro.Unity.TTT.Runtime.YL.RQ(this.atlas.VB, icon, (Dalvitro.Unity.TTT.Runtime.WJ) null, "Sticker", stickerPosition, new Nullable<bool>(), 1f, circleParent, 1f, default(Dalvitro.Unity.TTT.Runtime.YM), 1f);
      Dalvitro.Unity.TTT.Runtime.JI.JB((Dalvitro.Unity.TTT.Runtime.TD) sticker, onClick);
      return Dalvitro.Unity.TTT.Runtime.YL.RQ(this.atlas.VB, outline, (Dalvitro.Unity.TTT.Runtime.WJ) null, "Outline", new Nullable<Dalvitro.Unity.TTT.Runtime.QG>(), new Nullable<bool>(), 3f, circleParent, 1f, default(Dalvitro.Unity.TTT.Runtime.YM), 1f);
    }

    /// <summary>
    /// The Any circle starts with the PLE.get_DB() outline, the same value CM puts back.
    /// </summary>
    private Dalvitro.Unity.TTT.Runtime.YL CreateDefaultGameCircle(float x, float y, Dalvitro.Unity.TTT.Runtime.YH icon, Dalvitro.Unity.TTT.Runtime.TAB game, System.Action onClick)
    {
      return this.CreateGameCircle(x, y, icon, game, onClick, PLE.get_DB());
    }

    /// <summary>
    /// Uses PLE.get_BB() and discards the returned outline, so these three outlines never change
    /// after DK.
    /// </summary>
    private void CreateGameOption(float x, float y, Dalvitro.Unity.TTT.Runtime.YH icon, Dalvitro.Unity.TTT.Runtime.TAB game, System.Action onClick)
    {
      this.CreateGameCircle(x, y, icon, game, onClick, PLE.get_BB());
    }

    /// <summary>
    /// Shared by DM, EM and FM. It calls playButton.NB, switches the Any outline to PLE.get_AB(),
    /// sets the BB and CB title and description that all three games share, and runs
    /// selectSound.WB(0). Only the preview material tells the three games apart.
    /// </summary>
    private void ShowGameSelected()
    {
      this.playButton.NB();
      this.defaultGameOutline.OR = PLE.get_AB();
      this.titleText.VQ = this.texts.get_BB().get_LB();
      this.descriptionText.VQ = this.texts.get_CB().get_LB();
      this.selectSound.WB(0.0f);
    }
  }
}
