/*
 * Host screen offering two clickable options, versus and minis, each a graphic with a label, in
 * its own overlay group using a retained material. OnPrepare places the pairs off-screen: versus
 * at x = -width rotated -15, minis at x = 2*width rotated 15. OnDisplay tweens them level to
 * either side of the centre and pushes footer ticker text naming the player. AnimateOut sends them
 * back to their starting positions and rotations and pops the ticker. Clicking either part of a
 * pair calls the matching presenter request.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.EventTypeSelect
{
    public class EventTypeSelectHostView : View<EventTypeSelectHostPresenter>, IEventTypeSelectHost, IEventTypeSelectHostPresentable
    {
        private readonly IPlayer p1Player;
        private readonly IEventTypeSelectTranslations translations;
        private Point center;
        private IInstance instance;
        /// <summary>
        /// Retained in OnPrepare and released in OnDispose.
        /// </summary>
        private IMaterialis material;
        private Pair minisPair;
        private Pair versusPair;

        public EventTypeSelectHostView(IPlayer p1Player, EventTypeSelectHostPresenter presenter,
                                       IEventTypeSelectTranslations translations) : base(presenter)
        {
            this.p1Player = p1Player;
            this.translations = translations;
            presenter.View = this;
            DisableBackButtonSupport();
        }

        public IEventSelectGuestScreenData ScreenData
        {
            get { return presenter.ScreenData; }
        }

        /// <summary>
        /// Reverses OnDisplay, restoring each pair's starting x and rotation. oc fires after 0.6s,
        /// which outlasts the 0.5s tweens. The Pop balances the Push in OnDisplay.
        /// </summary>
        public void AnimateOut(Action oc)
        {
            AnimateOutSelection(versusPair, -15, -YScreen.width);
            AnimateOutSelection(minisPair, 15, YScreen.width*2);
            TickerUnity.Pop();
            Wait.For(0.6f)
                .Then(oc);
            Audio.Sfx.Effects.OptionsOverlayClose()
               .Play();
        }

        /// <summary>
        /// Does nothing for this screen.
        /// </summary>
        public void WaitingForPlayer2()
        {
        }

        /// <summary>
        /// Versus graphic goes to centre-190 with its title at centre-180. The minis graphic goes
        /// to centre+190 with its title at centre+165. oc fires after 0.7s, covering the titles'
        /// 0.2s delay plus the 0.5s tween.
        /// </summary>
        protected override void OnDisplay(Action oc)
        {
            DisplaySelection(versusPair, center.x - (SX)190, center.x - (SX)180);
            DisplaySelection(minisPair, center.x + (SX)190, center.x + (SX)165);
            Wait.For(0.7f)
                .Then(oc);
            Audio.Sfx.Effects.OptionsOverlayOpen()
               .Play();
            TickerUnity.Push(translations.FooterHost.Text.Fill(p1Player.Name));
        }

        protected override void OnDispose()
        {
            instance.DisposeIfNotNull();
            material.ReleaseIfNotNull();
        }

        protected override void OnPrepare()
        {
            material = new Materialis(shaders.AlphaSelfIllum,
                                      textures.Atlases.MatchTypeSelection)
                .Retain();
            // Takes this view's ZOrder as set before Prepare. The host view sets child screens to
            // 10 first.
            instance = new OverlayGroup("MatchTypeSelection", zOrder: ZOrder);
            center = new Point(YScreen.width/2f, YScreen.height/2f);
            versusPair = InitialiseSelection(MatchTypeSelectionAtlas.Versus, translations.Versus.Text,
                                             -YScreen.width, -15, "Versus", presenter.RequestVersus);
            minisPair = InitialiseSelection(MatchTypeSelectionAtlas.Minis, translations.Minis.Text, YScreen.width*2, 15,
                                            "Minis", presenter.RequestMiniGame);
        }

        /// <summary>
        /// The graphic and label get the same click action, so tapping either selects. The label is
        /// named from name plus "Text", for example "VersusText". Only the graphic is rotated, and
        /// the label stays level.
        /// </summary>
        private Pair InitialiseSelection(Sprite sprite, string text, int x, float rotation, string name,
                                         Action onClick)
        {
            var graphic = instance.AddGraphic(material.Material, sprite, new Point(x, (PY)312),
                                              zOrder: 0, name: name);
            var title = Label.Create("{0}Text".Fill(name), text, Styles.TitleBlue, null, (SX)102, instance,
                                     new Point(x, (PY)467),
                                     zindex: 1 + Label.AddZIndexDebugValue(.1f), width: (SX)325,
                                     textAnchor: TextAnchor2.MiddleCenter, alignment: TextAlignment2.Center,
                                     overflowX: TextOverflowX.Wrapped,
                                     padding: 10.045455f, strokeSize: (SX)4.08f);
            graphic.MakeClickable(onClick);
            title.MakeClickable(onClick);
            graphic.SetLocalRotationZ(rotation);
            return new Pair(graphic, title);
        }

        /// <summary>
        /// The title only slides. Its rotation is never changed.
        /// </summary>
        private static void AnimateOutSelection(Pair pair, int rotation, int x)
        {
            pair.Graphic.RotateTo(z: rotation, easeType: iTween.EaseType.easeOutQuad, time: 0.5f);
            pair.Graphic.MoveTo(x: x, time: 0.5f, easeType: iTween.EaseType.easeOutQuad);
            pair.Title.MoveTo(x: x, time: 0.5f, easeType: iTween.EaseType.easeOutQuad);
        }

        private static void DisplaySelection(Pair pair, float graphicPosX, float titlePosX)
        {
            pair.Graphic.RotateTo(z: 0, easeType: iTween.EaseType.easeOutQuad, time: 0.5f);
            pair.Graphic.MoveTo(x: graphicPosX, time: 0.5f, easeType: iTween.EaseType.easeOutQuad);
            pair.Title.MoveTo(0.2f, x: titlePosX, time: 0.5f, easeType: iTween.EaseType.easeOutQuad);
        }

        /// <summary>
        /// Holds one option's graphic and label so they can be tweened together.
        /// </summary>
        private class Pair
        {
            public Pair(Graphic graphic, Label title)
            {
                Graphic = graphic;
                Title = title;
            }

            public Graphic Graphic { get; set; }
            public Label Title { get; set; }
        }
    }
}
