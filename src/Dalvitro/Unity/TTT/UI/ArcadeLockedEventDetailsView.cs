/*
 * Shows an overlay telling the player that an arcade event is still locked. OnPrepare builds the
 * overlay group, its retained materials, the event picture, the panel and the labels, then moves
 * the group to its starting spot below the screen. OnDisplay slides the group up, makes the
 * background fade modal and tells the presenter. The back button, the registered back action and
 * the clickable continue label all call OnContinueRequested, which disables input and defers to
 * the presenter. AnimateOut unhooks those inputs and slides the group off to the left, and
 * OnDispose releases the materials and the group.
 */
namespace Dalvitro.Unity.TTT.UI {
    using System;
    using Dalvitro.Unity.Extensions;
    using Extensions;
    using static Dalvitro.Unity.TTT.Assets;
    using static Dalvitro.Unity.TTT.Assets.Models.MainMenu.Arcade;
    using Dalvitro.Unity.TTT.Audio;
    using Dalvitro.Unity.TTT.UI.Atlases;
    using Dalvitro.Unity.TTT.UI.Translations.Screens;
    using Dalvitro.Unity.TTT.UI.Widget;
    using Dalvitro.Unity.TTT.UI.Widgets;
    using Dalvitro.Unity.TTT.Widgets;
    using Dalvitro.Unity.Ui.Orthographic;
    using Dalvitro.Unity.Widgets;
    using UnityEngine;
    using Lanrimex.Unity.Core;
    using IInstance = Dalvitro.Unity.Widgets.IInstance;
    using Interfaces.Ui;
    using Scenes.MainMenu.Widgets;

    public class ArcadeLockedEventDetailsView : View<ArcadeLockedEventDetailsPresenter>, IArcadeLockedEventDetails, IArcadeLockedEventDetailsPresentable {
        /// <summary>
        /// Chooses the sticker layout that PlaceShape uses; Diamond also shrinks the whole model to
        /// 0.92.
        /// </summary>
        enum Shapes { Circle, Diamond }

        #region CreateEventPicture
        /// <summary>
        /// The model is created and parented before the switch runs, so ids that place no shape
        /// still leave it under parent with all its children as instantiated.
        /// </summary>
        static void CreateEventPicture(
            IInstance parent, int id, IMaterialis materialis, IMaterialis outlineMaterial, IArcadeEventDetailsTranslations translations) {
            var model = ArcadeStandsModalDialogShapes.Instantiate(name: "Picture");
            model.Parent = parent;

            // Tilts only the lock child about X: 0 for most ids, -2 for ids 18 and 20, and -4 for
            // id 25.
            var lockRotationX = 0;
            switch (id) {
            // Any id not listed returns here with the model already attached and nothing hidden.
            default: return;
            case 0:
            case 4:
            case 9:
            case 13:
            case 22:
                PlaceShape(Shapes.Circle);
                break;
            case 2:
            case 7:
            case 11:
            case 16:
                PlaceShape(Shapes.Diamond);
                break;
            // These ids add no shape and no outline graphic.
            case 1:
            case 3:
            case 8:
            case 10:
            case 12:
            case 17:
            case 19:
            case 21:
                break;
            case 18:
                lockRotationX = -2;
                PlaceShape(Shapes.Circle);
                break;
            case 20:
                lockRotationX = -2;
                PlaceShape(Shapes.Diamond);
                break;
            case 25:
                lockRotationX = -4;
                PlaceShape(Shapes.Diamond);
                break;
            }

            // A local function that captures model, id, parent and lockRotationX; the switch sets
            // lockRotationX before calling it.
            void PlaceShape(Shapes shape) {
                Vector3 stickerPosition;
                Vector3 lockPosition;
                if (shape == Shapes.Diamond) {
                    model.LocalScale = new Vector3(0.92f, 0.92f, 1f);
                    // The lock sits at z 6 and the sticker at z 5, at the same X and Y, so the two
                    // children stay at separate depths.
                    stickerPosition = new Vector3((float) (SX) 120, (float) (SY) 255, 5);
                    lockPosition    = new Vector3((float) (SX) 120, (float) (SY) 255, 6);
                }
                else {
                    stickerPosition = new Vector3((float) (SX) 111, (float) (SY) 234, 5);
                    lockPosition    = new Vector3((float) (SX) 111, (float) (SY) 234, 6);
                }

                // D3 pads the id to three digits, so id 9 puts 009 in both child names.
                var locked  = "lock_{0}".Fill(id.ToString("D3"));
                var sticker = "sticker_{0}".Fill(id.ToString("D3"));
                // GetComponentsInChildren also returns the root's own transform, which the next
                // line skips so the model itself is never deactivated.
                model.GameObject.GetComponentsInChildren<Transform>().ForEach(t => {
                    if (t.gameObject == model.GameObject) return;
                    // Every other descendant is switched off, leaving only this id's lock and
                    // sticker visible.
                    if (t.gameObject.name != locked && t.gameObject.name != sticker) {
                        t.gameObject.SetActive(false);
                        return;
                    }

                    t.gameObject.layer = (int) UnityLayers.OrthoGui;
                    t.localPosition = t.gameObject.name == locked ? lockPosition : stickerPosition;
                    // Sets the world rotation from Euler angles (x, 90, 180); only the lock gets
                    // the extra X tilt.
                    t.rotation = new Vector3(t.gameObject.name == locked ? lockRotationX : 0, 90, 180).ToQuaternion();
                    t.localScale = new Vector3(0, (float) (SX) 300, (float) (SY) 300);
                    // Both children share the material passed in, which OnPrepare makes with the
                    // greyscale shader.
                    t.gameObject.GetComponent<Renderer>().material = materialis.Material;
                });

                // The outline comes from the ArcadeStickers atlas and is added to parent rather
                // than to model, at a shape-specific point and zOrder 6.
                var stickerPoint = shape == Shapes.Diamond ? new SPoint(26, 150) : new SPoint(28, 153);
                ScreenComponents.AddGraphic(
                    parent, outlineMaterial.Material, shape == Shapes.Circle ? ArcadeStickers.Circle : ArcadeStickers.Diamond,
                    stickerPoint, zOrder: 6);
            }
        }
        #endregion

