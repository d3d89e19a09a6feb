/*
 * Builds the club league trophy and its shadow for the tournament-won animation, and supplies the
 * camera and watch-me positions. CreateTrophy must run before CreateShadow, because the shadow
 * mesh is found as a child of the stored trophy. Dispose releases both retained materials, then
 * disposes the shadow and the trophy.
 */
using Dalvitro.Unity.Assets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using System;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Assets.Models.Career.Trophies;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class ClubLeagueWonAfterLosingLastMatchAnimationStrategy : ITournamentWonAnimationStrategy, IDisposable
    {
        IInstance shadow;
        IMaterialis material;
        IMaterialis shadowMaterial;
        IInstance trophy;

        /// <summary>
        /// s multiplies the x position and the y rotation. With s = 1 the trophy sits at x 4.823
        /// with yaw 90; with s = -1 it sits at x -4.823 with yaw -90.
        /// </summary>
        public IInstance CreateTrophy(float s)
        {
            trophy = LeagueClub.Instantiate();
            // The material is retained here and released in Dispose.
            material = new Materialis(Shaders.SelfIllum, Textures.CareerMode.CareerTrophyLeagueClub).Retain();
            trophy.AddMaterial(material, "leagueClubMesh");
            trophy.Position = new Vector3(4.823f * s, 8f, 0.008f);
            trophy.Rotation = new Vector3(0, 90f * s, 0).ToQuaternion();
            trophy.LocalScale = new Vector3(0.008f, 0.008f, 0.008f);
            return trophy;
        }

        public IInstance CreateShadow()
        {

            shadowMaterial = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.CareerMode.CareerTrophyLeagueClubShadow).Retain();
            shadow = trophy.FindChild("leagueClubShadowMesh");
            shadow.AddMaterial(shadowMaterial);
            return shadow;
        }

        public void Dispose()
        {
            material.ReleaseIfNotNull();
            shadowMaterial.ReleaseIfNotNull();
            shadow.DisposeIfNotNull();
            trophy.DisposeIfNotNull();
        }

        /// <summary>
        /// Only x scales with s, so s = -1 gives (-2.735, 3.286, 0).
        /// </summary>
        public Vector3 GetCameraPosition(float s)
        {
            return new Vector3(2.735f * s, 3.286f, 0);
        }

        public Vector3 GetWatchMePosition(float s)
        {
            return new Vector3(6.015f * s, 2.709f, 0);
        }
    }
}
