/*
 * Builds the national league trophy with one retained material, places it at X 4.823 * s and 8
 * units high, and gives it a shadow child with its own material. The sign of s mirrors the trophy,
 * the camera and the watch-me positions to one side. CreateTrophy has to come before CreateShadow,
 * which looks up a child of the trophy. Dispose releases both materials and then disposes the
 * shadow and the trophy.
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
    public class NationalLeagueWonAnimationStrategy : ITournamentWonAnimationStrategy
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
            // s = -1 turns the yaw from 90 to -90, so the trophy faces the other way when it is
            // mirrored.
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
            // The shadow is a child of trophy, which must already be set by CreateTrophy.
            shadow = trophy.FindChild("leagueNationalShadowMesh");
            shadow.AddMaterial(shadowMaterial);
            return shadow;
        }

        public Vector3 GetCameraPosition(Single s)
        {
            // The camera X scales with s, like the trophy, so it stays on the trophy's side.
            return new Vector3(1.805f*s, 4.072f, 0.0f);
        }

        public Vector3 GetWatchMePosition(Single s)
        {
            return new Vector3(5.085f*s, 3.359f, 0.0f);
        }
    }
}