        readonly IBackButton backButton;
        readonly int eventId;
        readonly IArcadeLockedEventDetailsTranslations lockedTranslation;
        readonly IEventNameTranslations eventNameTranslations;
        readonly IArcadeEventDetailsTranslations translation;

        /// <summary>
        /// Assigned in OnDisplay and faded out in AnimateOut, so AnimateOut relies on OnDisplay
        /// having run first.
        /// </summary>
        Fade.IModalToken fadeToken;
        OverlayGroup instance;
        /// <summary>
        /// material, pictureMaterial and outlineMaterial are retained in OnPrepare and
        /// panelMaterial in CreatePanel; OnDispose releases all four.
        /// </summary>
        IMaterialis material, panelMaterial, pictureMaterial, outlineMaterial;

        public ArcadeLockedEventDetailsView(
            int eventId, IBackButton backButton, ArcadeLockedEventDetailsPresenter presenter,
            IArcadeLockedEventDetailsTranslations lockedTranslation, IEventNameTranslations eventNameTranslations,
            IArcadeEventDetailsTranslations translation
        ) : base(presenter) {
            this.eventId              = eventId;
            this.backButton           = backButton;
            this.lockedTranslation    = lockedTranslation;
            this.eventNameTranslations = eventNameTranslations;
            this.translation          = translation;

            // The back button, the back action and the continue label all share one handler.
            backButton.SetClickListener(OnContinueRequested);
            RegisterBackButtonAction(OnContinueRequested);

            // The presenter gets its view only after every field is set.
            presenter.View = this;
        }

        public void AnimateOut(Action onComplete) {
            // Unhooks the inputs first, so no further continue request can start during the 0.4
            // second slide.
            DeregisterBackButtonAction();
            backButton.ClearClickListener();
            DisableInput();

            // Sliding to minus the screen width moves the group fully off the left edge; input
            // comes back before the caller's callback runs.
            instance.MoveTo(x: -YScreen.width, time: 0.4f, onComplete: () => {
                EnableInput();
                onComplete();
            });
            fadeToken.FadeOutAndDispose(0.3f, 0.4f);
            Sfx.Effects.OptionsOverlayClose().Play(delay: 0);
        }

        protected override void OnDisplay(Action oc) {
            TickerUnity.Display("");

            // Input stays off until the slide-in finishes.
            DisableInput();
            // Reset puts the group back at Y -600, so each display starts from below the screen
            // and rises to Y 60 over 0.5 seconds.
            Reset();

            backButton.FadeInOut(0.35f, 0.35f, 0.3f);
            instance.MoveTo(y: (float) (PY) 60, time: 0.5f, easeType: iTween.EaseType.easeInOutQuad, onComplete: () => {
                EnableInput();
                oc();
            });

            fadeToken = Fade.GoModal(0f, .4f);

            // The presenter is told while the slide is still running, not after it ends.
            presenter.OnRequestedDisplay();
            Sfx.Effects.OptionsOverlayOpen().Play(delay: 0);
        }

