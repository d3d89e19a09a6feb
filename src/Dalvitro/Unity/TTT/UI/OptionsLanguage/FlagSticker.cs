/*
 * Builds one clickable flag tile from a FlagVM inside its own overlay group: the flag image, an
 * optional language-info sprite and an outline frame. The constructor creates and retains the
 * flag's own material, and Dispose releases it. The border material is passed in by the caller and
 * is not released here. Callers change the FlagVM and then call Update, which re-reads Alpha and
 * ShowOutline into the graphics. A click hands this tile's FlagVM to the onUpdateFlag callback.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;

namespace Dalvitro.Unity.TTT.UI.OptionsLanguage
{
    public class FlagSticker : IDisposable
    {
        private readonly Graphic flag;
        private readonly IMaterialis flagMaterial;
        private readonly FlagVM flagVM;
        private readonly Graphic outline;
        private Graphic languageInfo;

        public FlagSticker(IInstance panel, IMaterialis borderMaterial, FlagVM flagVM, SPoint currentPosition,
            Action<FlagVM> onUpdateFlag)
        {
            this.flagVM = flagVM;
            flagMaterial = new Materialis(TTT.Assets.Shaders.AlphaSelfIllumAlphaCombine,
                TTT.Assets.Textures.Atlases.Flag(flagVM.Flag));
            // Retained here and released in Dispose; the sticker owns this material for its whole
            // life.
            flagMaterial.Retain();
            var container = new OverlayGroup("Flag Overlay" + flagVM.Flag, position: currentPosition,
                parent: panel, zOrder: 5);
            // The flag and the outline share the (4, 4) offset so the border lines up with the
            // flag image.
            flag = container.AddGraphic(flagMaterial.Material, position: new SPoint(4, 4), name: "Flag");
            if (flagVM.LanguageInfo.HasValue)
            {
                AddLanguageInfo(container, borderMaterial);
            }
            // The outline uses zOrder 2, above the language-info sprite at 1.1.
            outline = container.AddGraphic(borderMaterial.Material, UI.Atlases.FlagExtras.Border,
                position: new SPoint(4, 4), zOrder: 2, name: "Outline");
            flag.SetAlpha(flagVM.Alpha);
            outline.Enabled = flagVM.ShowOutline;
            if (flagVM.IsClickable)
            {
                // The lambda captures this sticker's flagVM, so each tile reports its own model
                // when clicked.
                flag.MakeClickable(() => onUpdateFlag(flagVM));
            }
        }

        public void Dispose()
        {
            flagMaterial.ReleaseIfNotNull();
        }

        public void Update()
        {
            flag.SetAlpha(flagVM.Alpha);
            // languageInfo is set only when the VM has a LanguageInfo sprite, which
            // GetLanguageInfo gives to the "zhcn" and "zhtw" flags.
            if (languageInfo != null)
            {
                languageInfo.SetAlpha(flagVM.Alpha);
            }
            outline.Enabled = flagVM.ShowOutline;
        }

        private void AddLanguageInfo(IInstance container, IMaterialis borderMaterial)
        {
            languageInfo = container.AddGraphic(borderMaterial.Material, flagVM.LanguageInfo,
                new SPoint(69, 19), zOrder: 1.1f, name: "Language Info");
            languageInfo.SetAlpha(flagVM.Alpha);
        }
    }
}
