/*
 * Builds the national league trophy with one retained material and a shadow child, places it
 * mirrored by s, and supplies the camera and watch-me positions. The trophy setup is the same as
 * in the regular league win; only the camera and watch-me positions differ. CreateTrophy must run
 * before CreateShadow, and Dispose releases the materials before disposing the instances.
 */
using System;
using Dalvitro.Unity.Assets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Assets.Models.Career.Trophies;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    /// <summary>
    /// Implements special animation to play when the user wins the league after
    /// losing the last match instead of winning.
    /// </summary>
    public class NationalLeagueWonAfterLosingLastMatchAnimationStrategy : ITournamentWonAnimationStrategy
    {
        private IInstance shadow;
        private IMaterialis material;
        private IMaterialis shadowMaterial;
        private IInstance trophy;

        public IInstance CreateTrophy(Single s)
        {
            trophy = LeagueNational.Instantiate();
            material = new Materialis(Shaders.SelfIllum, Textures.CareerMode.CareerTrophyLeagueNational).Retain();
            trophy.AddMaterial(material, "leagueNationalMesh");
            trophy.Position = new Vector3(4.823f * s, 8.0f, 0.008f);
            // The yaw is 90 * s, so s = 1 gives 90 degrees and s = -1 gives -90, which mirrors the
            // facing along with the X position.
            trophy.Rotation = new Vector3(0.0f, 90.0f * s, 0.0f).ToQuaternion();
            trophy.LocalScale = new Vector3(0.009f, 0.009f, 0.009f);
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
            shadowMaterial =
                new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.CareerMode.CareerTrophyLeagueNationalShadow)
                    .Retain();
            // This depends on trophy from CreateTrophy, because the shadow mesh is looked up as
            // one of its children.
            shadow = trophy.FindChild("leagueNationalShadowMesh");
            shadow.AddMaterial(shadowMaterial);
            return shadow;
        }

        public Vector3 GetCameraPosition(Single s)
        {
            // These points differ from the regular league win: 2.299 against 1.805 in X and 3.712
            // against 4.072 in height.
            return new Vector3(2.299f * s, 3.712f, 0.0f);
        }

        public Vector3 GetWatchMePosition(Single s)
        {
            return new Vector3(5.579f * s, 2.999f, 0.0f);
        }
    }
}