        #region OnDispose/OnPrepare
        protected override void OnDispose() {
            pictureMaterial.ReleaseIfNotNull();
            outlineMaterial.ReleaseIfNotNull();
            material.ReleaseIfNotNull();
            panelMaterial.ReleaseIfNotNull();
            instance.DisposeIfNotNull();

            // Drops the continue handler from the back button only when a button was provided.
            if (backButton != null) backButton.EnsureListenerIsnt(OnContinueRequested);
        }

        protected override void OnPrepare() {
            instance         = new OverlayGroup("EventDetails") {ZOrder = 1};
            material         = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.Atlases.EventDetailsAtlas).Retain();
            pictureMaterial  = new Materialis(Shaders.AlphaSelfIllumGreyScale,    Textures.MainMenu.Arcade.Stands).Retain();
            outlineMaterial  = new Materialis(Shaders.AlphaSelfIllum,             Textures.Atlases.ArcadeStickers).Retain();

            // Build order: picture, panel, event title, then the text labels, all parented to
            // instance.
            CreateEventPicture(instance, eventId, pictureMaterial, outlineMaterial, translation);
            CreatePanel();
            CreateEventTypeTitle();
            CreateTextContent();

            // Leaves the freshly built group off screen until OnDisplay animates it in.
            Reset();
        }
        #endregion

        #region CreateXyz
        void CreateEventTypeTitle() {
            Label.Create(
                name:     "EventTypeTitle",
                text:     lockedTranslation.Locked.Text,
                style:    Styles.TitleSilver,
                fontSize:        (float) (SX) 132,
                parent:   instance,
                position:    new SPoint(440, 70),
                zindex:        3.0f + Label.AddZIndexDebugValue(0.1f),
                padding: 13,
                width: (float) (SX) 450,
                textAnchor: TextAnchor2.MiddleCenter,
                alignment: TextAlignment2.Center,
                overflowX: TextOverflowX.Wrapped,
                strokeSize: (float) (SX) 5.28f,
                minSize: 0.984f);
        }

        void CreatePanel() {
            // The panel shader gets the black atlas as _MainTex, the red atlas as _SubTex and
            // _XVert set to 0.35.
            panelMaterial = new Materialis(Shaders.Custom.TwoTexVertSplit).Retain();
            panelMaterial.Material.SetTexture("_MainTex", Textures.Atlases.Panels.BlackAtlas);
            panelMaterial.Material.SetTexture("_SubTex", Textures.Atlases.Panels.RedAtlas);
            panelMaterial.SetFloat("_XVert", 0.35f);

            Widgets.Panel.Create(
                position:    new SPoint(0.0f,   74),
                width:    19,
                height:   10,
                parent:   instance,
                material: panelMaterial.Material);
        }

        void CreateTextContent() {
            // The body text is filled with this event's title from eventNameTranslations.
            Label.Create(
                "Paragraph",
                lockedTranslation.Body.Text.Fill(eventNameTranslations.GetTitle(eventId)),
                font:         Fonts.BradleyHandBold,
                fontSize:            (float) (SX) 30,
                parent:       instance,
                zindex:            4.0f + Label.AddZIndexDebugValue(0.1f),
                minSize:       0.9f,
                position:        new SPoint(438f, 215),
                textAnchor:    TextAnchor2.MiddleCenter,
                alignment: TextAlignment2.Center,
                overflowX: TextOverflowX.Visible,
                width:      (float) (SX) 360);

            // Only this label is clickable, and it calls the same handler as the back button.
            Label.Create(
                "continue",
                lockedTranslation.Continue.Text,
                style: Styles.TitleBlue, position: new SPoint(439, 365),
                fontSize: (float) (SX) 72, parent: instance,
                leading: 16, width: (float) (SX) 446,
                tracking: (float) (SX) 4.32f, zindex: 4.0f + Label.AddZIndexDebugValue(0.1f),
                textAnchor:    TextAnchor2.TopCenter,
                alignment: TextAlignment2.Center,
                overflowX: TextOverflowX.Wrapped).MakeClickable(OnContinueRequested);
        }
        #endregion

        void OnContinueRequested() {
            // Disabling input before calling the presenter keeps repeated taps from requesting
            // continue again.
            DisableInput();
            presenter.OnRequestedContinue();
        }

        void Reset() {
            // The starting position: X 142 and Y -600, in the PX and PY units.
            instance.X = (float) (PX) 142;
            instance.Y = -(float) (PY) 600;
        }
    }
}
