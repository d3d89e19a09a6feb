/*
 * Builds the lobby options card: a rotated player card model with a spinner on it, three buttons
 * labelled Send Invite, Quick Game and Inbox, a prompt label and a status label. Callers create it
 * through RQ. MY and LY switch it between waiting and choosing, using the AM/BM pair that their
 * doc comments describe as hide and show. NY sets and shows a status line and KY hides it again.
 * Dispose releases the card model, the spinner, the prompt label and both materials created here.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;
    using UnityEngine;

    public sealed class JNE : KI, VX, TD, QD, IDisposable, PD
    {
        private readonly XCF spinner;
        private readonly QM buttonMaterial;
        private readonly QD rotator;
        private readonly QM cardMaterial;
        private readonly QD cardModel;
        private readonly VD selectLabel;
        private readonly VD statusLabel;
        private readonly QD textGroup;

        private JNE(QG? position, QD parent, Action onInbox, Action onSendInvite, Action onQuickGame) : base("LobbyOptionsCard", null, position, parent, null, 0f)
        {
            FN factory = VQ.SO.DB;
            QD spinnerNode;
            QD scaleNode;
            string name = "PlayerCard";
            // The card model is created turned 180 degrees about the Z axis and parented to this
            // card.
            this.cardModel = factory.BB(null, new Quaternion?(JK.KB(new Vector3(0f, 0f, 180f))), null, null, name, this, null, false);
            // Two materials are made from the same source, one for the card and one for the
            // buttons; Dispose releases both with NM.AB.
            this.cardMaterial = new RM(VQ.CP.BB, IJE.DB.FB.IB.AB, null).RB();
            this.buttonMaterial = new RM(VQ.CP.BB, IJE.DB.FB.IB.BB, null).RB();
            this.rotator = PK.HB(this.cardModel, "SCALE/ROTATOR");
            PK.DB(this.rotator, this.cardMaterial, "playerCard/playerCardFront");
            spinnerNode = PK.HB(this.rotator, "matchmaker/spinner");
            PK.DB(spinnerNode, this.cardMaterial);
            scaleNode = PK.HB(this.cardModel, "SCALE");
            // The SCALE node is moved to the origin and scaled by 0.6 in x and y, with each value
            // passed twice through VG.BB or WG.BB.
            scaleNode.FL = Vector3.zero;
            scaleNode.NL = new Vector3(VG.BB(VG.BB(0.6f)), WG.BB(WG.BB(0.6f)), 1f);
            // QY has to run after rotator is assigned, because it looks up the parts it switches
            // off beneath that node.
            this.QY();
            PK.QB(this.cardModel, ZL.FB, true);
            // The prompt and all three buttons hang off this group, so MY and LY can hide or show
            // them with one call.
            this.textGroup = new KI("TextGroup", null, new QG?(UG.CB(new UG(-130f, -224f))), this, null, 0f);
            QD qd = this.textGroup;
            string str2 = "Select";
            this.selectLabel = QAF.AB(qd, "Select option:", new QG?(UG.CB(new UG(116f, 0f))), VQ.YN.FB(0x26), 2, TextAnchor.MiddleCenter, null, 11f, null, 1f, null, null, default(CCText.BoundingMode), str2);
            string str3 = "Status";
            this.statusLabel = QAF.AB(this, "", new QG?(UG.CB(new UG(21f, 280f))), VQ.YN.FB(0x26), 2, TextAnchor.MiddleCenter, null, 11f, null, 1f, null, null, default(CCText.BoundingMode), str3);
            // Buttons are placed at y 30, 90 and 150 inside the text group, in the order Send
            // Invite, Quick Game, Inbox.
            this.OY("Send Invite", 30f, onSendInvite);
            this.OY("Quick Game", 90f, onQuickGame);
            this.OY("Inbox", 150f, onInbox);
            // The group and the status label are each enlarged by 1.25 only after their contents
            // have been placed.
            this.textGroup.NL = new Vector3(1.25f, 1.25f, 1f);
            this.statusLabel.NL *= 1.25f;
            this.spinner = new XCF(spinnerNode);
            // The spinner starts in its CB state, the same call LY ends with, and the status label
            // starts with AM(0f), as in KY.
            this.spinner.CB();
            this.statusLabel.AM(0f);
        }

        public static JNE RQ(Action onInbox, Action onSendInvite, Action onQuickGame, QG? position = new QG?(), QD parent = null)
        {
            return new JNE(position, parent, onInbox, onSendInvite, onQuickGame);
        }

        public override void Dispose()
        {
            base.Dispose();
            SJ.AB(this.cardModel);
            SJ.AB(this.spinner);
            SJ.AB(this.selectLabel);
            NM.AB<QM>(this.cardMaterial);
            NM.AB<QM>(this.buttonMaterial);
        }

        public void KY()
        {
            this.statusLabel.AM(0f);
        }

        /// <summary>
        /// Shows the button text group again and stops the spinner from its start angle, back to
        /// the option choice.
        /// </summary>
        public void LY()
        {
            this.textGroup.BM(0f);
            this.spinner.EB();
            this.spinner.CB();
        }

        /// <summary>
        /// Hides the buttons and spins the spinner while a match is sought, undone by LY.
        /// </summary>
        public void MY()
        {
            this.textGroup.AM(0f);
            this.spinner.DB();
        }

        public void NY(string text)
        {
            // The text is assigned before BM, so the label shows the new text when it appears.
            this.statusLabel.VQ = text;
            this.statusLabel.BM(0f);
        }

        private void OY(string label, float y, Action onClick)
        {
            // Each button is a container under the text group at the given y. It holds a button
            // mesh using the shared button material and a black label offset to (115, 26), and
            // clicks go to onClick.
            KI container = new KI("Button Container", null, new QG?(UG.CB(new UG(0f, y))), this.textGroup, null, 2f);
            WL button = QAF.JB(container, this.buttonMaterial.VB, new QG?(UG.CB(new UG(0f, 0f))), null, null, 2f, "Button", default(VM));
            QAF.OB(container, label, new QG?(UG.CB(new UG(115f, 26f))), VQ.YN.JB(30, 0.3f, new Color?(Color.black)), 3, TextAnchor.MiddleCenter, new TextAlignment?(TextAlignment.Center), 11f, null, 1f, null, null, default(CCText.BoundingMode), "Label");
            JI.JB(button, onClick);
            IK.KB(container, 0f);
        }

        private void QY()
        {
            PK.HB(this.rotator, "playerCard/badge").AM(0f);
            PK.HB(this.rotator, "playerCard/picture").AM(0f);
            PK.HB(this.rotator, "playerCard/redCard").AM(0f);
            PK.HB(this.rotator, "playerCard/yellowCard").AM(0f);
            PK.HB(this.rotator, "gloss").AM(0f);
        }
    }
}
