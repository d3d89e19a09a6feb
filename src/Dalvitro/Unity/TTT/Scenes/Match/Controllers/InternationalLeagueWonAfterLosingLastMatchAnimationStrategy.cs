using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class InternationalLeagueWonAfterLosingLastMatchAnimationStrategy : ITournamentWonAnimationStrategy, IDisposable
    {
        private IInstance shadow;
        private IMaterialis material;
        private IMaterialis shadowMaterial;
        private IInstance trophy;

        public IInstance CreateTrophy(float s)
        {
            // CreateTrophy must run before CreateShadow, which looks up the shadow mesh inside
            // this trophy.
            trophy = Assets.Models.Career.Trophies.LeagueInternational.Instantiate();

            material = new Materialis(
                Assets.Shaders.SelfIllum,
                Assets.Textures.CareerMode.CareerTrophyLeagueInternational).Retain();

            trophy.AddMaterial(material, "leagueInternationalMesh");

            // s mirrors the X offset and the Y rotation. For example, s = -1 puts the trophy at x
            // -4.823, turned -90 degrees.
            trophy.Position = new Vector3(4.823f*s, 8f, 0.008f);
            trophy.Rotation = new Vector3(0f, 90f*s, 0f).ToQuaternion();
            // Same placement and 0.008 scale as the knockout trophy; only the mesh and texture
            // differ.
            trophy.LocalScale = new Vector3(0.008f, 0.008f, 0.008f);

            return trophy;
        }

        public IInstance CreateShadow()
        {
            shadowMaterial = new Materialis(
                Assets.Shaders.AlphaSelfIllumAlphaCombine,
                Assets.Textures.CareerMode.CareerTrophyLeagueInternationalShadow).Retain();

            // Fails if CreateTrophy has not run yet, because trophy is still null.
            shadow = trophy.FindChild("leagueInternationalShadowMesh");
            shadow.AddMaterial(shadowMaterial);

            return shadow;
        }

        public void Dispose()
        {
            // Releases the Retain taken in the Create methods. The shadow is a child of the
            // trophy, so it is disposed first.
            material.ReleaseIfNotNull();
            shadowMaterial.ReleaseIfNotNull();

            shadow.DisposeIfNotNull();
            trophy.DisposeIfNotNull();
        }

        public Vector3 GetCameraPosition(float s)
        {
            // Scaled by the same s as the trophy so the camera stays on the same side.
            return new Vector3(2.212f*s, 3.745f, 0.0f);
        }

        public Vector3 GetWatchMePosition(float s)
        {
            return new Vector3(5.492f*s, 3.032f, 0.0f);
        }
    }
}
