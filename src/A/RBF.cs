/*
 * Builds and drives a matchmaking card whose text and player entries all come from a TBF model.
 * The constructor loads the card, gives it two materials, zeroes its detail nodes, creates the
 * title, subtitle and a text group, and keeps the spinner node in an LFF. LV rebuilds one
 * PlayerButton per model entry under the text group, and a click on any button reports that
 * player's id through the callback given to LR. MAB hands the texts to UJ.AB and the buttons to
 * CompleteButton.
 */
namespace A
{
    using System;
    using System.Collections.Generic;
    using Dalvitro.Unity.TTT.Runtime;
    using UnityEngine;

    public sealed class RBF : KI,RY,TD,QD,IDisposable,PD
    {
        private readonly SM buttonMaterial;

        private readonly QD rotator;

        private readonly SM cardMaterial;

        private readonly QD card;

        private readonly Action<string> onPlayerSelected;

        /// <summary>
        /// Holds nothing from construction until LV first runs.
        /// </summary>
        private readonly IList<RBF.PlayerButton> buttons;

        private readonly TBF model;

        private VD titleText;

        private QD textGroup;

        private VD subtitleText;

        private LFF spinner;

        /// <summary>
        /// Cached delegates for the static helpers, created on first use and shared by every RBF
        /// instance.
        /// </summary>
        private static Action<RBF.PlayerButton> disposeButtonAction;

        private static Action<RBF.PlayerButton> completeButtonAction;

        /// <summary>
        /// Order matters here: model must be set before CreateTexts reads its title and subtitle,
        /// and rotator must be resolved before HideCardDetails uses it. LV later needs textGroup
        /// and buttonMaterial, both ready by the end of this constructor.
        /// </summary>
        private RBF(TBF a, string b, QG? c, QD d, float e, Action<string> f) : base(b, default(YK?), c, d, null, e)
        {
            model = a;
            onPlayerSelected = f;
            // The card is named "PlayerCard" and gets the vector (0, 0, 180) through LK.KB, the
            // same value UBF stores as its rotation.
            card = XQ.SO.DB.BB(default(Vector3?), LK.KB(new Vector3(0f, 0f, 180f)), default(float?), null, "PlayerCard", this, default(Vector3?), false);
            cardMaterial = new TM(XQ.BP.BB, NNE.get_DB().get_FB().get_IB().get_AB()).RB();
            buttonMaterial = new TM(XQ.BP.BB, NNE.get_DB().get_FB().get_IB().get_BB()).RB();
            rotator = RK.HB(card, "SCALE/ROTATOR");
            RK.DB(rotator, cardMaterial, "playerCard/playerCardFront");
            QD spinnerNode = RK.HB(rotator, "matchmaker/spinner");
            RK.DB(spinnerNode, cardMaterial);
            QD scale = RK.HB(card, "SCALE");
            buttons = new List<RBF.PlayerButton>();
            CreateTexts();
            scale.QL = Vector3.zero;
            scale.YL = new Vector3((float)VG.BB(VG.BB(0.6f)), (float)WG.BB(WG.BB(0.6f)), 1f);
            HideCardDetails();
            RK.QB(card, BM.FB, true);
            this.set_LAB(new LFF(spinnerNode));
        }

        /// <summary>
        /// Factory that takes the selection callback first and passes the rest to the private
        /// constructor in that constructor's order; the name defaults to "MatchMakingCard".
        /// </summary>
        public static RBF LR(Action<string> a, TBF b, string c = "MatchMakingCard", QG? d = null, QD e = null, float f = 0f) => new RBF(b, c, d, e, f, a);

		[System.Runtime.CompilerServices.CompilerGenerated]
        public LFF get_LAB() => this.spinner;

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_LAB(LFF a)
        {
            this.spinner = a;
        }

        /// <summary>
        /// Base disposal runs first, then the buttons, card, spinner, texts and both materials this screen
        /// built.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            BK.AB(buttons, DisposeButton);
            UJ.AB(card);
            UJ.AB(this.get_LAB());
            UJ.AB(textGroup);
            UJ.AB(titleText);
            UJ.AB(subtitleText);
            PM.AB(cardMaterial);
            PM.AB(buttonMaterial);
        }

