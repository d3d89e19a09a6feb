/*
 * Stages a player-card award sequence. OnPrepare builds the hidden player card, a filming camera
 * that renders the Kuto scene object into a texture, and a graphic showing that texture. OnDisplay
 * then chains the steps with fixed waits: darken the screen, drop the filmed Kuto in, swap it for
 * the real card under a flash, count prestige and then reputation up from zero, slide the card
 * left, and open the profile screen with that same card. The onClose callback runs only when the
 * profile closes. OnDispose releases whatever was created.
 */
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Audio;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.ProceduralAssets;
using Dalvitro.Unity.TTT.UI.Temp;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.AwardPlayerCard
{
    public partial class AwardPlayerCardView : View<NullPresenter>, IAwardPlayerCard
    {
        private readonly Action onClose;
        private readonly Models.Domain.IPlayer player;
        private readonly IScreenFactory screenFactory;
        private Fade.IModalToken fadeToken;
        private PerspectiveFilmingRenderCamera filmingCamera;
        private Graphic kutoGraphic;
        private IMaterialis kutoMaterialis;
        private IPlayerCard playerCard;
        private ISoundEffect rachetLongSoundEffect;

        /// <summary>
        /// The card view reports nothing back, so a NullPresenter is enough. The Android-style back
        /// button is turned off, so the sequence cannot be cut short that way.
        /// </summary>
        public AwardPlayerCardView(IScreenFactory screenFactory, Models.Domain.IPlayer player, Action onClose)
            : base(new NullPresenter())
        {
            this.screenFactory = screenFactory;
            this.player = player;
            this.onClose = onClose;

            this.DisableBackButtonSupport();
        }

        protected override void OnDisplay(Action oc)
        {
            // The waits are fixed delays after each step. DarkenScreen, the two counters, the
            // slide and LaunchProfile receive the chain's callback and call it when their
            // animation or screen completes. The final oc tells the view system that display has
            // finished.
            Chains.Start.With(DarkenScreen)
            .Wait(0.3f).Then(AnimateInKuto)
            .Wait(3.3f).Then(AnimateInPlayerCard)
            .Wait(1.5f).Then(AnimatePlayerPrestige)
            .Wait(1f).Then(AnimatePlayerReputation)
            .Wait(1f).Then(SlideCardToTheLeft)
            .Then(LaunchProfile)
            .Then(oc).Run();
        }

        /// <summary>
        /// Each release is null-guarded because the view can be disposed before the chain reaches
        /// DarkenScreen, which is where fadeToken is first assigned.
        /// </summary>
        protected override void OnDispose()
        {
            this.kutoMaterialis.ReleaseIfNotNull();
            this.fadeToken.DisposeIfNotNull();
            this.filmingCamera.DisposeIfNotNull();
            this.kutoGraphic.DisposeIfNotNull();

            this.rachetLongSoundEffect.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            // A single ratchet sound is created here and reused by both counters, which start and
            // stop it in turn.
            this.rachetLongSoundEffect = Effects.RatchetLong(true);

            this.playerCard = screenFactory.TempWidgets
                .CreatePlayerCard(PlayerCardData.From(player), "PlayerCard");

            this.playerCard.EnableCustomInputs();

            this.playerCard.SetLocalScale(0.9f, 0.9f, 1f);

            this.playerCard.LocalPosition = new Vector3(((PX)471), ((PY)310));
            this.playerCard.LocalZ = this.ZOrder + 7;

            this.playerCard.SetLocalRotationZ(-5);
            // Both counters start at zero so the later ValueTo animations can count up from 0 to
            // the player's real totals.
            this.playerCard.ReputationPoints = playerCard.PrestigePoints = 0;

            // The card stays hidden until AnimateInPlayerCard enables it in place of the filmed
            // Kuto.
            this.playerCard.Disable();

            // The 305x287 output matches the sprite created below, so the rendered texture maps
            // onto the graphic without stretching.
            this.filmingCamera = new PerspectiveFilmingRenderCamera(new SSize(305, 287), 10, 0.1f, 70, 46,
                UnityLayers.Custom5, new Vector3(-0.013f, 0.541f, 1.595f), new Vector3(4.274f, 180, 0).ToQuaternion());

            this.kutoMaterialis = new Materialis(Shaders.SelfIllum,
                new Texturino(this.filmingCamera.Output)).Retain();

            // GameObject.Find returns null when no active object has the name, so these lines
            // throw if the named objects are not in the loaded scene. Moving "Kuto Left" onto
            // Custom5 lets the filming camera, which renders that layer, capture it.
            var emptyInstanceOfCameraOnPrefab = GameObject.Find("Empty Instance for filming camera");
            var cam = emptyInstanceOfCameraOnPrefab.GetComponentInChildren<UnityEngine.Camera>();
            cam.cullingMask = new LayerMask(UnityLayers.Custom1, UnityLayers.Custom5).Value;
            new StandardInstance(GameObject.Find("Kuto Left"))
                .SetLayer(UnityLayers.Custom5);

            // Create the graphic
            var sprite = Ui.Orthographic.Sprite.CreateScaled((SX)0, (SY)0, (SX)305, (SY)287);
            // The graphic starts at y -500, and AnimateInKuto moves it to y 82 with a bounce. Its
            // -5 rotation matches the card's tilt, so the swap lines up.
            this.kutoGraphic = Graphic.Create(this.kutoMaterialis.Material, sprite, parent: null, position: new PPoint(310, -500),
                zOrder: 90, name: "KutoGraphic");
            this.kutoGraphic.SetRotationZ(-5);
        }

        private void AnimateInKuto()
        {
            // The Kuto on the card is set idle before the card is shown, while the filming camera
            // begins rendering the scene copy.
            playerCard.Kuto.Idle();
            filmingCamera.Start();

            Effects.KutoHasArrived().Play();


            this.kutoGraphic.MoveTo(easeType: iTween.EaseType.easeOutBounce, time: 0.5f, y: ((PY)82));
        }

        /// <summary>
        /// The filmed Kuto is replaced by the card itself, and FlashScreen covers the switch.
        /// </summary>
        private void AnimateInPlayerCard()
        {
            // Destroy old graphic.
            this.kutoGraphic.Dispose();
            this.filmingCamera.Dispose();
            
            this.playerCard.Enable(0.0f);

            this.FlashScreen();
        }

        private void AnimatePlayerPrestige(Action oc)
        {
            var emptyInstance = new EmptyInstance("Prestige");

            this.rachetLongSoundEffect.Play();

            // The count runs linearly over 1 second. For example, with Prestige 200 the card shows
            // about 100 at 0.5s, with each value cast to uint. On completion the temporary
            // instance is disposed, the ratchet stops, and the chain continues.
            emptyInstance.ValueTo(0, player.Prestige, (i, v) =>
            {
                this.playerCard.PrestigePoints = (uint)v;
            }, () =>
            {
                emptyInstance.Dispose();
                this.rachetLongSoundEffect.Stop();
                oc();
            }, time: 1, easeType: iTween.EaseType.linear);
        }

        private void AnimatePlayerReputation(Action oc)
        {
            var emptyInstance = new EmptyInstance("Reputation");

            this.rachetLongSoundEffect.Play();

            emptyInstance.ValueTo(0, player.Reputation, (i, v) =>
            {
                this.playerCard.ReputationPoints = (uint)v;
            }, () =>
            {
                emptyInstance.Dispose();
                this.rachetLongSoundEffect.Stop();
                oc();
            }, time: 1, easeType: iTween.EaseType.linear);
        }

        private void DarkenScreen(Action oc)
        {
            // The token is kept so OnDispose can end the modal fade, and oc moves the chain on
            // once the fade finishes.
            this.fadeToken = Fade.GoModalWithGraphic(0, 0.4f, 1, this.ZOrder, null, oc);
        }

        private void FlashScreen()
        {
            var flashMaterial = new Material(Shaders.AlphaSelfIllumAlphaCombine)
            {
                mainTexture = Assets.Textures.SolidLight
            };
            // Sized to the full screen and placed just inside the GUI camera's far clip plane. It
            // stays opaque for 0.25s, fades out over 0.1s, and then disposes itself.
            var flashGraphic = Graphic.Create(flashMaterial,
                new Size(Lanrimex.Unity.Core.YScreen.width, Lanrimex.Unity.Core.YScreen.height), UnityLayers.OrthoGui, "FlashScreen", Vector3.zero,
                spriteSize: new Dalvitro.Unity.Size(1.0f, 1.0f), zOrder: UnityInstances.Common.GuiCamera.FarClipPlane - 3);

            flashGraphic.Enable();
            flashGraphic.FadeTo(alpha: 0, time: 0.1f, easeType: iTween.EaseType.linear, delay: 0.25f, onComplete: () =>
            {
                flashGraphic.Dispose();
            });

            Effects.CamClick().Play();
        }

        private void LaunchProfile(Action oc)
        {
            // The existing card is handed to the profile so it carries on from where the slide
            // left it. Input is enabled again once the profile is displayed.
            screenFactory.CreateProfile(this.player, OnProfileClosed, this.playerCard).PrepareAndDisplay(() =>
            {
                Context.Input.Enable();
                oc();
            });
        }

        private void OnProfileClosed()
        {
            onClose();
        }

        private void SlideCardToTheLeft(Action oc)
        {
            Effects.OptionsOverlayClose().Play();

            // Moves to x 200 over 0.2s, and oc runs when the move completes.
            this.playerCard.MoveTo(easeType: iTween.EaseType.linear, time: 0.2f, x: ((PX)200), onComplete: oc);
        }
    }
}
