/*
 * Builds a picture group from up to two graphics: a self-illuminated picture and an alpha
 * self-illuminated outline drawn above it at z-order 1. Each graphic is created only when the
 * model supplies its texture provider. Each material is retained when created and released in
 * OnDispose.
 */
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career
{
    public class EventPicture : OverlayGroup
    {
        /// <summary>
        /// These are released when the picture is disposed, after the base group has been disposed.
        /// </summary>
        private readonly IMaterialis outlineMaterial;
        private readonly IMaterialis pictureMaterial;

        public EventPicture(EventPictureModel model)
            : base("EventPicture")
        {
            // With no provider the picture is skipped and its material stays null.
            if (model.PictureTextureProvider != null)
            {
                pictureMaterial = new Materialis(Assets.Shaders.SelfIllum, model.PictureTextureProvider()).Retain();
                Graphic.Create(pictureMaterial.Material, model.PictureSprite, name: "Picture", position: model.PicturePosition, parent: this);
            }

            if (model.OutlineTextureProvider != null)
            {
                outlineMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, model.OutlineTextureProvider()).Retain();
                // Unlike the picture, the outline is given no position.
                Graphic.Create(outlineMaterial.Material, model.OutlineSprite, name: "Outline", zOrder: 1, parent: this);
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            outlineMaterial.ReleaseIfNotNull();
            pictureMaterial.ReleaseIfNotNull();
        }
    }
}
