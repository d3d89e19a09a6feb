/*
 * Builds the international special-event trophy and its shadow, and gives the camera and focus
 * points for its win animation. The main material is added to a child mesh found on the trophy,
 * not to the root. CreateShadow finds another child of that trophy, so CreateTrophy must run
 * first. The factor s multiplies only the x coordinates and the y rotation: with s = 1 the trophy
 * is at x = 4.934 and turned 90 degrees, and with s = -1 it is mirrored.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.Widgets;

    using UnityEngine;

    public class InternationalSpecialWonAnimationStrategy : ITournamentWonAnimationStrategy
    {
        private IInstance shadow;

        private IMaterialis material;

        private IMaterialis shadowMaterial;

        private IInstance trophy;

        public IInstance CreateTrophy(float s)
        {
            this.trophy = Assets.Models.Career.Trophies.SpecialsInternational.Instantiate();
            // Retained here and released in Dispose.
            this.material = new Materialis(Assets.Shaders.SelfIllum,
                Assets.Textures.CareerMode.CareerTrophySpecialWorldChamps).Retain();
            this.trophy.FindChild("specialWorldChampsMesh").AddMaterial(this.material);
            this.trophy.Position = new Vector3(4.934f * s, 8f, 0.008f);
            this.trophy.Rotation = new Vector3(0f, 90f * s, 0f).ToQuaternion();
            this.trophy.LocalScale = new Vector3(0.008f, 0.008f, 0.008f);

            return this.trophy;
        }

        public void Dispose()
        {
            this.material.ReleaseIfNotNull();
            // The shadow material and shadow are still null if CreateShadow never ran.
            this.shadowMaterial.ReleaseIfNotNull();
            this.shadow.DisposeIfNotNull();
            this.trophy.DisposeIfNotNull();
        }

        public IInstance CreateShadow()
        {
            // The alpha-combining shader lets the shadow blend over what lies beneath it.
            this.shadowMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine,
                Assets.Textures.CareerMode.CareerTrophySpecialWorldChampsShadow).Retain();
            this.shadow = this.trophy.FindChild("specialWorldChampsShadowMesh");
            this.shadow.AddMaterial(this.shadowMaterial);

            return this.shadow;
        }

        public Vector3 GetCameraPosition(float s)
        {
            // Only x mirrors with s; the height stays fixed at 4.072.
            return new Vector3(1.406f * s, 4.072f, 0);
        }

        public Vector3 GetWatchMePosition(float s)
        {
            return new Vector3(4.997f * s, 3.534f, 0f);
        }
    }
}
