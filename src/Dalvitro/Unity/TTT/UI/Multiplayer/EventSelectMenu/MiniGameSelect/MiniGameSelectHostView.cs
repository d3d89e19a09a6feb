/*
 * Builds the host's mini game select overlay. It uses the same panel, event details content and
 * slide animations as the guest view, but its choices can be clicked. Clicking the versus panel or
 * its graphic calls RequestVersus. The play panel goes through OnPlay, which plays a sound and
 * then calls RequestPlay. OnPrepare builds everything off screen. OnDisplay slides it in and
 * pushes the host ticker text, AnimateOut reverses that, and WaitingForPlayer2 hides only the two
 * choice panels.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Panel = Dalvitro.Unity.TTT.UI.Widgets.Panel;
using Material = UnityEngine.Material;
using Resolution = Dalvitro.Unity.Widgets.Resolution;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.MiniGameSelect
{
    public class MiniGameSelectHostView : View<MiniGameSelectHostPresenter>, IMiniGameSelectHost,
        IMiniGameSelectHostPresentable
    {
        #region Fields

        private readonly string challengerName;

        private readonly IMiniGameSelectTranslations miniGameSelectTranslations;
        private readonly IEventDetailsTranslations translations;

        private IMaterialis graphicMaterial;
        private IInstance instance;

        private Panel panel;
        private EventDetailsPanelContent panelContent;

        private IPlayClearPanel playClearPanel;

        private Dalvitro.Unity.TTT.Widgets.ClearPanel versusPanel;

        #endregion

        public MiniGameSelectHostView(MiniGameSelectHostPresenter presenter, string challengerName,
            IEventDetailsTranslations translations, IMiniGameSelectTranslations miniGameSelectTranslations)
            : base(presenter)
        {
            this.challengerName = challengerName;
            this.translations = translations;
            this.miniGameSelectTranslations = miniGameSelectTranslations;

            // The presenter's requests call View.DisableInput and View.AnimateOut, so this link
            // must exist before either choice can be clicked.
            presenter.View = this;

            DisableBackButtonSupport();
        }

        #region Construct

        protected override void OnPrepare()
        {
            // Created before CreatePanel, which reads this field as the panel's parent.
            instance = new OverlayGroup("MiniGameSelectHostView", default(Size?), new Point(0, 0), null, null,
                ZOrder + 1f);
            panel = CreatePanel();
            panelContent = new EventDetailsPanelContent(panel, 5, challengerName, shaders, textures, translations,
                miniGameSelectTranslations);

            graphicMaterial = new Materialis(Shaders.AlphaSelfIllumAlphaCombine,
                textures.Atlases.MiniGameSelectAtlas).Retain();

            // The panel and the graphic added to it both route to RequestVersus, so a click on
            // either one gives the same result.
            versusPanel = Dalvitro.Unity.TTT.Widgets.ClearPanel.CreateLeft(
                presenter.RequestVersus, 
                miniGameSelectTranslations.Versus.Text, 
                null,
                80,
                null,
                (float)(SY)50f,
                instance,
                4
            );
            {
                var gfx = versusPanel
                    .AddGraphic(graphicMaterial.Material, UI.Atlases.MiniGameSelectAtlas.Vs, default(Point), null,
                        default(Vector3), 2)
                    .MakeClickable(presenter.RequestVersus);

                // Wired to OnPlay rather than straight to presenter.RequestPlay, so the play sound
                // fires before input is disabled and onPlay runs.
                playClearPanel = new PlayClearPanel(miniGameSelectTranslations.Play.Text, (float)(SY)50f, OnPlay,
                    instance, 4);

                ((IInstance)gfx).LocalPosition =
                    new Point(
                        versusPanel.Size.Width - gfx.Size.Width - (float)(SX)20f, (float)(SY)20f
                    );

                // Parks the panel above the screen so OnDisplay can slide it down.
                panel.MoveOffScreenTop(null, iTween.EaseType.linear);
            }
        }

        /// <summary>
        /// Identical to the guest view's CreatePanel, so a change here should be made in both to
        /// keep the two screens matching.
        /// </summary>
        private Panel CreatePanel()
        {
            var material = new Material(Shaders.Custom.TwoTexVertSplit);
            material.SetTexture("_MainTex", Textures.Atlases.Panels.BlackAtlas);
            material.SetTexture("_SubTex", Textures.Atlases.Panels.RedAtlas);
            material.SetFloat("_XVert", 0.25f);

            return Panel.Create((Point)new SPoint(50f, 74f),
                24,
                10,
                material,
                "Panel",
                instance
            );
        }

        #endregion

        #region Event Handlers

        private void OnPlay()
        {
            Effects.PlayEvent().Play();
            presenter.RequestPlay();
        }

        #endregion

        /// <summary>
        /// Releases the retained material after disposing the widgets that use it, which balances
        /// the Retain in OnPrepare.
        /// </summary>
        protected override void OnDispose()
        {
            instance.DisposeIfNotNull();
            playClearPanel.DisposeIfNotNull();
            panelContent.DisposeIfNotNull();

            graphicMaterial.ReleaseIfNotNull();
        }

        /// <summary>
        /// oc is passed only to the panel move, so RequestVersus continues once the panel has left
        /// the screen. There is no ellipsis here to stop, unlike the guest view.
        /// </summary>
        public void AnimateOut(Action oc)
        {
            Effects.OptionsOverlayClose().Play();

            panel.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.4f, -YScreen.width, null, null,
                iTween.LoopType.none, oc);
            versusPanel.AnimateOut(0f, 0.4f);
            playClearPanel.AnimateOut();

            TickerUnity.Hide();
        }

        #region Implementation of IMiniGameSelectHostPresentable

        /// <summary>
        /// Hides only the two choice panels. The details panel and the ticker stay visible.
        /// </summary>
        public void WaitingForPlayer2()
        {
            playClearPanel.AnimateOut();
            versusPanel.AnimateOut(0f, 0.4f);
        }

        /// <summary>
        /// The aspect ratio picks a target of 150 or 220 SX units. oc is handed straight to the
        /// panel move, and no ReadyToUpdate flag is set here.
        /// </summary>
        protected override void OnDisplay(Action oc)
        {
            var offset = Resolution.SwitchAR(
                (SX)150f,
                (SX)220f
            );

            panel.MoveTo(null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, (float)offset, null,
                iTween.LoopType.none, oc);
            versusPanel.AnimateIn(0.4f, 0.4f);
            playClearPanel.AnimateIn();

            Effects.OptionsOverlayOpen().Play();

            TickerUnity.Push(miniGameSelectTranslations.TickerHost.Text);
        }

        /// <summary>
        /// Read-only pass-through, so the view and the presenter always report the same screen
        /// data.
        /// </summary>
        public IEventSelectGuestScreenData ScreenData
        {
            get { return presenter.ScreenData; }
        }

        #endregion
    }
}
