/*
 * Builds a match-event description display from a MatchEventInfo and keeps it in sync with later
 * bat changes. MatchEventInfo resolves the opponent record, bat data, star sprites and formatted
 * texts once, in its constructor. MatchEventDescriptionView.Build turns that data into a node tree
 * under Parent: a board, left and right panels, labels, star and flag sprites, a change-bat
 * button, a bat model, and a nested QuickTipsView. QuickTipsView never chooses a tip itself. It
 * calls its request callback once on Build and again on each Next click, and shows whatever is
 * passed to SetTip. Because the view holds the same MatchEventInfo instance, callers update it
 * through SetBat or SetBatSkin and then call RefreshBat or RefreshBatSkin.
 */
using Dalvitro.Unity;
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;
using System;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Parent must be assigned before Build, which creates every node and material this class owns.
    /// Show, Hide, RefreshBat, RefreshBatSkin and Dispose rely on fields that only Build sets.
    /// </summary>
    public sealed class MatchEventDescriptionView : System.IDisposable
    {
        /// <summary>
        /// This is a shared reference that the view never copies. RefreshBat and RefreshBatSkin
        /// reread it, so edits made through SetBat or SetBatSkin appear only after those calls.
        /// </summary>
        private readonly MatchEventInfo data;
        /// <summary>
        /// Invoked by the change-bat button's click handler, after that handler's TR.MB.NB().WB(0f)
        /// call.
        /// </summary>
        private readonly System.Action onChangeBat;
        private readonly DEF texts;
        /// <summary>
        /// Each array holds four entries. CreateStats fills them in index order and Dispose
        /// releases them one by one.
        /// </summary>
        private LL[] skillStars;
        private LL[] staminaStars;
        /// <summary>
        /// Kept so RefreshBat can rewrite the label's DU text without rebuilding it.
        /// </summary>
        private YHC batNameLabel;
        private LL flag;
        /// <summary>
        /// Created in Build from the opponent's country id before CreateStats runs, because
        /// CreateStats reads its OB for the flag sprite. It is released with EM.AB, whereas the
        /// other objects use IJ.AB.
        /// </summary>
        private HM flagMaterial;
        private OD root;
        /// <summary>
        /// These are not the board's LEFT and RIGHT children. CreateBoard hands back new nodes
        /// named Left and Right that are parented to root, so panel content is placed in root's
        /// space.
        /// </summary>
        private OD leftPanel;
        private HM atlasMaterial;
        private OD rightPanel;
        private WDC batModel;
        private OD board;
        private OD parent;
        private MatchEventDescriptionView.QuickTipsView quickTips;
        /// <summary>
        /// Only stores its arguments and creates the QuickTipsView, with o becoming its tip-request
        /// callback. No nodes exist until Build.
        /// </summary>
        public MatchEventDescriptionView(MatchEventInfo i, System.Action n, System.Action o, DEF p)
        {
            this.data = i;
            this.onChangeBat = n;
            this.texts = p;
            this.QuickTips = new MatchEventDescriptionView.QuickTipsView(o, p);
        }
        /// <summary>
        /// Unlike the other label helpers, this one returns its label, because RefreshBat later
        /// replaces the label's text.
        /// </summary>
        private static YHC CreateBatNameLabel(OD i, string n)
        {
            return YHC.XR("BatName", n, default(WGC), LQ.JN.DB, new float?(NG.BB(NG.BB(34f))), i, new IG?(MG.CB(new MG(-38f, 174f))), default(float?), new float?(2f + YHC.JU(0.1f)), default(float?), new Color?(Color.white), default(Color?), new float?(NG.BB(NG.BB(230f))), default(Texture2D), new GHC?((GHC)2), new XHC?((XHC)2), new ZHC?((ZHC)5), default(float?), default(float?), default(float?), new float?(NG.BB(NG.BB(3.4f))), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
        }
        /// <summary>
        /// Builds an LL sprite from the atlas material using ZQ.AB at (-400, 0). It then shrinks
        /// the sprite's FM to 70 percent and attaches a click handler through ZH.JB.
        /// </summary>
        private static void CreateChangeBatButton(OD i, HM n, System.Action o)
        {
            string k = "ChangeBat";
            OH l = ZQ.AB;
            Material m = n.OB;
            OH p = l;
            string q = k;
            OD r = i;
            LL s = LL.XR(m, p, default(KJ), q, new IG?(MG.CB(new MG(-400f, 0f))), default(bool?), 2f, r, 1f, 0, 1f);
            ((QD)s).FM *= 0.7f;
            ZH.JB(s, new System.Action(() =>
            {
                TR.MB.NB().WB(0f);
                o();
            }));
        }
        private static void CreateMatchDetailsLabel(OD i, string n)
        {
            YHC.XR("MatchDetails", n, default(WGC), LQ.JN.DB, new float?(NG.BB(NG.BB(18f))), i, new IG?(MG.CB(new MG(-55f, 70f))), default(float?), new float?(2f + YHC.JU(0.1f)), default(float?), new Color?(Color.white), default(Color?), new float?(NG.BB(NG.BB(320f))), default(Texture2D), new GHC?((GHC)20), new XHC?((XHC)2), new ZHC?((ZHC)0), default(float?), default(float?), default(float?), new float?(NG.BB(NG.BB(1.8f))), default(Color?), default(float?), default(float?), new float?(0.88f), default(Shader), default(KJ), false);
        }
        private static void CreateOpponentNameLabel(OD i, string n)
        {
            YHC.XR("OpponentName", n, default(WGC), LQ.JN.DB, new float?(NG.BB(NG.BB(34f))), i, new IG?(MG.CB(new MG(38f, 55f))), default(float?), new float?(2f + YHC.JU(0.1f)), default(float?), new Color?(Color.white), default(Color?), new float?(NG.BB(NG.BB(362f))), default(Texture2D), new GHC?((GHC)0), new XHC?((XHC)0), new ZHC?((ZHC)5), default(float?), default(float?), default(float?), new float?(NG.BB(NG.BB(3.4f))), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
        }
        /// <summary>
        /// Instantiates the board from LQ.CO.WN.CB.BB and parents it to i. It sets the board's EM
        /// from (270, 180, 0) through ZJ.KB, a uniform FM of 0.5 and an offset of -20 on the first
        /// axis, each passed through NG.BB twice.
        /// </summary>
        private static OD CreateBoard(OD i, out OD n, out OD o)
        {
            OD p = LQ.CO.WN.CB.BB(default(Vector3?), default(Quaternion?), default(float?), default(KJ), (string)null, default(OD), default(Vector3?), false);
            p.BM = i;
            p.EM = ZJ.KB(new Vector3(270f, 180f, 0f));
            p.FM = new Vector3(NG.BB(NG.BB(0.5f)), NG.BB(NG.BB(0.5f)), NG.BB(NG.BB(0.5f)));
            p.YL = new Vector3(-NG.BB(NG.BB(20f)), 0f, 0f);
            // FK.HB looks up the board's LEFT and RIGHT children. Every renderer under each child
            // gets that side's material and the layer from KJ.EB(OL.FB).
            OD q = FK.HB(p, "LEFT");
            OD r = FK.HB(p, "RIGHT");
            Renderer[] s = ((ND)q).TL.GetComponentsInChildren<Renderer>();
            PJ.AB(s, new System.Action<Renderer>(ApplyLeftMaterial));
            Renderer[] t = ((ND)r).TL.GetComponentsInChildren<Renderer>();
            PJ.AB(t, new System.Action<Renderer>(ApplyRightMaterial));
            // The out nodes are fresh AI nodes under i, not the children found above. Whatever is
            // added to a panel is therefore unaffected by the board's EM and FM.
            n = new AI("Left", default(MK?), default(IG?), i, default(KJ), 0f);
            o = new AI("Right", default(MK?), default(IG?), i, default(KJ), 0f);
            return p;
        }
        private static void CreatePlayerNameLabel(OD i, string n)
        {
            YHC.XR("PlayerName", n, default(WGC), LQ.JN.DB, new float?(NG.BB(NG.BB(34f))), i, new IG?(MG.CB(new MG(-40f, 57f))), default(float?), new float?(2f + YHC.JU(0.1f)), default(float?), new Color?(Color.white), default(Color?), new float?(NG.BB(NG.BB(290f))), default(Texture2D), new GHC?((GHC)2), new XHC?((XHC)2), new ZHC?((ZHC)5), default(float?), default(float?), default(float?), new float?(NG.BB(NG.BB(3.4f))), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
        }
        /// <summary>
        /// An instance method only because its text comes from this.texts.
        /// </summary>
        private void CreatePlayerStrapLabel(OD i)
        {
            YHC.XR("PlayerStrap", this.texts.AB.IB, default(WGC), LQ.JN.DB, new float?(NG.BB(NG.BB(18f))), i, new IG?(MG.CB(new MG(-56f, 135f))), default(float?), new float?(2f + YHC.JU(0.1f)), default(float?), new Color?(Color.white), default(Color?), new float?(NG.BB(NG.BB(180f))), default(Texture2D), new GHC?((GHC)2), new XHC?((XHC)2), new ZHC?((ZHC)5), default(float?), default(float?), default(float?), new float?(NG.BB(NG.BB(1.8f))), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
        }
        private static void CreateVersusSprite(OD i, HM n)
        {
            string o = "VS";
            OH p = ZQ.EB;
            Material q = n.OB;
            OH r = p;
            string s = o;
            OD t = i;
            LL.XR(q, r, default(KJ), s, new IG?(MG.CB(new MG(327f, 60f))), default(bool?), 2f, t, 1f, 0, 1f);
        }
        public OD Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                this.parent = value;
            }
        }
        public MatchEventDescriptionView.QuickTipsView QuickTips
        {
            get
            {
                return this.quickTips;
            }
            private set
            {
                this.quickTips = value;
            }
        }
        /// <summary>
        /// Calls batModel.LB() and then deactivates root and every active Transform below it.
        /// GetComponentsInChildren includes root's own Transform.
        /// </summary>
        public void Hide()
        {
            this.batModel.LB();
            foreach (Transform i in ((ND)this.root).TL.GetComponentsInChildren<Transform>())
            {
                i.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Releases the child objects before root: the star sprites, the flag and its material, the
        /// bat model, the atlas material, both panels and the board, then root last.
        /// </summary>
        public void Dispose()
        {
            PJ.AB(this.skillStars, new System.Action<LL>(DisposeSkillStar));
            PJ.AB(this.staminaStars, new System.Action<LL>(DisposeStaminaStar));
            IJ.AB(this.flag);
            EM.AB(this.flagMaterial);
            IJ.AB(this.batModel);
            IJ.AB(this.atlasMaterial);
            IJ.AB(this.leftPanel);
            IJ.AB(this.rightPanel);
            IJ.AB(this.board);
            IJ.AB(this.root);
        }
        public void Show()
        {
            this.batModel.KB();
            // The true argument makes the search include inactive objects. After Hide the whole
            // tree is inactive, so the parameterless overload would find nothing to reactivate.
            foreach (Transform i in ((ND)this.root).TL.GetComponentsInChildren<Transform>(true))
            {
                i.gameObject.SetActive(true);
            }
        }
        /// <summary>
        /// The order of steps matters. The atlas material and the flag material must exist before
        /// the sprites that read their OB, and the panels must exist before any label is placed on
        /// them. QuickTips must be built before its first tip request can be answered.
        /// </summary>
        public void Build()
        {
            // Created first because the versus sprite, the stats and the change-bat button all
            // read its OB.
            this.atlasMaterial = new IM(LQ.LO.BB, LQ.KQ.OO.WD, default(string)).LB();
            MatchEventDescriptionView p = this;
            string q = "MatchEventDescriptionView";
            OD i = this.Parent;
            // Root is offset by -4 (through NG.BB twice) on its first axis relative to Parent.
            p.root = new AI(q, default(MK?), new IG?(new IG((0f - NG.BB(NG.BB(4f))), 0f)), i, default(KJ), 0f);
            this.root.HM = OG.BB(OG.BB((float)UM.KB(15, 30)));
            // Fills leftPanel and rightPanel through out parameters, so every label below depends
            // on this call.
            this.board = MatchEventDescriptionView.CreateBoard(this.root, out this.leftPanel, out this.rightPanel);
            // Both panels receive the same YL offset of (372, 0).
            this.leftPanel.YL = MG.CB(new MG(372f, 0f));
            this.rightPanel.YL = MG.CB(new MG(372f, 0f));
            this.flagMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.DD(this.data.OpponentCountryId), default(string)).LB();
            MatchEventDescriptionView.CreateVersusSprite(this.root, this.atlasMaterial);
            this.CreateStats(this.atlasMaterial);
            MatchEventDescriptionView.CreatePlayerNameLabel(this.leftPanel, this.data.PlayerName);
            MatchEventDescriptionView.CreateMatchDetailsLabel(this.leftPanel, this.data.MatchDetails);
            this.CreatePlayerStrapLabel(this.leftPanel);
            this.batNameLabel = MatchEventDescriptionView.CreateBatNameLabel(this.leftPanel, this.data.BatName);
            MatchEventDescriptionView.CreateChangeBatButton(this.leftPanel, this.atlasMaterial, this.onChangeBat);
            MatchEventDescriptionView.CreateOpponentNameLabel(this.rightPanel, this.data.OpponentName);
            // QuickTips.Build calls the tip-request callback before returning, so that callback
            // may call SetTip while Build is still running.
            this.QuickTips.Build(this.root);
            // Places the bat model on the left panel at (-293, 122) with UH(140, 160), using the
            // BatId and BatSkin current at Build time.
            this.batModel = new WDC(this.data.BatId, this.leftPanel, MG.CB(new MG(-293f, 122f)), UH.CB(new UH(140f, 160f)), default(Quaternion?), this.data.BatSkin, default(KJ));
            FK.JB(this.root, NL.ML.AB);
        }
        /// <summary>
        /// Rereads BatName and BatId from data, so it has an effect only after data.SetBat has
        /// changed them.
        /// </summary>
        public void RefreshBat()
        {
            this.batNameLabel.DU = this.data.BatName;
            this.batModel.MB(this.data.BatId);
        }
        /// <summary>
        /// Pushes data.BatSkin to the model, so call it after data.SetBatSkin.
        /// </summary>
        public void RefreshBatSkin()
        {
            this.batModel.NB(this.data.BatSkin);
        }
        /// <summary>
        /// Creates the Skill and Stamina labels directly on rightPanel, while the star and flag
        /// sprites go under a ScaledGroup child. Only the sprites get the group's 0.82 scale in x
        /// and y, with z scale 0.
        /// </summary>
        private void CreateStats(HM i)
        {
            this.skillStars = new LL[4];
            this.staminaStars = new LL[4];
            var n = new AI("ScaledGroup", default(MK?), default(IG?), this.rightPanel, default(KJ), 0f){YL = MG.CB(new MG(-210f, 6f)), FM = new Vector3(0.82f, 0.82f, 0f)};
            YHC.XR("Skill", this.texts.HB.IB, default(WGC), LQ.JN.BB, new float?(NG.BB(NG.BB(28f))), this.rightPanel, new IG?(MG.CB(new MG(53f, 102f))), default(float?), new float?(2f + YHC.JU(0.1f)), default(float?), default(Color?), default(Color?), new float?(NG.BB(NG.BB(115f))), default(Texture2D), new GHC?((GHC)6), new XHC?((XHC)0), new ZHC?((ZHC)5), default(float?), default(float?), default(float?), new float?(NG.BB(NG.BB(1.5f))), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
            YHC.XR("Stamina", this.texts.IB.IB, default(WGC), LQ.JN.BB, new float?(NG.BB(NG.BB(28f))), this.rightPanel, new IG?(MG.CB(new MG(53f, 128f))), default(float?), new float?(2f + YHC.JU(0.1f)), default(float?), default(Color?), default(Color?), new float?(NG.BB(NG.BB(115f))), default(Texture2D), new GHC?((GHC)6), new XHC?((XHC)0), new ZHC?((ZHC)5), default(float?), default(float?), default(float?), new float?(NG.BB(NG.BB(1.5f))), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
            // Column j sits at x = 468 + 36j, giving 468, 504, 540 and 576. Skill stars sit at y
            // 96 and stamina stars at y 128.
            for (int j = 0; j < 4; j++)
            {
                // Indexes SkillStars and StaminaStars up to 3, which relies on the MatchEventInfo
                // constructor always building four-entry arrays.
                this.skillStars[j] = LL.XR(i.OB, this.data.SkillStars[j], default(KJ), "SkillStar" + j, new IG?(MG.CB(new MG((float)(468 + j * 36), 96f))), default(bool?), 2f, n, 1f, 0, 1f);
                this.staminaStars[j] = LL.XR(i.OB, this.data.StaminaStars[j], default(KJ), "StaminaStar" + j, new IG?(MG.CB(new MG((float)(468 + j * 36), 128f))), default(bool?), 2f, n, 1f, 0, 1f);
            }
            // The flag sits at x 636, to the right of the last star at 576, on the skill row. Its
            // final argument is 0.898 where the stars pass 1.
            this.flag = LL.XR(this.flagMaterial.OB, RQ.AB, default(KJ), "Flag", new IG?(MG.CB(new MG(636f, 96f))), default(bool?), 2f, n, 1f, 0, 0.898f);
        }
        /// <summary>
        /// Passed to PJ.AB for every renderer under the board's LEFT child. ApplyRightMaterial does
        /// the same for RIGHT with FHC.FE instead of DHC.FE.
        /// </summary>
        private static void ApplyLeftMaterial(Renderer i)
        {
            i.material = DHC.FE;
            i.gameObject.layer = KJ.EB(OL.FB);
        }
        private static void ApplyRightMaterial(Renderer i)
        {
            i.material = FHC.FE;
            i.gameObject.layer = KJ.EB(OL.FB);
        }
        /// <summary>
        /// Passed to PJ.AB in Dispose. DisposeStaminaStar does the same for the stamina row.
        /// </summary>
        private static void DisposeSkillStar(LL i)
        {
            IJ.AB(i);
        }
        private static void DisposeStaminaStar(LL i)
        {
            IJ.AB(i);
        }
        /// <summary>
        /// Holds a panel containing a title, a tip text label and a Next label. The text changes
        /// only when SetTip is called.
        /// </summary>
        public sealed class QuickTipsView : System.IDisposable
        {
            /// <summary>
            /// Called once at the end of Build and again on every Next click. The callback answers
            /// by calling SetTip.
            /// </summary>
            private readonly System.Action requestTip;
            private readonly DEF texts;
            private YHC textLabel;
            private CHC panel;
            public QuickTipsView(System.Action i, DEF n)
            {
                this.requestTip = i;
                this.texts = n;
            }
            public void Dispose()
            {
                IJ.AB(this.panel);
            }
            public void Build(OD i)
            {
                // Creates the panel under i at (-20, 216), passing 23 and 4 to CHC.DT.
                this.panel = CHC.DT(MG.CB(new MG(-20f, 216f)), 23, 4, i, "QuickTips", 1f);
                YHC title = YHC.XR("Title", this.texts.FB.IB, XGC.QB, default(KGC), new float?(NG.BB(NG.BB(48f))), this.panel, new IG?(MG.CB(new MG(19f, 74f))), default(float?), new float?(2f + YHC.JU(0.1f)), default(float?), default(Color?), default(Color?), new float?(NG.BB(NG.BB(200f))), default(Texture2D), new GHC?((GHC)0), new XHC?((XHC)0), new ZHC?((ZHC)5), new float?(11.52f), default(float?), default(float?), new float?(NG.BB(NG.BB(3.072f))), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);
                // The text label's first coordinate is derived from the title's GM plus its CN.DB
                // plus 30 (through NG.BB twice). It therefore follows the title's measured values
                // rather than a fixed number.
                float o = ((QD)title).GM + title.CN.DB + NG.BB(NG.BB(30f));
                // Starts with an empty string and stays empty until SetTip is called.
                this.textLabel = YHC.XR("Text", string.Empty, default(WGC), LQ.JN.BB, new float?(NG.BB(NG.BB(20f))), this.panel, new IG?(new IG(o, OG.BB(OG.BB(30f)))), default(float?), new float?(2f + YHC.JU(0.1f)), default(float?), default(Color?), default(Color?), new float?(NG.BB(NG.BB(410f))), default(Texture2D), new GHC?((GHC)18), new XHC?((XHC)0), new ZHC?((ZHC)0), default(float?), default(float?), default(float?), default(float?), default(Color?), default(float?), new float?(0.9f), default(float?), default(Shader), default(KJ), false);
                ZH.JB(YHC.XR("Next", this.texts.DB.IB, XGC.PB, default(KGC), new float?(NG.BB(NG.BB(48f))), this.panel, new IG?(MG.CB(new MG(799f, 111f))), default(float?), new float?(2f + YHC.JU(0.1f)), default(float?), default(Color?), default(Color?), new float?(NG.BB(NG.BB(145f))), default(Texture2D), new GHC?((GHC)2), new XHC?((XHC)2), new ZHC?((ZHC)5), new float?(11.52f), default(float?), default(float?), new float?(NG.BB(NG.BB(3.072f))), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false), new System.Action(this.OnNextClicked));
                // textLabel already exists at this point, so a callback that calls SetTip
                // synchronously works.
                this.requestTip();
            }
            /// <summary>
            /// Must follow Build, because textLabel is assigned there. Newlines in the tip's DB
            /// text become spaces, so "a\nb" is shown as "a b".
            /// </summary>
            public void SetTip(JVB i)
            {
                this.textLabel.DU = i.DB.Replace("\n", " ");
            }
            /// <summary>
            /// Runs TR.MB.MC().WB(0f) and then asks for the next tip through the same callback
            /// Build used.
            /// </summary>
            private void OnNextClicked()
            {
                TR.MB.MC().WB(0f);
                this.requestTip();
            }
        }
    }
    /// <summary>
    /// Every value is resolved in the constructor. Afterwards only the bat fields change, through
    /// SetBat, and the skin, through SetBatSkin.
    /// </summary>
    public sealed class MatchEventInfo
    {
        private string batModelName;
        private int batId;
        private string batName;
        private int opponentCountryId;
        private string matchDetails;
        private int? opponentRank;
        private string opponentName;
        private string playerName;
        private OH[] skillStars;
        private ushort batSkin;
        private OH[] staminaStars;
        private string matchTitle;
        /// <summary>
        /// o is looked up with PYB.ID to get the opponent record. q is the bat id and r the skin. i
        /// and n feed MatchDetails, and t supplies every text template.
        /// </summary>
        public MatchEventInfo(int i, int n, int o, string p, int q, ushort r, int? s, DEF t)
        {
            OYB u = PYB.ID(o);
            // SetBat resolves BatModelName and BatName from q through XTC.MB.
            this.SetBat(q);
            this.OpponentName = u.PC;
            this.OpponentCountryId = u.OC;
            this.PlayerName = p;
            this.OpponentRank = s;
            this.BatSkin = r;
            // Star k (1 to 4) is chosen by comparing u.VC with k. For u.VC = 2.5 the stars are CB,
            // CB, DB, BB.
            this.SkillStars = new OH[4]
            {
                MatchEventInfo.GetStarSprite(1, u.VC),
                MatchEventInfo.GetStarSprite(2, u.VC),
                MatchEventInfo.GetStarSprite(3, u.VC),
                MatchEventInfo.GetStarSprite(4, u.VC)
            };
            this.StaminaStars = new OH[4]
            {
                MatchEventInfo.GetStarSprite(1, u.WC),
                MatchEventInfo.GetStarSprite(2, u.WC),
                MatchEventInfo.GetStarSprite(3, u.WC),
                MatchEventInfo.GetStarSprite(4, u.WC)
            };
            // MatchDetails is t.CB's template formatted by XJ.BB with i as the first argument and
            // al as the second.
            JWF x = t.CB;
            string ah = x.IB;
            object[] y = new object[2]
            {
                i,
                null
            };
            int aj = 1;
            JWF z;
            JWF ab;
            string al;
            // When n is 1, the second argument is the fixed text t.GB.IB. For any other n, such as
            // 3, the second argument is t.BB's template formatted with n.
            if (n != 1)
            {
                z = t.BB;
                al = XJ.BB(z.IB, new object[1]
                {
                    n
                });
            }
            else
            {
                ab = t.GB;
                al = ab.IB;
            }
            y[aj] = al;
            this.MatchDetails = XJ.BB(ah, y);
            JWF ac = t.EB;
            // MatchTitle formats t.EB's template with the player name and the opponent's PC name.
            this.MatchTitle = XJ.BB(ac.IB, new object[2]
            {
                p,
                u.PC
            });
        }
        /// <summary>
        /// Returns ZQ.CB once n reaches i, ZQ.DB when n is within 0.5 below i, and ZQ.BB otherwise.
        /// For i = 3: n = 3.2 gives CB, n = 2.5 gives DB (2.5 - 3 = -0.5), and n = 2.4 gives BB.
        /// </summary>
        private static OH GetStarSprite(int i, float n)
        {
            if (n - i >= 0f)
            {
                return ZQ.CB;
            }
            if (n - i >= -0.5f)
            {
                return ZQ.DB;
            }
            return ZQ.BB;
        }
        public string BatModelName
        {
            get
            {
                return this.batModelName;
            }
            private set
            {
                this.batModelName = value;
            }
        }
        public int BatId
        {
            get
            {
                return this.batId;
            }
            private set
            {
                this.batId = value;
            }
        }
        public string BatName
        {
            get
            {
                return this.batName;
            }
            private set
            {
                this.batName = value;
            }
        }
        public int OpponentCountryId
        {
            get
            {
                return this.opponentCountryId;
            }
            private set
            {
                this.opponentCountryId = value;
            }
        }
        public string MatchDetails
        {
            get
            {
                return this.matchDetails;
            }
            private set
            {
                this.matchDetails = value;
            }
        }
        public int? OpponentRank
        {
            get
            {
                return this.opponentRank;
            }
            private set
            {
                this.opponentRank = value;
            }
        }
        public string OpponentName
        {
            get
            {
                return this.opponentName;
            }
            private set
            {
                this.opponentName = value;
            }
        }
        public string PlayerName
        {
            get
            {
                return this.playerName;
            }
            private set
            {
                this.playerName = value;
            }
        }
        public OH[] SkillStars
        {
            get
            {
                return this.skillStars;
            }
            private set
            {
                this.skillStars = value;
            }
        }
        public ushort BatSkin
        {
            get
            {
                return this.batSkin;
            }
            private set
            {
                this.batSkin = value;
            }
        }
        public OH[] StaminaStars
        {
            get
            {
                return this.staminaStars;
            }
            private set
            {
                this.staminaStars = value;
            }
        }
        public string MatchTitle
        {
            get
            {
                return this.matchTitle;
            }
            private set
            {
                this.matchTitle = value;
            }
        }
        /// <summary>
        /// Updates only this data object. A view built from it changes only after RefreshBat is
        /// called.
        /// </summary>
        public void SetBat(int i)
        {
            XTC n = XTC.MB(i);
            this.BatModelName = n.QB;
            this.BatId = i;
            this.BatName = n.SB;
        }
        /// <summary>
        /// Like SetBat, this takes effect in the view only after RefreshBatSkin is called.
        /// </summary>
        public void SetBatSkin(ushort i)
        {
            this.BatSkin = i;
        }
    }
}
