/*
 * Builds the knockout-club trophy model and its shadow for the tournament-won animation, and gives
 * fixed camera and watch-me positions for it. CreateTrophy must run before CreateShadow, because
 * the shadow is a child mesh found inside the trophy instance that CreateTrophy stores. Dispose
 * releases both retained materials and disposes the shadow and the trophy.
 */
using Dalvitro.Unity.Assets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using static Dalvitro.Unity.TTT.Assets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class ClubKnockoutWonAnimationStrategy : ITournamentWonAnimationStrategy
    {
        /// <summary>
        /// Child of the trophy instance, set by CreateShadow.
        /// </summary>
        private IInstance shadow;
        private IMaterialis material;
        private IMaterialis shadowMaterial;
        private IInstance trophy;
        
        public IInstance CreateTrophy(float s)
        {
            trophy = Assets.Models.Career.Trophies.KnockoutClub.Instantiate();
            // This retain is balanced by the release in Dispose.
            material = new Materialis(Shaders.SelfIllum, Textures.CareerMode.CareerTrophyKnockoutClub).Retain();
            trophy.AddMaterial(material, "knockoutClubMesh");
            // s multiplies the x offset and the y rotation, so s = -1 gives x -4.823 and a -90
            // degree turn instead of 4.823 and 90.
            trophy.Position = new Vector3(4.823f*s, 8.0f, 0.008f);
            trophy.Rotation = new Vector3(0, 90.0f*s, 0).ToQuaternion();
            trophy.LocalScale = new Vector3(0.008f, 0.008f, 0.008f);
            return trophy;
        }

        public void Dispose()
        {
            material.ReleaseIfNotNull();
            shadowMaterial.ReleaseIfNotNull();
            shadow.DisposeIfNotNull();
            trophy.DisposeIfNotNull();
        }

        public IInstance CreateShadow()
        {
            shadowMaterial = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.CareerMode.CareerTrophyKnockoutClubShadow).Retain();
            shadow = trophy.FindChild("knockoutClubShadowMesh");
            shadow.AddMaterial(shadowMaterial);
            return shadow;
        }

        public Vector3 GetCameraPosition(float s)
        {
            return new Vector3(1.863f * s, 4.056f, 0f);
        }
        
        public Vector3 GetWatchMePosition(float s)
        {
            return new Vector3(5.143f * s, 3.343f, 0);
        }
    }
}
