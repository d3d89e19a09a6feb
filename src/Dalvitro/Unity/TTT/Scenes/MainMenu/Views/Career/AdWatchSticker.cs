/*
 * Builds one clickable career sticker from three child meshes of a shared model (dots, picture and
 * sticky tape) plus a reputation label placed on the tape. The three materials are static and
 * shared by every sticker, so CreateMaterials must run before any constructor; each constructor
 * retains them and Dispose releases them. The dots stay visible and clickable at all times, while
 * the picture and tape appear only once the sticker is enabled, either at construction from the
 * view model or later through Unlock, which also flashes the picture. Clicks on an enabled sticker
 * raise Clicked with the advert id.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
    using System;
    using static Data.Settings;
    using ViewModels.Career;
    using Dalvitro.Unity.TTT.Controllers;
    using Dalvitro.Unity.TTT.Extensions;
    using Dalvitro.Unity.TTT.UI;
    using Dalvitro.Unity.TTT.UI.Widgets;
    using UnityEngine;
    using Assets = Dalvitro.Unity.TTT.Assets;
    using Controllers.Career;
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.Widgets;

    public class AdWatchSticker : IDisposable
    {
        private static Materialis dotsMaterial;
        private static Materialis pictureMaterial;
        private static Materialis tapeMaterial;

        private readonly IInstance dots;
        private readonly Flasher flasher;
        private readonly IInstance picture;
        private readonly Label reputationLabel;
        private readonly IInstance tape;

        /// <summary>
        /// Render queues 9000, 9001 and 9004 draw dots, then picture, then tape, with the label at
        /// 9005 above them all. Replacing these statics while stickers exist leaves those stickers'
        /// retains on the old instances.
        /// </summary>
        public static void CreateMaterials(ITexturino texturino)
        {
            dotsMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.CareerMode.StickersBase) { RenderQueue = 9000 };
            pictureMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, texturino) { RenderQueue = 9001 };
            tapeMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, texturino) { RenderQueue = 9004 };
        }

        /// <summary>
        /// The label is parented to the tape mesh; the tiny 0.0011 scale and the fixed position and
        /// rotation fit 26-point text onto that mesh. Its queue is set through the renderer's
        /// material after creation so it draws above the tape.
        /// </summary>
        private static Label CreateReputationLabel(IInstance parent, string text)
        {
            const string name = "ReputationLabel";
            var label = Label.Create(name,
                text,
                null,
                Assets.Fonts.CooperBlackBt,
                26f,
                parent,
                new Point(0f, 0f),
                null,
                null,
                null,
                Color.white,
                null,
                85f,
                null,
                TextAnchor2.MiddleCenter,
                TextAlignment2.Center,
                TextOverflowX.ScaledThenHidden,
                null,
                null,
                null,
                1f,
                Dalvitro.Unity.Extensions.ColorExtensions.FromRGBA(50f, 50f, 50f, 255f),
                null,
                null,
                null,
                null,
                parent.Layer,
                true);

            label.GameObject.GetComponent<Renderer>().material.renderQueue = 9005;
            label.LocalPosition = new Vector3(-0.0259f, 0f, 0.0722f);
            label.LocalScale = new Vector3(0.0011f, 0.0011f, 0.0011f);
            label.LocalRotation = new Vector3(90f, 270f, 0f).ToQuaternion();
            return label;
        }

        public AdWatchSticker(AdWatchStickerViewModel model, IInstance content, string name)
        {
            AdvertId = model.Id;
            dots = content.FindChild("STICKERS_DOTTED/" + name.Fill("sticker_dots"));
            picture = content.FindChild("STICKERS_PICTURES/" + name.Fill("sticker_pic"));
            tape = content.FindChild("STICKYTAPE/" + name.Fill("stickytape"));

            // Each Retain here is matched by one release in Dispose.
            dotsMaterial.Retain();
            dots.AddMaterial(dotsMaterial);
            dots.Enable();
            // The collider gives the dots mesh something to hit-test, so the click listener can
            // fire even while the sticker is disabled.
            dots.AddComponent<MeshCollider>();

            dots.AddClickListener(OnClick);

            pictureMaterial.Retain();
            picture.AddMaterial(pictureMaterial);
            picture.Disable();

            tapeMaterial.Retain();
            tape.AddMaterial(tapeMaterial);
            tape.Disable();

            reputationLabel = CreateReputationLabel(tape, model.ReputationAvailable);

            // Enable, not Unlock, so stickers already available at build time show without the
            // flash.
            if (model.Available)
                Enable();

            flasher = new Flasher(picture, 1000, 0.6f, 1f, 1.4f, 1f);
        }

        public void Dispose()
        {
            dots.RemoveComponent<MeshCollider>();
            dots.RemoveClickListener();
            reputationLabel.DisposeIfNotNull();
            ((IMaterialis)dotsMaterial).ReleaseIfNotNull();
            ((IMaterialis)pictureMaterial).ReleaseIfNotNull();
            ((IMaterialis)tapeMaterial).ReleaseIfNotNull();
            flasher.DisposeIfNotNull();
        }

        /// <summary>
        /// Starts with a no-op handler, so OnClick can raise it without a null check.
        /// </summary>
        public event Action<int> Clicked = a => { };

        public int AdvertId { get; }

        public bool Enabled { get; private set; }

        /// <summary>
        /// Returns early when already enabled, so repeated calls never restart the flash.
        /// </summary>
        public void Unlock()
        {
            if (Enabled)
                return;

            Enabled = true;
            picture.Enable();
            tape.Enable();
            FlashPicture();
        }

        private void Enable()
        {
            Enabled = true;
            picture.Enable();
            tape.Enable();
        }

        /// <summary>
        /// Temporarily swaps the picture's renderer onto a private material with the same texture,
        /// so animating _Multiplier leaves the shared material used by other stickers untouched.
        /// One tween raises the value from 1 to 1.4 and a second, given 0.35 where the first passes
        /// null, brings it back to 1; its completion destroys the temporary material and puts the
        /// shared one back.
        /// </summary>
        private void FlashPicture()
        {
            var picMat = new Material(Assets.Shaders.AlphaSelfIllumColourMultiplier)
            {
                mainTexture = pictureMaterial.Material.mainTexture
            };

            picture.GameObject.GetComponent<Renderer>().material = picMat;

            var temp1 = new EmptyInstance("Temp1");
            var temp2 = new EmptyInstance("Temp2");
            temp1.ValueTo(1.0f, 1.40f, (i, v) => { picMat.SetFloat("_Multiplier", v); }, () =>
            {
                temp1.Destroy();
            }, null, 0.3f);

            temp2.ValueTo(1.40f, 1f, (i, v) => { picMat.SetFloat("_Multiplier", v); }, () =>
            {
                temp2.Destroy();
                picMat.Destroy();
                picture.GameObject.GetComponent<Renderer>().material = pictureMaterial.Material;
            }, 0.35f, 0.3f);
        }

        /// <summary>
        /// Clicks that arrive before the sticker is enabled are ignored.
        /// </summary>
        private void OnClick(IInstance instance, Vector3 hitPoint)
        {
            if (!Enabled)
                return;

            Clicked(AdvertId);
        }

        /// <summary>
        /// Assigning Text can change the label material's render queue, so the queue is saved first
        /// and restored afterwards to keep the label above the tape. "N0" adds group separators and
        /// drops decimals, so 12345 shows as "12,345" under an English culture.
        /// </summary>
        public void UpdateAvailableReputation(int availableReputation)
        {
            var mat = reputationLabel.GameObject.GetComponent<MeshRenderer>().sharedMaterial;
            var wasQueue = mat.renderQueue;
            reputationLabel.Text = availableReputation.ToString("N0");
            mat.renderQueue = wasQueue;
        }
    }
}
