/*
 * Builds the guest's side of the mini game select overlay: a details panel, a versus panel with no
 * click action, a play panel, and a ticker that names the challenger while the guest waits. It
 * uses a NullPresenter, so no choice made here reaches a presenter. OnPrepare creates every widget
 * once and parks the panel above the screen. OnDisplay slides the widgets in, pushes the ticker
 * text and starts the ellipsis. AnimateOut slides them away, hides the ticker and stops the
 * ellipsis, and OnDispose releases what OnPrepare created.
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
    public class MiniGameSelectGuestView : EventSelectGuestChildView<NullPresenter, MiniGameSelectScreenData>, IMiniGameSelectGuest
    {
        #region Fields

        private readonly string challengerName;
        private readonly IEventDetailsTranslations translations;
        private readonly IMiniGameSelectTranslations miniGameSelectTranslations;
        /// <summary>
        /// Created with the view's disposeToken. It is displayed in OnDisplay and stopped in
        /// AnimateOut, so the ellipsis only runs while the overlay is shown.
        /// </summary>
        private EllipsisInTicker ellipsis;

        private IMaterialis graphicMaterial;
        private IInstance instance;
        private Panel panel;
        private EventDetailsPanelContent panelContent;

        private Dalvitro.Unity.TTT.Widgets.ClearPanel playClearPanel;

        private Dalvitro.Unity.TTT.Widgets.ClearPanel versusPanel;

        #endregion

        public MiniGameSelectGuestView(
            string challengerName,
            IEventDetailsTranslations translations,
            IMiniGameSelectTranslations miniGameSelectTranslations)
            :base(new NullPresenter())
        {
            this.challengerName = challengerName;
            this.translations = translations;
            this.miniGameSelectTranslations = miniGameSelectTranslations;
        }

        #region Construct

        protected override void OnPrepare()
        {
            // Must be assigned before CreatePanel runs, because CreatePanel reads this field as
            // the parent; the clear panels below take it as their parent too. ZOrder + 1f keeps
            // the overlay one step above this view.
            instance = new OverlayGroup("MiniGameSelectHostView", default(Size?), new Point(0, 0), null, null,
                ZOrder + 1f);
            panel = CreatePanel();
            panelContent = new EventDetailsPanelContent(panel, 5, challengerName, shaders, textures, translations,
                miniGameSelectTranslations);

            // Uses the same filled ticker text that OnDisplay pushes, so the ellipsis animates the
            // message the guest actually sees.
            ellipsis = new EllipsisInTicker(disposeToken,
                miniGameSelectTranslations.TickerGuest.Text.Fill(challengerName), 0.5f);

            // Retained here and matched by ReleaseIfNotNull in OnDispose, so every prepare/dispose
            // cycle is balanced.
            graphicMaterial = new Materialis(Shaders.AlphaSelfIllumAlphaCombine,
                textures.Atlases.MiniGameSelectAtlas).Retain();

            // The null first argument gives the versus panel no click action, because the guest
            // only watches while the host chooses.
            versusPanel = Dalvitro.Unity.TTT.Widgets.ClearPanel.CreateSilverLeft(
                null,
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
                        default(Vector3), 2);

                playClearPanel = PlayClearPanel.CreateRight((float)(SY)50f, instance, 4);

                // Pins the graphic near the versus panel's top-right corner: x is the panel width
                // minus the graphic width minus 20 SX units, and y is 20 SY units. For example,
                // with a panel 300 wide and a graphic 100 wide, and one SX unit equal to one
                // point, x is 180.
                gfx.LocalPosition =
                    new Point(
                        versusPanel.Size.Width - gfx.Size.Width - (float)(SX)20f, (float)(SY)20f
                    );

                // Starts the panel off screen at the top so the first OnDisplay can slide it down
                // into place.
                panel.MoveOffScreenTop(null, iTween.EaseType.linear);
            }
        }

        private Panel CreatePanel()
        {
            // Sets up the panel's shader with two atlases and a split value. This is identical to
            // the host view's CreatePanel, so a change here should be made in both to keep the two
            // screens matching.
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

        /// <summary>
        /// The retained material is released last, after the widgets that draw with it have been
        /// disposed.
        /// </summary>
        protected override void OnDispose()
        {
            instance.DisposeIfNotNull();
            playClearPanel.DisposeIfNotNull();
            panelContent.DisposeIfNotNull();

            graphicMaterial.ReleaseIfNotNull();
        }

        /// <summary>
        /// Only the panel move receives oc, so completion follows the 0.4 second panel slide. The
        /// versus and play panels animate alongside it without being waited on.
        /// </summary>
        public override void AnimateOut(Action oc)
        {
            Effects.OptionsOverlayClose().Play();

            panel.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.4f, -YScreen.width, null, null,
                iTween.LoopType.none, oc);
            versusPanel.AnimateOut(0f, 0.4f);
            playClearPanel.AnimateOut(0f, 0.4f);

            TickerUnity.Hide();
            ellipsis.Stop();
        }

        /// <summary>
        /// The vertical target is chosen by aspect ratio, between 150 and 220 SX units.
        /// ReadyToUpdate is set only once the panel has arrived, just before oc is forwarded.
        /// </summary>
        protected override void OnDisplay(Action oc)
        {
            var offset = Resolution.SwitchAR(
                (SX)150f,
                (SX)220f
            );

            panel.MoveTo(null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, (float)offset, null,
                iTween.LoopType.none, delegate
            {
                ReadyToUpdate = true;
                oc();
            });
            versusPanel.AnimateIn(0.4f, 0.4f);
            playClearPanel.AnimateIn(0f, 0.4f);

            Effects.OptionsOverlayOpen().Play();

            TickerUnity.Push(miniGameSelectTranslations.TickerGuest.Text.Fill(challengerName));
            ellipsis.Display();
        }
    }
}
