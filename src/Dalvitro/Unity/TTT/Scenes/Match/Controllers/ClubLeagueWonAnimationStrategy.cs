/*
 * Creates the club league trophy model with its self-lit material, then its shadow child with an
 * alpha material, and gives camera and watch-me points for the won animation. The trophy is kept
 * in a field so that CreateShadow can find the shadow mesh under it, which means CreateTrophy has
 * to be called first. Dispose frees what both methods created.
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
    public class ClubLeagueWonAnimationStrategy : ITournamentWonAnimationStrategy, IDisposable
    {
        IInstance shadow;
        IMaterialis material;
        IMaterialis shadowMaterial;
        IInstance trophy;

        /// <summary>
        /// s mirrors the placement. For example, s = -1 puts the trophy at (-4.823, 8, 0.008) and
        /// turns its yaw to -90.
        /// </summary>
        public IInstance CreateTrophy(float s)
        {
            trophy = LeagueClub.Instantiate();
            material = new Materialis(Shaders.SelfIllum, Textures.CareerMode.CareerTrophyLeagueClub).Retain();
            trophy.AddMaterial(material, "leagueClubMesh");
            trophy.Position = new Vector3(4.823f * s, 8f, 0.008f);
            trophy.Rotation = new Vector3(0, 90f * s, 0).ToQuaternion();
            trophy.LocalScale = new Vector3(0.008f, 0.008f, 0.008f);
            return trophy;
        }

        /// <summary>
        /// If CreateTrophy has not run, trophy is null and FindChild throws a
        /// NullReferenceException.
        /// </summary>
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

        public Vector3 GetCameraPosition(float s)
        {
            return new Vector3(2.27f * s, 3.614f, 0);
        }

        /// <summary>
        /// y and z are fixed; s = 1 gives (5.55, 3.037, 0).
        /// </summary>
        public Vector3 GetWatchMePosition(float s)
        {
            return new Vector3(5.55f * s, 3.037f, 0);
        }
    }
}
