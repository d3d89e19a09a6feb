/*
 * Builds and drives a lobby options card. The private constructor, reached through XR, assembles a
 * player-card model, a text group holding two labels and three buttons, a joypad button, a status
 * label and a spinner. The card has two modes. SAB clears isSearching, calls SM on the text group,
 * restarts the spinner and starts highlighting the button wired to secondAction. TAB stops that
 * highlight, calls RM on the text group, sets isSearching and starts PulseJoypad, which rescales
 * the joypad every 0.6 s until the flag is cleared. Dispose frees the children and the three
 * materials this class creates.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QQD : AI, WZ, RD, OD, IDisposable, ND
    {
        private readonly HM buttonMaterial;
        private readonly OD rotator;
        private readonly ITB highlightAnimator;
        private readonly HM cardMaterial;
        private readonly OD playerCard;
        /// <summary>
        /// Joypad scale read just after the joypad is built. PulseJoypad scales relative to it and
        /// returns to it when searching stops.
        /// </summary>
        private readonly Vector3 joypadScale;
        private readonly DBC playFriendLabel;
        private readonly LL joypadButton;
        private readonly HM joypadMaterial;
        private readonly DBC searchLobbyLabel;
        private readonly HRF spinner;
        private readonly DBC statusLabel;
        private readonly OD textGroup;
        /// <summary>
        /// Only TAB sets this; SAB and Dispose clear it. PulseJoypad reads it before each step, so
        /// clearing it ends the pulse within one 0.6 s step.
        /// </summary>
        private Boolean isSearching;
        /// <summary>
        /// Stops StartHighlight from handing a second highlight run to OJ.AB while one is already
        /// marked as running.
        /// </summary>
        private Boolean isHighlighting;

        /// <summary>
        /// Private, so instances come only through XR. The three actions become the three buttons'
        /// click handlers, and texts supplies every label string.
        /// </summary>
        private QQD(Nullable<IG> position, OD parent, Action firstAction, Action secondAction, Action thirdAction, WKF texts) : base("LobbyOptionsCard", default(Nullable<MK>), position, parent, (KJ)null, 0f)
        {
            VM cardPrefab = LQ.CO.FB;
            // The rotation argument comes from passing (0, 0, 180) to ZJ.KB. The card is parented
            // to this object.
            this.playerCard = cardPrefab.BB(default(Nullable<Vector3>), new Nullable<Quaternion>(ZJ.KB(new Vector3(0f, 0f, 180f))), default(Nullable<Single>), (KJ)null, "PlayerCard", (OD)this, default(Nullable<Vector3>), false);
            // These three materials are created here and belong to this instance. Dispose releases
            // each through EM.AB.
            this.cardMaterial = new IM(LQ.LO.BB, UYE.DB.FB.HB.BB, (String)null).LB();
            this.buttonMaterial = new IM(LQ.LO.BB, UYE.DB.FB.HB.CB, (String)null).LB();
            this.joypadMaterial = new IM(LQ.LO.KB, UYE.DB.FB.HB.DB, (String)null).LB();
            this.rotator = FK.HB(this.playerCard, "SCALE/ROTATOR");
            FK.DB(this.rotator, this.cardMaterial, "playerCard/playerCardFront");
            OD spinnerNode = FK.HB(this.rotator, "matchmaker/spinner");
            FK.DB(spinnerNode, this.cardMaterial);
            OD scaleNode = FK.HB(this.playerCard, "SCALE");
            // The SCALE node gets YL set to zero and its x and y scaled to 0.6, with z left at 1.
            scaleNode.YL = Vector3.zero;
            scaleNode.FM = new Vector3((Single)NG.BB(NG.BB(0.6f)), (Single)OG.BB(OG.BB(0.6f)), 1f);
            // Must run after rotator is assigned, because every path it looks up is under rotator.
            this.HideCardDetails();
            FK.QB(this.playerCard, OL.FB, true);
            this.textGroup = new AI("TextGroup", default(Nullable<MK>), new Nullable<IG>(MG.CB(new MG(-130f, -224f))), (OD)this, (KJ)null, 0f);
            String playFriendText = texts.ZB.IB;
            this.playFriendLabel = DBC.XR("PlayAFriend", playFriendText, (BAC)null, LQ.JN.BB, new Nullable<Single>(NG.BB(NG.BB(38f))), this.textGroup, new Nullable<IG>(MG.CB(new MG(115f, 0f))), default(Nullable<Single>), new Nullable<Single>(2f + DBC.JU(0.1f)), default(Nullable<Single>), default(Nullable<Color>), default(Nullable<Color>), new Nullable<Single>(NG.BB(NG.BB(240f))), (Texture2D)null, new Nullable<LAC>(LAC.EB), new Nullable<CBC>(CBC.IB), new Nullable<EBC>(EBC.HB), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Color>), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Single>), (Shader)null, (KJ)null, false);
            String searchLobbyText = texts.HC.IB;
            this.searchLobbyLabel = DBC.XR("SearchTheLobby", searchLobbyText, (BAC)null, LQ.JN.BB, new Nullable<Single>(NG.BB(NG.BB(38f))), this.textGroup, new Nullable<IG>(MG.CB(new MG(115f, 255f))), default(Nullable<Single>), new Nullable<Single>(2f + DBC.JU(0.1f)), default(Nullable<Single>), default(Nullable<Color>), default(Nullable<Color>), new Nullable<Single>(NG.BB(NG.BB(240f))), (Texture2D)null, new Nullable<LAC>(LAC.EB), new Nullable<CBC>(CBC.IB), new Nullable<EBC>(EBC.HB), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Color>), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Single>), (Shader)null, (KJ)null, false);
            this.joypadButton = BPF.FB((OD)this, this.joypadMaterial.OB, default(Nullable<OH>), MG.CB(new MG(145f, 240f)), default(Nullable<MK>), new Vector3(0f, 0f, 15f), 5f + DBC.JU(0.1f), 1f, "PlayGamesJoypad", MM.EB);
            // Captured before any pulse runs, so it holds the unpulsed scale that PulseJoypad
            // restores.
            this.joypadScale = ((QD)this.joypadButton).FM;
            this.statusLabel = DBC.XR("Status", String.Empty, (BAC)null, LQ.JN.BB, new Nullable<Single>(NG.BB(NG.BB(32f))), (OD)this, new Nullable<IG>(MG.CB(new MG(11f, 280f))), default(Nullable<Single>), new Nullable<Single>(2f + DBC.JU(0.1f)), default(Nullable<Single>), default(Nullable<Color>), default(Nullable<Color>), new Nullable<Single>(NG.BB(NG.BB(195f))), (Texture2D)null, new Nullable<LAC>(LAC.EB), new Nullable<CBC>(CBC.IB), new Nullable<EBC>(EBC.HB), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Color>), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Single>), (Shader)null, (KJ)null, false);
            // The offsets are 30, 95 and 280 inside the text group. Only the button at 30, wired
            // to secondAction, is kept, because it is the one highlightAnimator targets. The other
            // two results are discarded.
            LL highlightedButton = this.CreateButton(texts.IC.IB, 30f, secondAction);
            this.CreateButton(texts.LB.IB, 95f, firstAction);
            this.CreateButton(texts.BC.IB, 280f, thirdAction);
            // Applied after the buttons are added. The status label's parent is this object, not
            // textGroup, so it gets its own 1.25 scale on the next lines.
            this.textGroup.FM = new Vector3(1.25f, 1.25f, 1f);
            DBC status = this.statusLabel;
            ((QD)status).FM = ((QD)status).FM * 1.25f;
            this.spinner = new HRF(spinnerNode);
            // CB is called once here. SAB later calls EB and then CB.
            this.spinner.CB();
            ((QD)this.statusLabel).RM(0f);
            // Only built here, not started. StartHighlight, reached through SAB, hands its KB run
            // to OJ.AB.
            this.highlightAnimator = new ITB((OD)highlightedButton, 1000, 0.35f, 1f, 1.4f, 1f);
        }

        public static QQD XR(Action firstAction, Action secondAction, Action thirdAction, WKF texts, Nullable<IG> position = default(Nullable<IG>), OD parent = null)
        {
            return new QQD(position, parent, firstAction, secondAction, thirdAction, texts);
        }

        /// <summary>
        /// base.Dispose runs first. Then isSearching is cleared, so a PulseJoypad that is still
        /// running takes its restore branch at the next check instead of recursing.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            this.isSearching = false;
            ((QD)this.joypadButton).Dispose();
            this.highlightAnimator.Dispose();
            Dalvitro.Unity.TTT.Runtime.IJ.AB((IDisposable)this.playerCard);
            Dalvitro.Unity.TTT.Runtime.IJ.AB((IDisposable)this.spinner);
            Dalvitro.Unity.TTT.Runtime.IJ.AB((IDisposable)this.playFriendLabel);
            Dalvitro.Unity.TTT.Runtime.IJ.AB((IDisposable)this.searchLobbyLabel);
            // Releases the materials the constructor created with IM(...).LB().
            EM.AB<HM>((DM<HM>)this.cardMaterial);
            EM.AB<HM>((DM<HM>)this.buttonMaterial);
            EM.AB<HM>((DM<HM>)this.joypadMaterial);
        }

        public void RAB()
        {
            ((QD)this.statusLabel).RM(0f);
        }

        /// <summary>
        /// Order matters here: isSearching is cleared before the highlight starts. EB followed by
        /// CB repeats the spinner's constructor-time CB after an EB.
        /// </summary>
        public void SAB()
        {
            this.isSearching = false;
            this.textGroup.SM(0f);
            this.spinner.EB();
            this.spinner.CB();
            this.StartHighlight();
        }

        /// <summary>
        /// StopHighlight runs before the text group and spinner change. isSearching is set before
        /// PulseJoypad is handed over, so that method's first check takes the pulse branch.
        /// </summary>
        public void TAB()
        {
            this.StopHighlight();
            this.textGroup.RM(0f);
            this.spinner.DB();
            this.isSearching = true;
            // Each call passes a new PulseJoypad iterator to OJ.AB.
            Dalvitro.Unity.TTT.Runtime.OJ.AB(this.PulseJoypad());
        }

        /// <summary>
        /// Assigns the text before SM is called, so the label changes text and state in one call.
        /// RAB reverses only the RM/SM part.
        /// </summary>
        public void UAB(String status)
        {
            this.statusLabel.DU = status;
            ((QD)this.statusLabel).SM(0f);
        }

        /// <summary>
        /// Creates a container under textGroup at (0, offset). The button is placed at the
        /// container's origin and the label at (115, 26) inside it. onClick is attached with ZH.JB.
        /// Returns the button so the caller can highlight it.
        /// </summary>
        private LL CreateButton(String text, Single offset, Action onClick)
        {
            AI container = new AI("Button Container", default(Nullable<MK>), new Nullable<IG>(MG.CB(new MG(0f, offset))), this.textGroup, (KJ)null, 2f);
            LL button = BPF.FB((OD)container, this.buttonMaterial.OB, default(Nullable<OH>), MG.CB(new MG(0f, 0f)), default(Nullable<MK>), default(Vector3), 2f, 1f, "Button", default(MM));
            DBC.XR("Label", text, (BAC)null, LQ.JN.DB, new Nullable<Single>(NG.BB(NG.BB(30f))), (OD)container, new Nullable<IG>(MG.CB(new MG(115f, 26f))), default(Nullable<Single>), new Nullable<Single>(3f + DBC.JU(0.1f)), default(Nullable<Single>), default(Nullable<Color>), default(Nullable<Color>), new Nullable<Single>(NG.BB(NG.BB(200f))), (Texture2D)null, new Nullable<LAC>(LAC.EB), new Nullable<CBC>(CBC.IB), new Nullable<EBC>(EBC.HB), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Single>), new Nullable<Single>(NG.BB(NG.BB(3.4f))), default(Nullable<Color>), default(Nullable<Single>), default(Nullable<Single>), default(Nullable<Single>), (Shader)null, (KJ)null, false);
            ZH.JB((RD)button, onClick);
            YJ.KB((OD)container, 0f);
            return button;
        }

        /// <summary>
        /// Calls RM(0f) on badge, picture, redCard and yellowCard under playerCard, and on gloss
        /// directly under rotator.
        /// </summary>
        private void HideCardDetails()
        {
            FK.HB(this.rotator, "playerCard/badge").RM(0f);
            FK.HB(this.rotator, "playerCard/picture").RM(0f);
            FK.HB(this.rotator, "playerCard/redCard").RM(0f);
            FK.HB(this.rotator, "playerCard/yellowCard").RM(0f);
            FK.HB(this.rotator, "gloss").RM(0f);
        }

        /// <summary>
        /// While isSearching holds, the target scale moves to 1.02 times joypadScale, waits 0.6 s,
        /// moves to 0.98 times, waits 0.6 s, then recurses. For a scale of (1, 1, 1) the targets go
        /// 1.02, then 0.98, and repeat. Whenever a check finds the flag cleared, it targets
        /// joypadScale itself and stops.
        /// </summary>
        private IEnumerator PulseJoypad()
        {
            if (!this.isSearching)
            {
                Dalvitro.Unity.TTT.Runtime.NJ.UB((OD)this.joypadButton, default(Nullable<Single>), new Nullable<Vector3>(this.joypadScale), new Nullable<Single>(0.6f), iTween.EaseType.linear, iTween.LoopType.none, (Action)null);
                yield break;
            }
            else
            {
                Dalvitro.Unity.TTT.Runtime.NJ.UB((OD)this.joypadButton, default(Nullable<Single>), new Nullable<Vector3>(this.joypadScale * 1.02f), new Nullable<Single>(0.6f), iTween.EaseType.linear, iTween.LoopType.none, (Action)null);
                yield return new WaitForSeconds(0.6f);
            }
            if (!this.isSearching)
            {
                Dalvitro.Unity.TTT.Runtime.NJ.UB((OD)this.joypadButton, default(Nullable<Single>), new Nullable<Vector3>(this.joypadScale), new Nullable<Single>(0.6f), iTween.EaseType.linear, iTween.LoopType.none, (Action)null);
                yield break;
            }
            else
            {
                Dalvitro.Unity.TTT.Runtime.NJ.UB((OD)this.joypadButton, default(Nullable<Single>), new Nullable<Vector3>(this.joypadScale * 0.98f), new Nullable<Single>(0.6f), iTween.EaseType.linear, iTween.LoopType.none, (Action)null);
                yield return new WaitForSeconds(0.6f);
            }
            if (!this.isSearching)
            {
                Dalvitro.Unity.TTT.Runtime.NJ.UB((OD)this.joypadButton, default(Nullable<Single>), new Nullable<Vector3>(this.joypadScale), new Nullable<Single>(0.6f), iTween.EaseType.linear, iTween.LoopType.none, (Action)null);
            }
            else
            {
                // Recursion keeps the pulse going. A fresh iterator goes to OJ.AB and is yielded,
                // so this one runs only as long as the flag stays set.
                yield return Dalvitro.Unity.TTT.Runtime.OJ.AB(this.PulseJoypad());
            }
        }

        private void StartHighlight()
        {
            if (this.isHighlighting)
            {
                return;
            }
            this.isHighlighting = true;
            // The flag is set before KB is handed off, so a second call made during the run
            // returns early.
            Dalvitro.Unity.TTT.Runtime.OJ.AB(this.highlightAnimator.KB());
        }

        /// <summary>
        /// There is no guard here. LB is called on every stop, even when no highlight was started.
        /// </summary>
        private void StopHighlight()
        {
            this.isHighlighting = false;
            this.highlightAnimator.LB();
        }

    }
}
