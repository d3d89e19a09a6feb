/*
 * Shows a black panel with a tip heading, content text, a close button and a content item, and
 * lends the character to that panel while it is on screen. The constructor records the character's
 * current UL so BJ can restore it. DK moves the character onto the panel, fades in and slides the
 * panel in, then calls onShown when the slide ends. BJ fades out and slides the panel away with
 * ease-in; only after that slide does it hide the character, restore its UL and call onHidden.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
    public sealed class ZYE : APE<WYE>, PW, XYE, LW, DW
    {
        private readonly KZ _character;
        private readonly QD _characterParent;
        private readonly GZE _tip;
        private readonly FXE _content;
        private EMD.DMD _fade;
        private QD _root;
        private EZB _panel;

        public ZYE(FXE content, KZ character, WYE data, GZE tip) : base(data)
        {
            _content = content;
            _character = character;
            _tip = tip;
            // Captured at construction, before DK reassigns UL to _panel, so this is the value BJ
            // restores.
            _characterParent = ((QD) character).UL;
            data.YC = this;
            JP(data.BF);
        }

        public void BJ(Action onHidden)
        {
            HP();

            _fade.CB(0, 0.4f);
            ES.MB.FD().WB(0);

            JI.QB(_panel, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null,
                WNF.NB + (float) WG.BB(WG.BB(50f)), null, iTween.LoopType.none, () =>
                {
                    // These steps run in the completion callback, so the character stays on the
                    // panel for the whole slide-out.
                    _character.TN.KB();
                    ((QD) _character).UL = _characterParent;
                    onHidden();
                }, null);
        }

        protected override void DK(Action onShown)
        {
            ((QD) _character).UL = _panel;
            ((QD) _character).QL = UG.CB(new UG(97, 150));
            // The character is set to 0.6 scale and placed at (97, 150) on the panel.
            KK.LB((QD) _character, 0.6f, 0.6f, 1);
            KK.KB((QD) _character, -5);
            KK.CB((QD) _character, 2);
            _character.TN.GB();

            _fade = EMD.BB(0, 0.4f, 0.8f, TI, null, null);

            JI.QB(_panel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null,
                OG.BB(OG.BB(150f)), null, iTween.LoopType.none, onShown, null);
            ES.MB.GD().WB(0);
        }

        protected override void EK()
        {
            UJ.AB(_root);
            UJ.AB(_fade);
        }

        protected override void FK()
        {
            _root = new KI("SlowDown", null, null, null, null, TI + 1);
            _panel = FDF.BB(_root, 18, 9, new QG((float) NG.BB(NG.BB(159f)), (float) -WNF.NB), 0, "Black Panel");

            FDF.AB(_panel, _tip.CB.LB, UG.CB(new UG(417, 30)), XQ.AO.NB(0.5f, null), 2,
                TextAnchor.UpperCenter, null, 9, null, 1, null, null, default(CCText.BoundingMode), "Text");
            FDF.OB(_panel, _content.EB.LB, _content.EB.PB(423, 82), XQ.AO.MC, 2,
                TextAnchor.UpperCenter, null, 14, null, 1.2f, null, null, default(CCText.BoundingMode), "Text");
            // The close button is wired to the panel's own MR member.
            FDF.GB(_panel, _panel.MR, QC.BF, null, null, 2, UG.CB(new UG(593, -23)), "CloseButton");

            var panelItem = OQC.KT(_panel);
            panelItem.QL = new Vector3((float) VG.BB(VG.BB(493f)), (float) WG.BB(WG.BB(260f)), 2);
            KK.LB(panelItem, 0.8f, 0.8f, 1);
            panelItem.LT = _content.FB;
        }
    }
}
