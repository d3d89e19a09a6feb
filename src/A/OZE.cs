/*
 * Builds and animates the screen that shows the player card stack with the character placed on it.
 * FK creates the root, title and continue button, and through KS the card container; the root
 * starts at -WNF.OB. DK fades in, plays the intro sound after 0.2 seconds, and after another 0.2
 * seconds calls ShowCards, which slides the root in and shows the continue button after NJ.AB(5).
 * BJ reverses this and calls onHidden once the root is back at -WNF.OB. EK detaches the character
 * and releases the nodes and both materials.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
    public sealed class OZE : APE<KZE>, QW, LZE, LW, DW
    {
        private readonly KZ _character;
        private readonly HZE _texts;
        private readonly JZE _cardLevels;
        private KI _cardContainer;
        private SM _previousLevelMaterial;
        private PCD _continueButton;
        private EMD.DMD _fade;
        private QD _cardStack;
        private QD _root;
        private SM _titleMaterial;

        public OZE(KZ character, JZE cardLevels, KZE data, HZE texts) : base(data)
        {
            _character = character;
            _cardLevels = cardLevels;
            _texts = texts;
            data.YC = this;
            JP(data.EG);
        }

        public void BJ(Action onHidden)
        {
            HP();

            _continueButton.ZO(0, 0.4f);
            _fade.CB(0, 0.4f);
            _character.TN.KB();

            // Returns the root to the same -WNF.OB offset that FK sets as its starting point.
            ZJ.JB(_root, null, iTween.EaseType.easeOutQuad, null, null, null, 0.4f, (float) -WNF.OB,
                null, null, null, iTween.LoopType.none, onHidden, null);
            ES.MB.FD().WB(0);
        }

        protected override void DK(Action onShown)
        {
            _fade = EMD.BB(0, 0.4f, 0.8f, TI, null, null);
            MC.CB(0.2f).GB(PlayIntroSound).HB(0.2f).GB(() => ShowCards(onShown)).FB(null);
        }

        /// <summary>
        /// Clears the character's UL before anything else, because KS set it to the card container
        /// under _root; then it releases the nodes and the two materials made in FK and KS.
        /// </summary>
        protected override void EK()
        {
            ((QD) _character).UL = null;
            UJ.AB(_root);
            UJ.AB(_fade);
            UJ.AB(_continueButton);
            PM.AB<SM>(_previousLevelMaterial);
            PM.AB<SM>(_titleMaterial);
        }

        protected override void FK()
        {
            _titleMaterial = new TM(OC.BB, PC.LB.CB(_cardLevels.JB), null).RB();

            _root = new KI("UnlockNewPlayerCard", null, MG.CB(new MG(0, 0)), null, null, TI + 1);

            var titleOffset = _cardLevels.NB;
            // The title gets a position only when the level set NB; otherwise null is passed.
            FDF.JB(_root, _titleMaterial.VB, titleOffset.HasValue ? (QG?) UG.CB(titleOffset.Value) : null, null,
                new Vector3(0, 0, 355), 20, "Title", default(YM));

            _continueButton = FDF.DB(_root, _texts.AB.LB, QC.EG, 300, OG.BB(35f), 20,
                UG.CB(new UG(155, 49)), null, "Right Clear Panel");

            KS();

            _root.ZL = (float) -WNF.OB;
        }

        private void ShowCards(Action onShown)
        {
            _character.TN.GB();

            ZJ.JB(_root, null, iTween.EaseType.easeOutQuad, null, null, null, 0.4f, NG.BB(NG.BB(0f)),
                null, null, null, iTween.LoopType.none, PlayRevealSound, null);
            ES.MB.GD().WB(0);

            // onShown runs only when the continue button's fade-in completes, after the NJ.AB(5)
            // wait.
            NJ.AB(5).BB(() => _continueButton.XO(0, 0.4f, onShown));
        }

        private void KS()
        {
            _cardContainer = new KI("CardContainer", null, _cardLevels.IB, _root, null, 4);
            _cardContainer.YL = new Vector3(0.9f, 0.9f, 1);
            KK.KB(_cardContainer, _cardLevels.PB);

            _cardStack = XQ.SO.EB.BB(UG.CB(new UG(11, 82)), null, null, null, "PlayerCardStack", _cardContainer,
                UG.CB(new UG(0.535f, 0.535f)), false);
            KK.KB(_cardStack, 180);
            KK.CB(_cardStack, 4);

            // QB must run after _cardStack exists and before the two ForEach calls, which would
            // otherwise see null lists.
            _cardLevels.QB(_cardStack);

            _previousLevelMaterial = new TM(XQ.BP.AB, PC.LB.BB, null).RB();

            // Entries below the current level get the previous-level material; the current level
            // and those above get KM(0).
            _cardLevels.OB.ForEach(ApplyPreviousLevelMaterial);
            _cardLevels.KB.ForEach(ResetLevelCard);

            RK.QB(_cardStack, BM.FB, true);

            ((QD) _character).UL = _cardContainer;
            ((QD) _character).QL = UG.CB(_cardLevels.LB);
            ((QD) _character).YL = new Vector3(0.9f, 0.9f, 1);

            // The character's position, scale and this MB value all come from the current level's
            // JZE settings.
            KK.KB((QD) _character, _cardLevels.MB);
            KK.CB((QD) _character, 5);
        }

        private static void PlayIntroSound()
        {
            ES.MB.ZC().WB(0);
        }

        private static void PlayRevealSound()
        {
            ES.LB.BB().WB(0);
        }

        private void ApplyPreviousLevelMaterial(QD card)
        {
            RK.DB(card, _previousLevelMaterial);
        }

        private static void ResetLevelCard(QD card)
        {
            card.KM(0);
        }
    }
}
