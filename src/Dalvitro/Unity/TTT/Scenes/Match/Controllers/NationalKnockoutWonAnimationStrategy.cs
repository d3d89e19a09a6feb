/*
 * Builds the national knockout trophy for the tournament-won animation and gives it two retained
 * materials on named meshes, plus a shadow material on its shadow child. It also supplies the
 * camera and watch-me positions. The sign of s mirrors the X positions and the facing.
 * CreateTrophy must run before CreateShadow, because the shadow is found as a child of the trophy.
 * Dispose releases the three materials and then disposes the shadow and the trophy.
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
    public class NationalKnockoutWonAnimationStrategy : ITournamentWonAnimationStrategy
    {
        private IInstance shadow;
        private IMaterialis material1;
        private IMaterialis material2;
        private IMaterialis shadowMaterial;
        private IInstance trophy;

        public IInstance CreateTrophy(Single s)
        {
            trophy = KnockoutNational.Instantiate();
            // The body and the glass share one texture but use different shaders; the glass shader
            // has alpha.
            material1 = new Materialis(Shaders.SelfIllum, Textures.CareerMode.CareerTrophyKnockoutNational).Retain();
            material2 = new Materialis(Shaders.AlphaSelfIllum, Textures.CareerMode.CareerTrophyKnockoutNational).Retain();

            trophy.AddMaterial(material1, "knockoutNationalMesh");
            trophy.AddMaterial(material2, "knockoutNationalGlass");
            // For s > 0 the yaw is 80 degrees; otherwise it is 400 - 140 = 260, which is 80 + 180,
            // so the mirrored trophy faces the other way.
            var angle = s > 0 ? 80 : 400 - 140;
            // Only X is scaled by s: s = -1 gives X -4.823 with the same height and depth.
            trophy.Position = new Vector3(4.823f*s, 8.0f, 0.008f);
            trophy.Rotation = new Vector3(0.0f, angle, 0.0f).ToQuaternion();
            trophy.LocalScale = new Vector3(0.008f, 0.008f, 0.008f);
            return trophy;
        }

        public void Dispose()
        {
            // Materials are released before the instances that use them are disposed.
            material1.ReleaseIfNotNull();
            material2.ReleaseIfNotNull();
            shadowMaterial.ReleaseIfNotNull();
            shadow.DisposeIfNotNull();
            trophy.DisposeIfNotNull();
        }

        public IInstance CreateShadow()
        {
            shadowMaterial =
                new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.CareerMode.CareerTrophyKnockoutNationalShadow)
                    .Retain();
            // trophy must already be set by CreateTrophy; the shadow is a child mesh of it.
            shadow = trophy.FindChild("knockoutNationalShadowMesh");
            shadow.AddMaterial(shadowMaterial);
            return shadow;
        }

        public Vector3 GetCameraPosition(Single s)
        {
            // The camera and the watch-me marker are mirrored with s in the same way as the
            // trophy.
            return new Vector3(2.445f*s, 3.450f, 0.0f);
        }

        public Vector3 GetWatchMePosition(Single s)
        {
            return new Vector3(5.725f*s, 2.873f, 0.0f);
        }
    }
}
