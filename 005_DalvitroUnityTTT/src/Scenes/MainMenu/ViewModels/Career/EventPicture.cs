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

        protected override void OnDispose()
        {
            base.OnDispose();

            outlineMaterial.ReleaseIfNotNull();
            pictureMaterial.ReleaseIfNotNull();
        }
    }
}
