/*
 * Builds, shows, hides and disposes a credits panel driven by a ZBF model. The constructor
 * registers the view as the model's RD, which lets the model call back into CP and TS. NS builds a
 * root with a panel, a close button, a picture, text labels and four link buttons, then leaves the
 * root's MM at -VHG.PB. MS creates a fade and tweens the root toward 0. CP fades back to 0 and
 * tweens the root toward VHG.PB before invoking the caller's callback. FR releases the fade,
 * atlas, panel and root.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public sealed class CCF : KVE<ZBF>, UDB, ACF, ZDB, QCB, IDisposable
    {
        /// <summary>
        /// Source of every string the view shows or mails. The subject and body are read in TS, and
        /// the strap, title, version and label texts are read while NS builds the panel.
        /// </summary>
        private readonly ZDF texts;

        /// <summary>
        /// Assigned only in MS and used again in CP, so a hide expects a show to have run first.
        /// </summary>
        private BPD.YOD fade;

        private AI root;

        private HM atlas;

        private CHC panel;

        public CCF(ZBF model, ZDF creditsTexts) : base(model)
        {
            this.texts = creditsTexts;
            // ZBF.ZE and ZBF.IG reach this instance through RD, so this assignment is what
            // connects the model's close and mail actions to CP and TS.
            model.RD = this;
            this.NDB(model.ZE);
        }

        public void CP(Action onComplete)
        {
            this.LDB();
            this.FQ();
            // Uses the same 0.4 as the root tween below, so the fade-out and the slide run
            // together.
            this.fade.CB(0f, 0.4f);
            // Hides with ease-in toward VHG.PB, where MS showed with ease-out toward 0. The
            // caller's onComplete is the tween's completion callback.
            ZH.QB(
                  this.root,
                  null,
                  global::iTween.EaseType.easeInQuad,
                  null,
                  null,
                  0.4f,
                  null,
                  (float)VHG.PB,
                  null,
                  global::iTween.LoopType.none,
                  onComplete,
                  null);
            TR.MB.FD().WB(0f);
        }

        public void TS(CGG device)
        {
            // Builds a mail from the texts: the address comes from QVB.HB and the subject from
            // texts.BB.IB.
            KAB mailer = MD.DB<KAB>();
            string address = QVB.HB;
            string subject = this.texts.BB.IB;
            JWF body = this.texts.AB;
            // The body template is filled with four values in order: QVB.UB (the same value the
            // version label shows), device.DD, device.YC and the literal "Android".
            mailer.CB(address, subject, XJ.BB(body.IB, new object[] { QVB.UB, device.DD, device.YC, "Android" }));
        }

        protected override void MS(Action onShown)
        {
            this.FQ();
            ZBF.AF();
            // Each show creates a new fade, which CP later fades out and FR disposes.
            this.fade = BPD.AB(
                             0f,
                             0.4f,
                             0.8f,
                             null,
                             0f,
                             null,
                             null);
            float? duration = 0.4f;
            // The target 0 is passed through GG.BB twice. NS sets the root's MM to -VHG.PB, and CP
            // targets VHG.PB.
            float? target = GG.BB(GG.BB(0f));
            ZH.QB(
                  this.root,
                  null,
                  global::iTween.EaseType.easeOutQuad,
                  null,
                  null,
                  duration,
                  null,
                  target,
                  null,
                  global::iTween.LoopType.none,
                  new System.Action(
                                    delegate
                                    {
                                        // GQ runs only once the show tween has finished, and
                                        // always before the caller's onShown.
                                        this.GQ();
                                        onShown.Invoke();
                                    }),
                  null);
            TR.MB.GD().WB(0f);
        }

        protected override void FR()
        {
            // The fade, atlas and panel are released before the root, which parents the panel.
            IJ.AB(this.fade);
            IJ.AB(this.atlas);
            IJ.AB(this.panel);
            IJ.AB(this.root);
        }

        protected override void NS()
        {
            this.root =
                new AI(
                       "OptionsCreditsView",
                       null,
                       EG.CB(new EG(0f, 0f)),
                       null,
                       null,
                       0f);
            // The atlas must exist before the picture and link buttons are made, because they take
            // their sprites from atlas.OB.
            this.atlas = new IM(LQ.LO.AB, LQ.KQ.OO.MD, null).LB();
            // The panel comes before every other element, because all of them are parented to it.
            this.CreatePanel();
            this.CreatePicture();
            this.CreateTitle();
            this.CreateStrap();
            // The four buttons share y 190 and step 115 along x: 390, 505, 620, 735. The first
            // three open URLs through ZBF's static methods, and the last is wired to YE.IG.
            this.CreateLinkButton(NG.BB(NG.BB(390f)), PQ.EB, ZBF.HG);
            this.CreateLinkButton(NG.BB(NG.BB(505f)), PQ.DB, ZBF.GG);
            this.CreateLinkButton(NG.BB(NG.BB(620f)), PQ.BB, ZBF.FG);
            this.CreateLinkButton(NG.BB(NG.BB(735f)), PQ.AB, YE.IG);
            this.CreateVersion();
            this.CreateCompanyLabel();
            ((QD)this.root).MM = (float)(-VHG.PB);
        }

        private void CreateLinkButton(float x, OH icon, Action onClick)
        {
            // Only x and the icon vary between buttons. Depth 6 and scale 0.95 are the same for
            // all four.
            LL button = LL.XR(this.atlas.OB, icon, null, "Button",
                         new IG(x, (float)OG.BB(OG.BB(190f))),
                         null,
                         6f,
                         this.panel,
                         1f,
                         default(MM),
                         0.95f);
            ZH.JB(button, onClick);
        }

        private void CreatePanel()
        {
            this.panel = CHC.CT(MG.CB(new MG(50f, 76f)), 24, 15, this.root, "Panel", 1f);
            // The close button is placed at (816, -26) on the panel and uses the panel's own YR
            // atlas, not the credits atlas.
            LL closeButton = LL.XR(
                      this.panel.YR,
                      UH.CB(new UH(68f, 68f)),
                      OL.FB,
                      "CloseButton",
                      MG.CB(new MG(816f, -26f)),
                      MG.CB(new MG(0f, 60f)),
                      null,
                      false,
                      2f,
                      this.panel,
                      1f,
                      default(MM),
                      1f);
            // Binds the close button to YE.ZE through ZH.KB, while the link buttons use ZH.JB.
            ZH.KB(closeButton, YE.ZE);
        }

        private void CreatePicture()
        {
            LL.XR(
                  this.atlas.OB,
                  PQ.CB,
                  null,
                  "Picture",
                  MG.CB(new MG(8f, 12f)),
                  null,
                  5f,
                  this.panel,
                  1f,
                  default(MM),
                  1f);
        }

        private void CreateStrap()
        {
            // The strap text from texts.CB is centred at (610, 95) with a width of 400 and a size
            // of 40.
            YHC.XR("Strap",
                   this.texts.CB.IB,
                   null,
                   LQ.JN.DB,
                   NG.BB(NG.BB(40f)),
                   this.panel,
                   MG.CB(new MG(610f, 95f)),
                   null,
                   6f + YHC.JU(0.1f),
                   null,
                   null,
                   null,
                   NG.BB(NG.BB(400f)),
                   null,
                   GHC.HB,
                   XHC.BB,
                   ZHC.AB,
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   false);
        }

        private void CreateTitle()
        {
            // The title from texts.DB uses XGC.QB instead of an LQ.JN font, with a size of 132 and
            // a width of 790.
            YHC.XR(
                   "Title",
                   this.texts.DB.IB,
                   XGC.QB,
                   null,
                   NG.BB(NG.BB(132f)),
                   this.panel,
                   MG.CB(new MG(13f, 66f)),
                   null,
                   6f + YHC.JU(0.1f),
                   null,
                   null,
                   null,
                   NG.BB(NG.BB(790f)),
                   null,
                   GHC.AB,
                   XHC.AB,
                   ZHC.FB,
                   13f,
                   null,
                   null,
                   NG.BB(NG.BB(5.28f)),
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   false);
        }

        private void CreateVersion()
        {
            // The version line fills the texts.EB template with QVB.UB, the same value placed
            // first in the mail body.
            YHC.XR(
                   "Version",
                   XJ.BB(this.texts.EB.IB, new object[] { QVB.UB }),
                   null,
                   LQ.JN.FB,
                   NG.BB(NG.BB(23f)),
                   this.panel,
                   MG.CB(new MG(610f, 340f)),
                   null,
                   6f + YHC.JU(0.1f),
                   null,
                   null,
                   null,
                   NG.BB(NG.BB(271.0714f)),
                   null,
                   GHC.TB,
                   XHC.BB,
                   ZHC.AB,
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   null,
                   false);
        }

        private void CreateCompanyLabel()
        {
            // Fills the texts.FB template with QVB.DB and places it at (610, 390), under the
            // version line at 340.
            YHC.XR(
                   "Lanrimex",
                   XJ.BB(this.texts.FB.IB, new object[] { QVB.DB }),
                   null,
                   LQ.JN.FB,
                   NG.BB(NG.BB(18f)),
                   this.panel,
                   MG.CB(new MG(610f, 390f)),
                   null,
                   6f + YHC.JU(0.1f),
                   null,
                   null,
                   null,
                   NG.BB(NG.BB(210f)),
                   null,
                   GHC.TB,
                   XHC.BB,
                   ZHC.AB,
                   null,
                   null,
                   null,
                   null,
                   null,
                   1.1f,
                   null,
                   null,
                   null,
                   null,
                   false);
        }
    }
}
