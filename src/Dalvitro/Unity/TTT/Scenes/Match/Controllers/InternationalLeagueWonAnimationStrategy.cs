/*
 * Builds the international league trophy and its shadow, and supplies the camera and focus points
 * for the trophy animation. CreateTrophy must run before CreateShadow, because the shadow is a
 * child mesh found on the trophy instance. The factor s scales only x positions and the y
 * rotation, so a negative s mirrors the layout. For s = -1 the trophy sits at x = -4.823 and turns
 * -90 degrees. Dispose releases both retained materials and then disposes the shadow and the
 * trophy.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.Widgets;

    using UnityEngine;

    public class InternationalLeagueWonAnimationStrategy : ITournamentWonAnimationStrategy
    {
        private IInstance shadow;

        private IMaterialis material;

        private IMaterialis shadowMaterial;

        private IInstance trophy;

        public IInstance CreateTrophy(float s)
        {
            this.trophy = Assets.Models.Career.Trophies.LeagueInternational.Instantiate();
            // Retain is balanced by the ReleaseIfNotNull call in Dispose.
            this.material = new Materialis(Assets.Shaders.SelfIllum,
                Assets.Textures.CareerMode.CareerTrophyLeagueInternational).Retain();
            this.trophy.AddMaterial(this.material, "leagueInternationalMesh");
            this.trophy.Position = new Vector3(4.823f * s, 8f, 0.008f);
            this.trophy.Rotation = new Vector3(0f, 90f * s, 0f).ToQuaternion();
            this.trophy.LocalScale = new Vector3(0.008f, 0.008f, 0.008f);

            return this.trophy;
        }

        public IInstance CreateShadow()
        {
            this.shadowMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine,
                Assets.Textures.CareerMode.CareerTrophyLeagueInternationalShadow).Retain();
            // This throws if CreateTrophy has not run first, because trophy is still null.
            this.shadow = this.trophy.FindChild("leagueInternationalShadowMesh");
            this.shadow.AddMaterial(this.shadowMaterial);

            return this.shadow;
        }

        public void Dispose()
        {
            this.material.ReleaseIfNotNull();
            this.shadowMaterial.ReleaseIfNotNull();
            // The shadow is disposed before the trophy that contains it.
            this.shadow.DisposeIfNotNull();
            this.trophy.DisposeIfNotNull();
        }

        public Vector3 GetCameraPosition(float s)
        {
            // Only x depends on s; y and z stay fixed whichever side is used.
            return new Vector3(1.63f * s, 4.204f, 0f);
        }

        public Vector3 GetWatchMePosition(float s)
        {
            return new Vector3(4.91f * s, 3.491f, 0f);
        }
    }
}