        /// <summary>
        /// Rebuilds the buttons from whatever TBF.OB last stored. The old list goes to BK.AB with
        /// DisposeButton and is then cleared, so the list ends with one new button per model entry,
        /// in model order. The title is refreshed too, and it is empty when OB saw no players.
        /// </summary>
        public void LV()
        {
            IList<RBF.PlayerButton> oldButtons = buttons;
            if (disposeButtonAction == null)
            {
                disposeButtonAction = DisposeButton;
            }
            BK.AB(oldButtons, disposeButtonAction);
            buttons.Clear();
            titleText.PR = model.get_NB();
            using (IEnumerator<TBF.SBF> enumerator = model.get_LB().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    TBF.SBF current = enumerator.Current;
                    buttons.Add(new RBF.PlayerButton(this, current, onPlayerSelected));
                }
            }
        }

        /// <summary>
        /// The texts go to UJ.AB here, but the fields keep their references, and Dispose hands them
        /// to UJ.AB again.
        /// </summary>
        public void MAB()
        {
            UJ.AB(titleText);
            UJ.AB(subtitleText);
            IList<RBF.PlayerButton> currentButtons = buttons;
            if (completeButtonAction == null)
            {
                completeButtonAction = CompleteButton;
            }
            BK.AB(currentButtons, completeButtonAction);
        }

        private void CreateTexts()
        {
            // Title and subtitle share 14 as their first coordinate and use -233 and 280 as their
            // second. Each PlayerButton places its container under textGroup.
            this.titleText = FDF.AB(this, model.get_NB(), UG.CB(new UG(14f, -233f)), XQ.AO.FB(48), 2, TextAnchor.MiddleCenter);
            this.subtitleText = FDF.AB(this, model.get_MB(), UG.CB(new UG(14f, 280f)), XQ.AO.FB(40), 2, TextAnchor.MiddleCenter);
            textGroup = new KI("TextGroup", default(YK?), UG.CB(new UG(-130f, -202f)), this);
        }

        /// <summary>
        /// Runs once, from the constructor, and passes 0 to KM on five nodes found under rotator.
        /// </summary>
        private void HideCardDetails()
        {
            RK.HB(rotator, "playerCard/badge").KM(0f);
            RK.HB(rotator, "playerCard/picture").KM(0f);
            RK.HB(rotator, "playerCard/redCard").KM(0f);
            RK.HB(rotator, "playerCard/yellowCard").KM(0f);
            RK.HB(rotator, "gloss").KM(0f);
        }

        private static void DisposeButton(RBF.PlayerButton a)
        {
            UJ.AB(a);
        }

        private static void CompleteButton(RBF.PlayerButton a)
        {
            a.Complete();
        }

        private sealed class PlayerButton : IDisposable
        {
            private readonly KI container;

            private readonly ASB animation;

            public PlayerButton(RBF a, TBF.SBF b, Action<string> c)
            {
                // Each button gets its own handler, so a click reports that button's player rather
                // than the last one built.
                RBF.PlayerButton.ClickHandler handler = new RBF.PlayerButton.ClickHandler();
                handler.player = b;
                handler.onSelected = c;
                
                // The container sits at the entry's position, which moves 81 units per index in
                // the second coordinate, under the card's text group.
                this.container = new KI("Button Container", default(YK?), handler.player.get_GB(), a.textGroup);
                YL button = FDF.JB(this.container, a.buttonMaterial.VB, UG.CB(new UG(0f, 0f)));
                FDF.OB(this.container, handler.player.get_HB(), UG.CB(new UG(115f, 26f)), handler.player.get_EB(), 3, TextAnchor.MiddleCenter, TextAlignment.Center);
                // Runs only when the model's last OB call got a longer array than the call before
                // it.
                if (a.model.get_KB())
                {
                    ES.MB.YB().WB(0f);
                }
                JI.JB(button, new Action(handler.OnClick));
                KK.KB(container);
                animation = new ASB(button);
                AK.AB(this.animation.KB());
            }

            public void Complete()
            {
                this.animation.LB();
            }

            public void Dispose()
            {
                animation.Dispose();
                container.Dispose();
            }

            private sealed class ClickHandler
            {
                public TBF.SBF player;

                public Action<string> onSelected;

                public ClickHandler()
                {
                }

                /// <summary>
                /// Passes the player's id, not the displayed name, to the callback given to LR.
                /// </summary>
                public void OnClick()
                {
                    onSelected(player.get_FB());
                }
            }
        }
    }
}
