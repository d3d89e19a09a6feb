/*
 * Builds and runs a versus-setup screen. FK creates the root, the sliding panel, four materials,
 * the arena and bat sliders, the rating stars and two bat previews, and adds three best-of buttons
 * when configuration.RB is set. EK later releases the root, the previews, the play button and the
 * four materials. DK tweens the panel in, starts the previews and shows the opponent notice, while
 * BJ tweens it out and reports completion through its callback. JM redraws the bat, arena or
 * best-of parts from each new UME state only when configuration.HC, GC or IC accept the matching
 * value, so FK must have run first.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using Lanrimex.Core;

namespace A
{
  public sealed class XCF : ZAF<OBF, UME>, EAB, XY, DW, IDisposable
  {
    /// <summary>
    /// Supplied by the caller and read-only; every label and title string on the screen comes from
    /// here.
    /// </summary>
    readonly IZE texts;
    /// <summary>
    /// Read throughout: it gives slider values, player names, lock states and the flags that gate
    /// optional steps.
    /// </summary>
    readonly PZE configuration;
    SM arenaMaterial;
    WEB arenaSlider;
    VD arenaLabel;
    VD secondRatingLabel;
    CNC batInfo;
    VD batNameText;
    WEB batSlider;
    VD firstRatingLabel;
    KI bestOfContainer;
    /// <summary>
    /// Created only when configuration.RB is true and null otherwise, so every use sits behind that
    /// same check.
    /// </summary>
    BestOfButton[] bestOfButtons;
    RatingStars secondRating;
    SM pictureMaterial;
    QD root;
    PCD minisPanel;
    BatPreview leftBat;
    BatPreview rightBat;
    EZB panel;
    CDF playButton;
    SM starMaterial;
    SM uiMaterial;
    RatingStars firstRating;
    VCB opponentNotice;

    /// <summary>
    /// No UI is built here; the fields stay null until FK runs.
    /// </summary>
    public XCF(PZE configuration, IZE texts) : base(new OBF()) {
      this.configuration = configuration;
      this.texts = texts;
    }

    /// <summary>
    /// Hides the screen. The panel tween takes 0.4 with ease-in, and onComplete is passed as its
    /// completion callback, so the caller hears back only when the slide ends. The steps that
    /// follow run at once and do not wait for it.
    /// </summary>
    public override void BJ(Action onComplete) {
      JI.QB(
        panel,
        null,
        iTween.EaseType.easeInQuad,
        null,
        null,
        0.4f,
        null,
        (float)WNF.NB,
        null,
        iTween.LoopType.none,
        onComplete,
        null
      );
      minisPanel.ZO(0, 0.4f);
      playButton.MB(null);
      SLD.GB();
      opponentNotice.RJ();
      ES.MB.FD().WB(0);
    }

    /// <summary>
    /// Unlike BJ, this does not tween the panel or take a callback, and it leaves the opponent
    /// notice and SLD alone.
    /// </summary>
    public override void JJ() {
      playButton.MB(null);
      minisPanel.ZO(0, 0.4f);
      ES.MB.ID().WB(0);
    }

    protected override void DK(Action onComplete) {
      LT = true;
      // The ease-out counterpart of BJ's tween, also 0.4 long, with onComplete fired when the
      // slide finishes.
      JI.QB(
        panel,
        null,
        iTween.EaseType.easeOutQuad,
        null,
        null,
        0.4f,
        null,
        OG.BB(OG.BB(70f)),
        null,
        iTween.LoopType.none,
        onComplete,
        null
      );
      playButton.LB(null);
      minisPanel.XO(0.4f, 0.4f, null);
      // Show starts each preview's camera and its endless spin chain.
      leftBat.Show();
      rightBat.Show();
      // This is the same formatted string FK gives to opponentNotice: texts.EB.LB with
      // configuration.UB as its only argument, which is also the right preview's player name.
      var format = texts.EB.LB;
      SLD.DB(JK.BB(format, new object[] { configuration.UB }));
      opponentNotice.SJ();
      ES.MB.GD().WB(0);
    }

    protected override void EK() {
      UJ.AB(root);
      UJ.AB(leftBat);
      UJ.AB(rightBat);
      UJ.AB(playButton);
      PM.AB<SM>(uiMaterial);
      PM.AB<SM>(arenaMaterial);
      PM.AB<SM>(starMaterial);
      PM.AB<SM>(pictureMaterial);
    }

    protected override void FK() {
      // Layer values are offsets from TI: root at TI + 1, play button at TI + 3 and minis panel at
      // TI + 4.
      root = new KI("VsConfiguration", null, null, null, null, TI + 1);
      panel = FDF.KB(
        root,
        (float)WG.BB(WG.BB(200f)),
        true,
        24,
        15,
        new QG((float)NG.BB(NG.BB(57f)), (float)(-WNF.NB)),
        2,
        null,
        null,
        "Horizontal Red Black Panel"
      );
      FDF.IB(
        panel,
        texts.GB.LB,
        2,
        UG.CB(new UG(80, 0)),
        XQ.AO.WN.UC,
        null,
        "FancyTitle"
      );
      var format = texts.EB.LB;
      opponentNotice = new VCB(
        RB,
        JK.BB(format, new object[] { configuration.UB }),
        0.5f
      );
      // The materials must exist before the Create calls below, because those read uiMaterial,
      // starMaterial, arenaMaterial and pictureMaterial through .VB.
      uiMaterial = new TM(XQ.BP.AB, APE<OBF>.PC.HB.PB, null).RB();
      starMaterial = new TM(XQ.BP.BB, APE<OBF>.PC.HB.PB, null).RB();
      // The arena material starts from PB(null), matching SetArena when it receives a null index.
      arenaMaterial = new TM(XQ.BP.LB, APE<OBF>.PC.PB(null), null).RB();
      pictureMaterial = new TM(XQ.BP.BB, XQ.WQ.FP.YD, null).RB();
      CreatePlayPanel();
      CreateArenaSlider();
      CreateArena();
      CreateBatStats();
      CreateBats();
      CreateBatSlider();
      if(configuration.RB) {
        CreateBestOf();
      }
    }

    /// <summary>
    /// base.JM runs first. Each part is then updated independently, so one state can change any mix
    /// of bat, arena and best-of.
    /// </summary>
    protected override void JM(UME state) {
      base.JM(state);
      if(configuration.HC(state.OC)) {
        SetBat(state.OC);
      }
      if(configuration.GC(state.HC)) {
        SetArena(state.HC);
      }
      // Returning here keeps SetBestOf from touching bestOfButtons, which was never created when
      // RB is false.
      if(!configuration.RB) {
        return;
      }
      if(configuration.IC(state.JC)) {
        SetBestOf(state.JC);
      }
    }

    void CreatePlayPanel() {
      playButton = EDF.PB(
        "play",
        180,
        (float)WG.BB(WG.BB(50f)),
        root,
        TI + 3
      );
      minisPanel = PCD.IU(
        "Minis Panel",
        290,
        (float)WG.BB(WG.BB(50f)),
        root,
        TI + 4
      );
      FDF.IB(
        minisPanel,
        texts.DB.LB,
        2,
        UG.CB(new UG(105, 50)),
        XQ.AO.WN.KD,
        null,
        "Title"
      );
      FDF.JB(
        minisPanel,
        ZNE.get_QB(),
        pictureMaterial.VB,
        UG.CB(new UG(200, 30)),
        null,
        "Picture",
        2,
        null,
        1
      );
    }

    void CreateArena() {
      FDF.JB(
        panel,
        ZNE.get_AB(),
        uiMaterial.VB,
        UG.CB(new UG(452, -34)),
        null,
        "Arena Outline",
        3,
        new Vector3(0, 0, 5),
        1
      );
      FDF.JB(
        panel,
        arenaMaterial.VB,
        UG.CB(new UG(468, -19)),
        null,
        new Vector3(0, 0, 5),
        2,
        "Arena Content",
        default(YM)
      );
    }

    void CreateArenaSlider() {
      arenaSlider = new WEB(
        "Slider",
        panel,
        UG.CB(configuration.YB),
        uiMaterial,
        3,
        (float)VG.BB(VG.BB(330f)),
        -1,
        configuration.SB,
        ZNE.get_RB(),
        ZNE.get_TB(),
        ZNE.get_SB(),
        ZNE.get_CB(),
        false,
        false
      );
      // The initial label uses texts.HB(null), the same text SetArena shows for a null index.
      arenaLabel = VD.LR(
        "Slider Label",
        texts.HB(null).LB,
        XQ.AO.PB(0.5f, UnityEngine.Color.black),
        UnityEngine.Color.white,
        panel,
        UG.CB(configuration.ZB),
        2,
        null,
        TextAnchor.MiddleCenter,
        TextAlignment.Center,
        10,
        1,
        null,
        default(CCText.BoundingMode)
      );
      // The slider starts at -1, the same value given to its constructor before configuration.SB.
      arenaSlider.NB = -1;
    }

    void CreateBats() {
      // Index 0 is the starting bat info, used until the first SetBat replaces it.
      batInfo = CNC.MB(0);
      // Each preview gets its own BM layer, which its bat model, padlock and render camera all
      // share. The left name comes from configuration.TB and the right from configuration.UB.
      leftBat = new BatPreview(
        this,
        BM.AB,
        UG.CB(new UG(12, 227)),
        157,
        configuration.TB
      );
      rightBat = new BatPreview(
        this,
        BM.BB,
        UG.CB(new UG(559, 227)),
        697,
        configuration.UB
      );
    }

    void CreateBatStats() {
      batNameText = FDF.OB(
        panel,
        "",
        UG.CB(new UG(429, 257)),
        XQ.AO.RB(0.5f, UnityEngine.Color.black),
        2,
        TextAnchor.UpperCenter,
        null,
        9,
        null,
        1,
        null,
        null,
        default(CCText.BoundingMode),
        "Text"
      );
      firstRatingLabel = FDF.OB(
        panel,
        texts.BB.LB,
        UG.CB(new UG(360, 316)),
        XQ.AO.FB(34),
        2,
        TextAnchor.UpperCenter,
        null,
        9,
        null,
        1,
        null,
        null,
        default(CCText.BoundingMode),
        "Text"
      );
      secondRatingLabel = FDF.OB(
        panel,
        texts.AB.LB,
        UG.CB(new UG(349, 358)),
        XQ.AO.FB(34),
        2,
        TextAnchor.UpperCenter,
        null,
        9,
        null,
        1,
        null,
        null,
        default(CCText.BoundingMode),
        "Text"
      );
      // Both rows start at rating 0, so all four stars in each row show the empty sprite.
      firstRating = new RatingStars(this, UG.CB(new UG(413, 319)), 0);
      secondRating = new RatingStars(this, UG.CB(new UG(413, 361)), 0);
    }

    void CreateBatSlider() {
      batSlider = new WEB(
        "BatSlider",
        panel,
        UG.CB(new UG(284, 418)),
        uiMaterial,
        3,
        (float)VG.BB(VG.BB(290f)),
        0,
        8,
        ZNE.get_RB(),
        ZNE.get_TB(),
        ZNE.get_SB(),
        ZNE.get_CB(),
        false,
        false
      );
      batSlider.NB = 0;
    }

    void CreateBestOf() {
      // The container is assigned before the buttons are built, because each BestOfButton
      // constructor reads owner.bestOfContainer.
      bestOfContainer = new KI(
        "Best Of Container",
        null,
        UG.CB(new UG(179, 143)),
        panel,
        null,
        2
      );
      FDF.OB(
        bestOfContainer,
        texts.CB.LB,
        UG.CB(new UG(-62, 16)),
        XQ.AO.FB(34),
        2,
        TextAnchor.UpperCenter,
        null,
        9,
        null,
        1,
        null,
        null,
        default(CCText.BoundingMode),
        "Text"
      );
      // The x offsets 0, 78 and 157 place the three buttons in a row. Each button takes its sprite
      // pair in (on, off) order.
      bestOfButtons = new BestOfButton[] {
        new BestOfButton(this, 0, ZNE.get_DB(), ZNE.get_FB()),
        new BestOfButton(this, 78, ZNE.get_GB(), ZNE.get_IB()),
        new BestOfButton(this, 157, ZNE.get_JB(), ZNE.get_LB())
      };
    }

    /// <summary>
    /// The index may be null. The slider value, label text and arena texture are all derived from
    /// it through configuration.BC, texts.HB and APE.PC.PB.
    /// </summary>
    void SetArena(byte? index) {
      arenaSlider.NB = (float)configuration.BC(index);
      arenaLabel.PR = texts.HB(index).LB;
      arenaMaterial.DC(APE<OBF>.PC.PB(index));
      if(configuration.VB) {
        ES.MB.XD().WB(0);
      }
    }

    void SetBat(byte index) {
      // batInfo must be replaced first, because the name and both rating rows below read SB, VB
      // and PB from it.
      batInfo = CNC.MB(index);
      batSlider.NB = configuration.CC(index);
      UpdateBats(index, configuration.WB);
      batNameText.PR = batInfo.SB;
      ZJ.VB(batNameText, configuration.QB, false);
      ZJ.VB(firstRatingLabel, configuration.QB, false);
      ZJ.VB(secondRatingLabel, configuration.QB, false);
      firstRating.SetRating(batInfo.VB);
      secondRating.SetRating(batInfo.PB);
      // The play button gets OB or NB depending on configuration.AC for this index.
      if(configuration.AC(index)) {
        playButton.OB();
      } else {
        playButton.NB();
      }
    }

    void SetBestOf(byte index) {
      // DC maps the index to a position, and at most one button is marked. For example, selected 1
      // marks the middle button and clears the other two. Any value outside 0 to 2 leaves all
      // three cleared.
      var selected = configuration.DC(index);
      bestOfButtons[0].SetSelected(selected == 0);
      bestOfButtons[1].SetSelected(selected == 1);
      bestOfButtons[2].SetSelected(selected == 2);
      if(configuration.XB) {
        ES.MB.CB().WB(0);
      }
    }

    /// <summary>
    /// The right bat is always set without animation. The left bat takes the animated path only
    /// when animate (configuration.WB) is true, and that path also fires the ES calls.
    /// </summary>
    void UpdateBats(byte index, bool animate) {
      var leftState = configuration.EC(index);
      var rightState = configuration.FC(index);
      rightBat.SetBat(index, rightState);
      if(animate) {
        leftBat.SetBatAnimated(index, leftState);
      } else {
        leftBat.SetBat(index, leftState);
      }
    }

    /// <summary>
    /// Shows a rating as four stars. The rating drops by 1 per star, so each star sees what is
    /// left.
    /// </summary>
    sealed class RatingStars
    {
      readonly YL[] stars;
      readonly XCF owner;
      
      public RatingStars(XCF owner, QG rect, float rating = 0) {
        this.owner = owner;
        var container = new KI(
          "Rating Container",
          null,
          rect,
          owner.panel,
          null,
          2
        );
        stars = new YL[4];
        for(var i = 0; i < 4; i++) {
          stars[i] = FDF.JB(
            container,
            GetStarSprite(rating),
            owner.starMaterial.VB,
            UG.CB(new UG(i * 37, 0)),
            null,
            "star " + i,
            2,
            null,
            1
          );
          rating -= 1;
        }
      }
      /// <summary>
      /// Thresholds: at or below 0 gives MB; above 0 up to 0.9 gives OB; above 0.9 gives NB. For
      /// 2.5 the stars see 2.5, 1.5, 0.5 and -0.5, which gives NB, NB, OB, MB. A leftover of 0.95
      /// already counts as NB.
      /// </summary>
      static YH GetStarSprite(float rating) {
        if(rating <= 0) {
          return ZNE.get_MB();
        }
        if(rating <= 0.9f) {
          return ZNE.get_OB();
        }
        return ZNE.get_NB();
      }
      public void SetRating(float rating) {
        foreach(var star in stars) {
          star.IS = GetStarSprite(rating);
          ZJ.VB(star, owner.configuration.QB, false);
          rating -= 1;
        }
      }
    }
    /// <summary>
    /// Each button starts on offSprite and only swaps sprites; it has no click handling of its own.
    /// </summary>
    sealed class BestOfButton
    {
      readonly YL button;
      readonly YH offSprite;
      readonly YH onSprite;
      public BestOfButton(XCF owner, float x, YH onSprite, YH offSprite) {
        this.onSprite = onSprite;
        this.offSprite = offSprite;
        button = YL.LR(
          owner.uiMaterial.VB,
          offSprite,
          null,
          "Button",
          UG.CB(new UG(x, 0)),
          null,
          2,
          owner.bestOfContainer,
          1,
          default(YM),
          1
        );
      }
      public void SetSelected(bool selected) {
        button.IS = selected ? onSprite : offSprite;
      }
    }
    /// <summary>
    /// Keeps a 3D bat model with its own render camera. The camera's output (renderCamera.IB) feeds
    /// skinMaterial, which is drawn flat on the owner's panel at skinRect.
    /// </summary>
    sealed class BatPreview : IDisposable
    {
      readonly MFB bat;
      readonly SM skinMaterial;
      readonly JND renderCamera;
      readonly QD handle;
      readonly WJ layer;
      readonly QD rubber;
      QD closedPadlock;
      QD padlock;
      SM padlockMaterial;
      public BatPreview(XCF owner, WJ layer, QG skinRect, int nameX, string playerName) {
        this.layer = layer;
        // The model sits two units forward, is turned 180 degrees on y and z, and is scaled to
        // 0.85.
        bat = new MFB(0, 0, Vector3.forward * 2, "Bat", null, layer);
        bat.RL = LK.KB(new Vector3(0, 180, 180));
        bat.YL = Vector3.one * 0.85f;
        handle = RK.HB(bat.IO, "Handle");
        rubber = RK.HB(bat.IO, "Rubber");
        renderCamera = new JND(
          EI.CB(new EI(288, 271)),
          10,
          1,
          3,
          46,
          layer,
          null,
          null,
          null,
          "RenderCamera"
        );
        renderCamera.JB();
        CreatePadlock();
        skinMaterial = new TM(
          APE<OBF>.OC.BB, 
          new ON(renderCamera.IB, true, null), 
          null
        ).RB();
        FDF.JB(
          owner.panel,
          skinMaterial.VB,
          skinRect,
          null,
          null,
          1,
          "Bat Skin",
          default(YM)
        );
        FDF.OB(
          owner.panel,
          playerName,
          UG.CB(new UG(nameX, 246)),
          XQ.AO.NB(0.5f, UnityEngine.Color.black),
          2,
          TextAnchor.MiddleCenter,
          TextAlignment.Center,
          9,
          null,
          1,
          null,
          null,
          default(CCText.BoundingMode),
          "Player Name"
        );
      }
      /// <summary>
      /// The camera gets LB before it is disposed, mirroring the KB call in Show. The padlock
      /// material goes through the same PM.AB release that EK uses.
      /// </summary>
      public void Dispose() {
        bat.Dispose();
        renderCamera.LB();
        renderCamera.Dispose();
        skinMaterial.SB();
        PM.AB<SM>(padlockMaterial);
      }
      public void Show() {
        renderCamera.KB();
        Spin();
      }
      /// <summary>
      /// Same as SetBat plus an ES call for each state. A state other than AB or BB changes only
      /// the model through MO and leaves the shaders and padlock as they were.
      /// </summary>
      public void SetBatAnimated(byte index, AAF.ZZE state) {
        bat.MO(index);
        var c = state;
        switch(c) {
          case AAF.ZZE.AB:
            ShowLocked();
            ES.MB.PC().WB(0);
            break;
          case AAF.ZZE.BB:
            ShowUnlocked();
            ES.MB.QC().WB(0);
            break;
        }
      }
      public void SetBat(byte index, AAF.ZZE state) {
        bat.MO(index);
        var c = state;
        switch(c) {
          case AAF.ZZE.AB:
            ShowLocked();
            break;
          case AAF.ZZE.BB:
            ShowUnlocked();
            break;
        }
      }
      /// <summary>
      /// Changing sharedMaterial.shader alters the material asset itself, so every renderer sharing
      /// that material changes too. ShowLocked and ShowUnlocked differ in the shader they set and
      /// in calling LM(0) versus KM(0) on the closed padlock.
      /// </summary>
      void ShowLocked() {
        handle.LL.renderer.sharedMaterial.shader = XQ.BP.JB;
        rubber.LL.renderer.sharedMaterial.shader = XQ.BP.JB;
        closedPadlock.LM(0);
      }
      /// <summary>
      /// This must run after bat exists, because bat is passed to the padlock factory. Only the
      /// closedPadlock_lock part gets padlockMaterial. The shadow and open-padlock parts get KM(0)
      /// once, here.
      /// </summary>
      void CreatePadlock() {
        padlock = XQ.SO.GB.BB(
          null,
          null,
          null,
          layer,
          "PadLock",
          bat,
          null,
          true
        );
        padlockMaterial = new TM(
          XQ.BP.KB, 
          XQ.WQ.OP.CB, 
          null
        ).RB();
        closedPadlock = RK.HB(padlock, "closedPadlock");
        RK.DB(
          RK.HB(closedPadlock, "closedPadlock_lock"), 
          padlockMaterial
        );
        RK.HB(closedPadlock, "closedPadlock_shadow").KM(0);
        RK.HB(padlock, "openPadlock").KM(0);
      }
      void ShowUnlocked() {
        handle.LL.renderer.sharedMaterial.shader = XQ.BP.LB;
        rubber.LL.renderer.sharedMaterial.shader = XQ.BP.LB;
        closedPadlock.KM(0);
      }
      /// <summary>
      /// Each 2-unit linear tween ends by starting the next one with the other angle. An angle of 0
      /// is followed by 180 and any other angle by 0, so the bat swings back and forth with no end.
      /// </summary>
      void Spin(float angle = 0) {
        ZJ.SB(
          bat,
          null,
          iTween.EaseType.linear,
          null,
          iTween.LoopType.none,
          2,
          null,
          null,
          angle,
          null,
          () => Spin(Math.Abs(angle) <= 0 ? 180 : 0)
        );
      }
    }
  }
}
