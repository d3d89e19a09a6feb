/*
 * Builds and animates a detail view for one entry chosen by index: a sticker picture with outline,
 * a panel, a title, a paragraph filled from parser.MB(index) and a continue button. The
 * constructor wires OnContinue to the countdown timer and the base class and stores the view on
 * the model as RD. NS creates the materials and nodes. MS resets the position, starts the timer
 * and tweens the root node in. CP calls the timer's JB, tweens the root node out and moves the
 * background tween. FR releases the four materials and the root node and hands OnContinue to the
 * timer's MB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using UnityEngine;

    public sealed class IFF : KVE<EJF>, SCB, DFF, ZDB, QCB, IDisposable {
        private readonly UCB countDownTimer;
        private readonly int index;
        private readonly MJF texts;
        private readonly UDF parser;
        private readonly MDF context;
        private BPD.YOD backgroundTween;
        private AI rootNode;
        private HM material;
        // Graphics
        private HM panelMaterial, stickerMaterial, outlineMaterial;

        public IFF(int index, UCB countDownTimer, EJF model, MJF catalogue, UDF parser, MDF context) : base(model) {
            this.index = index;
            this.countDownTimer = countDownTimer;
            texts = catalogue;
            this.parser = parser;
            this.context = context;

            // OnContinue is handed to the timer and to the base class, so it can be reached from
            // either of them as well as from the continue button.
            countDownTimer.PB(new System.Action(OnContinue));
            base.NDB(new System.Action(OnContinue));
            model.RD = this;
        }

        /// <summary>
        /// Only the indexes listed in the switch get a sticker; any other index returns after
        /// creating and parenting the Picture node, so its children are left as created and no
        /// outline is added.
        /// </summary>
        private static void CreatePicture(OD parentNode, int index, HM stickerMaterial, HM outlineMaterial, MDF context) {
            OD picture = LQ.CO.VN.TN.BB.BB(null, null, null, null, "Picture", null, null, false);
            picture.BM = parentNode;

            int rot = 0;
            StickerKind type;

            // Example: index 18 gives a Regular sticker with the lock tilted by -2 on x, index 25
            // gives a Small one tilted by -4, and index 3 hits the default and returns.
            switch (index) {
                case 0:
                case 4:
                case 9:
                case 13:
                case 22:
                    type = StickerKind.Regular;
                    break;
                case 2:
                case 7:
                case 11:
                case 16:
                    type = StickerKind.Small;
                    break;
                case 18:
                    rot = -2;
                    type = StickerKind.Regular;
                    break;
                case 20:
                    rot = -2;
                    type = StickerKind.Small;
                    break;
                case 25:
                    rot = -4;
                    type = StickerKind.Small;
                    break;
                default:
                    return;
            }

            UnityEngine.Vector3 tP, tl;

            // Small stickers also shrink the whole picture to 0.92 and use different offsets; in
            // both kinds the lock position tl sits one unit further in z than the sticker position
            // tP (6 against 5).
            if (type == StickerKind.Small) {
                picture.FM = new UnityEngine.Vector3(0.92f, 0.92f, 1f);
                tP = new UnityEngine.Vector3((float)NG.BB(NG.BB(120f)), (float)OG.BB(OG.BB(255f)), 5);
                tl = new UnityEngine.Vector3((float)NG.BB(NG.BB(120f)), (float)OG.BB(OG.BB(255f)), 5 + 1);
            }
            else {
                tP = new UnityEngine.Vector3((float)NG.BB(NG.BB(111f)), (float)OG.BB(OG.BB(234f)), 5);
                tl = new UnityEngine.Vector3((float)NG.BB(NG.BB(111f)), (float)OG.BB(OG.BB(234f)), 5 + 1);
            }

            // D3 pads to three digits, so index 7 looks for children named lock_007 and
            // sticker_007.
            var lockName = $"lock_{index.ToString("D3")}";
            var stickerName = $"sticker_{index.ToString("D3")}";

            // GetComponentsInChildren includes the picture's own transform and, by default, skips
            // inactive children; the first check leaves the root itself untouched.
            PJ.AB<UnityEngine.Transform>(((ND)picture).TL.GetComponentsInChildren<UnityEngine.Transform>(), (i) => {
                if (i.gameObject == ((ND)picture).TL) {
                    return;
                }

                // Every other child is switched off, so only this index's lock and sticker stay
                // visible.
                if (i.gameObject.name != lockName &&
                    i.gameObject.name != stickerName)
                {
                    i.gameObject.SetActive(false);

                    return;
                }

                i.gameObject.layer = KJ.EB(OL.FB);

                i.localPosition = i.gameObject.name == lockName ? tl : tP;
                // Only the lock receives the per-index tilt on x; the sticker keeps x at 0.
                i.rotation = ZJ.KB(
                    new UnityEngine.Vector3(
                                        x: i.gameObject.name == lockName ? rot : 0,
                                        y: 90,
                                        z: 180)
                );

                i.localScale = new UnityEngine.Vector3(0f, (float)NG.BB(NG.BB(300f)), (float)OG.BB(OG.BB(300f)));

                i.gameObject.GetComponent<UnityEngine.Renderer>().material = stickerMaterial.OB;
            });

            // Outline stroke and mesh follow the sticker kind: 26 by 150 with LUE.BB for Small, 28
            // by 153 with LUE.AB for Regular.
            var stroke = type == StickerKind.Small ? new MG(26, 150) : new MG(28, 153);

            JVF.FB(
                parentNode,
                outlineMaterial.OB,
                type == StickerKind.Regular ? LUE.AB : LUE.BB,
                MG.CB(stroke),
                null,
                default(UnityEngine.Vector3),
                6f,
                1f,
                "Outline",
                MM.AB
            );
        }

        /// <summary>
        /// Closing path: LDB, the timer's JB and FQ run before the tween of the root node, whose
        /// completion runs GQ and then viewDidHide.
        /// </summary>
        public void CP(Action viewDidHide) {
            Action innerCallback = () => {
                this.GQ();
                viewDidHide();
            };

            this.LDB();
            this.countDownTimer.JB();
            this.FQ();

            ZH.QB(
                rootNode,
                null,
                global::iTween.EaseType.easeInQuad,
                null,
                null,
                0.4f,
                (float)(-VHG.SB),
                null,
                null,
                global::iTween.LoopType.none,
                innerCallback,
                null);

            // Uses the tween assigned in MS, so MS must have run before CP.
            backgroundTween.CB(0.3f, 0.4f);
            TR.MB.FD().WB(0f);
        }

        protected override void MS(Action viewDidShow) {
            Action innerCallback = () => {
                this.GQ();
                viewDidShow();
            };

            OOD.DB(string.Empty);

            this.FQ();
            this.ResetPosition();
            this.countDownTimer.NB(0.35f, 0.35f, 0.3f, 0f);

            ZH.QB(
                rootNode,
                null,
                global::iTween.EaseType.easeInOutQuad,
                null,
                null,
                0.5f,
                null,
                GG.BB(GG.BB(60f)),
                null,
                global::iTween.LoopType.none,
                innerCallback,
                null
            );

            backgroundTween = BPD.AB(0f, 0.4f, 0.8f, null, 0f, null, null);

            YE.QG();
            TR.MB.GD().WB(0f);
        }

        protected override void FR() {
            EM.AB<HM>(this.stickerMaterial);
            EM.AB<HM>(this.outlineMaterial);
            EM.AB<HM>(this.material);
            EM.AB<HM>(this.panelMaterial);

            IJ.AB(rootNode);

            this.countDownTimer?.MB(this.OnContinue);
        }

        /// <summary>
        /// The materials must exist before CreatePicture uses them, and rootNode before anything is
        /// parented to it; ResetPosition runs last to place the finished tree.
        /// </summary>
        protected override void NS() {
            rootNode = new AI("EventDetails", null, null, null, null, 0f) { DN = 1 };

            material = new IM(LQ.LO.BB, LQ.KQ.OO.OD, null).LB();
            stickerMaterial = new IM(LQ.LO.JB, LQ.KQ.RP.OP.PB, null).LB();
            outlineMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.ED, null).LB();

            CreatePicture(rootNode, index, this.stickerMaterial, this.outlineMaterial, context);

            CreatePanel();

            this.CreateTitle();
            this.CreateBody();

            ResetPosition();
        }

        private void CreateTitle() {
            string name = "EventTypeTitle";

            YHC.XR(
                                name, texts.AB.IB, XGC.QB, null, NG.BB(NG.BB(132f)), rootNode,
                                MG.CB(new MG(440f, 70f)), null, 3f + YHC.JU(0.1f), null, null, null,
                                NG.BB(NG.BB(450f)), null, GHC.HB, XHC.BB, ZHC.FB, 13f, null, null,
                                NG.BB(NG.BB(5.28f)), null, 0.984f, null, null, null, null, false
                            );
        }

        private void CreatePanel() {
            // The panel material gets both textures and the _XVert value before CHC.XR builds the
            // panel with it.
            panelMaterial = new IM(LQ.LO.JO.MB, null).LB();
            panelMaterial.OB.SetTexture("_MainTex", LQ.KQ.OO.MO.AB);
            panelMaterial.OB.SetTexture("_SubTex", LQ.KQ.OO.MO.DB);
            panelMaterial.RB("_XVert", 0.35f);

            string name = "Panel";

            MG size = new MG(0, 74);
            CHC.XR(MG.CB(size), 19, 10, panelMaterial.OB, name, rootNode, 0f, null);
        }

        private void CreateBody() {
            // The paragraph text comes from XJ.BB applied to the catalogue's BB entry, with
            // parser.MB(index) as its only argument.
            YHC.XR(
                                "Paragraph", XJ.BB(texts.BB.IB, new object[] { parser.MB(index) }), null, LQ.JN.BB, NG.BB(NG.BB(30f)), rootNode,
                                MG.CB(new MG(438f, 215f)), null, 4f + YHC.JU(0.1f), null, null, null,
                                NG.BB(NG.BB(360f)), null, GHC.HB, XHC.BB, ZHC.AB, null, null, null,
                                null, null, null, 0.9f, null, null, null, false
                            );

            ZH.JB(
                                (RD)YHC.XR(
                                    "continue", this.texts.CB.IB, XGC.PB, null, NG.BB(NG.BB(72f)), rootNode,
                                    MG.CB(new MG(439f, 365f)), null, 4f + YHC.JU(0.1f), null, null, null,
                                    NG.BB(NG.BB(446f)), null, GHC.BB, XHC.BB, ZHC.FB, 16f, null, null,
                                    NG.BB(NG.BB(4.32f)), null, null, null, null, null, null, false),
                                this.OnContinue
                            );
        }

        /// <summary>
        /// Shared by the button, the timer and the base registration; it calls FQ and YE.CF and
        /// does not call CP itself.
        /// </summary>
        private void OnContinue() {
            FQ();

            YE.CF();
        }

        /// <summary>
        /// Used both in NS and at the start of MS, so each show begins from the same LM and MM
        /// values whatever an earlier tween left.
        /// </summary>
        private void ResetPosition() {
            rootNode.LM = (float)FG.BB(FG.BB(142f));
            rootNode.MM = -(float)GG.BB(GG.BB(600f));
        }

        private enum StickerKind {
            Regular,
            Small,
        }
    }
}
