/*
 * Draws one bat skin as an icon plus outline in its own overlay group, and reports a click by
 * passing a skin view model to the onUpdateBat callback. The icon sprite, the icon alpha and the
 * outline sprite come from the view model. Update reapplies them from the current view model and
 * plays the purchase sound. UpdateSticker either rebinds the sticker to another view model or
 * keeps only an id and shows the CircleDots outline. FadeOut hides both graphics and stops clicks.
 */
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using System;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector
{
    public class SkinSticker : IDisposable
    {
        /// <summary>
        /// UpdateSticker(BatSkinVM) replaces this field. Update, and any click handler registered
        /// by that overload, read whichever view model is current.
        /// </summary>
        private BatSkinVM batSkinVm;
        private readonly Action<BatSkinVM> onUpdateBat;
        private readonly Graphic icon;
        private readonly Graphic outline;
        private Flasher flasher;

        public SkinSticker(IInstance panel, IMaterialis circleMaterial, BatSkinVM batSkinVm, SPoint currentPosition, Action<BatSkinVM> onUpdateBat)
        {
            this.batSkinVm = batSkinVm;
            this.onUpdateBat = onUpdateBat;
            // Each sticker gets its own group, named with the skin id, so the icon and outline sit
            // together at currentPosition; the outline has the higher zOrder.
            var topLayerGroup = new OverlayGroup("GameCircle" + batSkinVm.Id, parent: panel, position: currentPosition, zOrder: 5);
            icon = Graphic.Create(circleMaterial.Material, batSkinVm.IconSprite, zOrder: 1, parent: topLayerGroup, alpha: batSkinVm.Alpha, name: "Sticker", position: new SPoint(4, 4));
            outline = Graphic.Create(circleMaterial.Material, batSkinVm.GetOutlineSprite(), parent: topLayerGroup, name: "Outline", zOrder: 2);
            // This handler captures the constructor argument, so it passes that first view model
            // even after the field is replaced.
            icon.MakeClickable(() => onUpdateBat(batSkinVm));
            Id = batSkinVm.Id;
        }

        public ushort Id { get; set; }

        /// <summary>
        /// A flasher exists only after FlashOnce has run, so disposal tolerates null.
        /// </summary>
        public void Dispose() => flasher.DisposeIfNotNull();

        public void FadeOut()
        {
            icon.StopBeingClickable();
            icon.SetAlpha(0);
            outline.SetAlpha(0);
        }

        public void FlashOnce()
        {
            flasher = new Flasher(icon, 1, 0.35f, 1f, 0.6f, 1f);
            flasher.Flash().Asynchronously();
        }

        public void Update()
        {
            icon.Sprite = batSkinVm.IconSprite;
            icon.SetAlpha(batSkinVm.Alpha);
            outline.Sprite = batSkinVm.GetOutlineSprite();
            Effects.PurchaseSuccessful().Play();
        }

        public void UpdateSticker(BatSkinVM vm)
        {
            Id = vm.Id;
            batSkinVm = vm;
            icon.Sprite = batSkinVm.IconSprite;
            icon.SetAlpha(batSkinVm.Alpha);
            outline.Sprite = batSkinVm.GetOutlineSprite();
            // Restores the outline that FadeOut set to transparent.
            outline.SetAlpha(1);
            icon.MakeClickable(() => onUpdateBat(batSkinVm));
        }

        public void UpdateSticker(ushort id)
        {
            Id = id;
            outline.Sprite = BatSkinSelectorAtlas.CircleDots;
            icon.SetAlpha(0);
            outline.SetAlpha(1);
        }
    }
}
