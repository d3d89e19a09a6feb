/*
 * Builds the guest's match type screen: a Versus and a Minis sprite, each with a label, start
 * off-screen and tilted, then swing in beside the screen centre while a ticker footer with the
 * opponent's name and an animated ellipsis runs. OnPrepare has to run before OnDisplay or
 * AnimateOut, because it creates the material, overlay group, centre point, ellipsis and both
 * pairs that those methods use. Entry and exit use 0.5-second easeOutQuad tweens, and exit sends
 * each pair back to its starting position and angle. OnDispose releases the overlay group and the
 * material retained in OnPrepare.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.EventTypeSelect
{
    using Dalvitro.Unity.Extensions;
    using static Dalvitro.Unity.TTT.Audio.Sfx;
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Ui;
    using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
    using Dalvitro.Unity.TTT.UI.Atlases;
    using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
    using Dalvitro.Unity.TTT.UI.Widget;
    using Dalvitro.Unity.TTT.UI.Widgets;
    using Dalvitro.Unity.Ui.Orthographic;
    using Dalvitro.Unity.Widgets;
    using Lanrimex.Unity.Core;
    using IInstance = Dalvitro.Unity.Widgets.IInstance;

    /// <summary>
    /// Class EventTypeSelectGuestView.
    /// </summary>
    /// <seealso cref="Dalvitro.Unity.TTT.Multiplayer.Interfaces.IEventTypeGuest" />
    public class EventTypeSelectGuestView : EventSelectGuestChildView<NullPresenter, EventTypeScreenData>,
        IEventTypeGuest
    {
        private readonly string opponentName;
        private readonly IEventTypeSelectTranslations translations;
        /// <summary>
        /// Screen centre, set in OnPrepare; the X targets in OnDisplay are offsets from it.
        /// </summary>
        private Point center;
        private IInstance instance;
        private IMaterialis material;
        private Pair minisPair;
        private Pair versusPair;
        private EllipsisInTicker ellipsis;

        /// <summary>
        /// Initializes a new instance of the <see cref="EventTypeSelectGuestView"/> class.
        /// </summary>
        /// <param name="opponentName">Name of the opponent.</param>
        /// <param name="translations">The translations.</param>
        public EventTypeSelectGuestView(string opponentName, IEventTypeSelectTranslations translations)
            : base(new NullPresenter())
        {
            this.opponentName = opponentName;
            this.translations = translations;
        }

        /// <summary>
        /// Animates the out.
        /// </summary>
        /// <param name="oc">The oc.</param>
        public override void AnimateOut(System.Action oc)
        {
            // Versus leaves left to -width with a -15 tilt, and Minis leaves right to 2×width with
            // a 15 tilt, the same values OnPrepare starts them at. Only the Minis call receives
            // oc, so oc fires when that pair's title tween ends. For example, with width 1920 the
            // exits are at -1920 and 3840.
            AnimateOutSelection(versusPair, -15, -YScreen.width);
            AnimateOutSelection(minisPair, 15, YScreen.width * 2, oc);
            TickerUnity.Hide();
            ellipsis.Stop();
            Effects.OptionsOverlayClose().Play(0f);
        }

        /// <summary>
        /// Called when [display].
        /// </summary>
        /// <param name="oc">The oc.</param>
        protected override void OnDisplay(System.Action oc)
        {
            // Versus lands 190 SX units left of centre with its title 180 left; Minis lands 190
            // right with its title 165 right.
            DisplaySelection(versusPair, center.x - (float)(SX)190f, center.x - (float)(SX)180f);
            DisplaySelection(minisPair, center.x + (float)(SX)190f, center.x + (float)(SX)165f);
            // The 0.7-second wait covers the 0.2-second title delay plus the 0.5-second tween in
            // DisplaySelection.
            Chains.Wait.For(0.7f).Then(oc);
            Effects.OptionsOverlayOpen().Play(0f);
            // Pushed one unit above the view's ZOrder, using the same filled footer text the
            // ellipsis receives.
            TickerUnity.Push(translations.FooterGuest.Text.Fill(opponentName), ZOrder + 1f);
            ellipsis.Display();
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        protected override void OnDispose()
        {
            // Reverses OnPrepare: dispose the overlay group, then release the material retained
            // there.
            instance.DisposeIfNotNull();
            material.Release();
        }

        /// <summary>
        /// Initialises this instance.
        /// </summary>
        protected override void OnPrepare()
        {
            // Retain is balanced by Release in OnDispose; both graphics share this material.
            material = new Materialis(shaders.AlphaSelfIllum, textures.Atlases.MatchTypeSelection).Retain();

            // The overlay group is the parent of every graphic and label, so disposing it removes
            // them all.
            instance = new OverlayGroup("MatchTypeSelection", null, null, null, null, ZOrder);

            center = new Point(YScreen.width / 2f, YScreen.height / 2f);
            // Bound to disposeToken, so the ellipsis ends with the view.
            ellipsis = new EllipsisInTicker(disposeToken, translations.FooterGuest.Text.Fill(opponentName), 0.5f);
            // Versus starts at -width with a -15 tilt and Minis at 2×width with a 15 tilt. These
            // match AnimateOut's exit values, so the pairs re-enter from where they left.
            versusPair = InitialiseSelection(MatchTypeSelectionAtlas.Versus, translations.Versus.Text,
                -YScreen.width, -15, nameof(MatchTypeSelectionAtlas.Versus));
            minisPair = InitialiseSelection(MatchTypeSelectionAtlas.Minis, translations.Minis.Text,
                YScreen.width * 2, 15, nameof(MatchTypeSelectionAtlas.Minis));
        }

        private Pair InitialiseSelection(
            Sprite sprite, string text, int x, float rotation, string name)
        {
            var parent = instance;
            var graphic = parent.AddGraphic(material.Material, sprite, new Point(x, (float)(PY)312f),
                name: name);

            // For name "Versus" this gives "VersusText".
            string labelName = "{0}Text".Fill(name);
            const float ZOrderOffset = 0.1f;
            // The label sits at y 467, below the graphic at 312, with a 325-unit width and hidden
            // horizontal overflow.
            var label = Label.Create(labelName, text, Styles.TitleSilver, null, (float)(SX)102f,
                parent, new Point(x, (float)(PY)467f),
                null, 1f + Label.AddZIndexDebugValue(ZOrderOffset), null, null, null,
                (float)(SX)325f, null,
                TextAnchor2.BottomCenter, TextAlignment2.Center, TextOverflowX.Hidden, 10.045455f,
                null, null, (float)(SX)4.08f, null, null, null, null, null, null, false);

            // Only the graphic is tilted; the label stays upright and only moves.
            graphic.SetLocalRotationZ(rotation);
            return new Pair(graphic, label);
        }

        private static void AnimateOutSelection(Pair pair, int rotation, int x,
            System.Action oc = null)
        {
            // Rotation and both moves run together over 0.5 seconds; the title move carries oc, so
            // completion follows the label.
            pair.Graphic.RotateTo(null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, 0.5f,
                null, null, null, rotation, null);

            pair.Graphic.MoveTo(null, iTween.EaseType.easeOutQuad, null, null, 0.5f, x, null, null,
                iTween.LoopType.none, null, null);

            pair.Title.MoveTo(null, iTween.EaseType.easeOutQuad, null, null, 0.5f, x, null, null,
                iTween.LoopType.none, oc, null);
        }

        private static void DisplaySelection(Pair pair, float graphicPosX, float titlePosX)
        {
            pair.Graphic.RotateTo(null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, 0.5f,
                null, null, null, 0f, null);
            pair.Graphic.MoveTo(null, iTween.EaseType.easeOutQuad, null, null, 0.5f, graphicPosX, null, null,
                iTween.LoopType.none, null, null);

            // The title starts 0.2 seconds after the graphic, so it trails it in.
            pair.Title.MoveTo(0.2f, iTween.EaseType.easeOutQuad, null, null, 0.5f, titlePosX, null, null,
                iTween.LoopType.none, null, null);
        }


        /// <summary>
        /// Keeps a sprite and its label together so the animations move them as one.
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
