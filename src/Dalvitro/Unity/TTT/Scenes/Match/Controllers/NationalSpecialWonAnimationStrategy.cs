/*
 * Builds the national special trophy and puts its retained material on the assessment child mesh
 * rather than on the root. It places the trophy tilted and mirrored by s, and supplies a shadow
 * child with its own material, plus the camera and watch-me positions. CreateTrophy must run
 * before CreateShadow, and Dispose releases the materials before disposing the shadow and the
 * trophy.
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
    public class NationalSpecialWonAnimationStrategy : ITournamentWonAnimationStrategy
    {
        private IInstance shadow;
        private IMaterialis material;
        private IMaterialis shadowMaterial;
        private IInstance trophy;

        public IInstance CreateTrophy(Single s)
        {
            trophy = SpecialsNational.Instantiate();
            material = new Materialis(Shaders.SelfIllum, Textures.CareerMode.CareerTrophySpecialNatAssess).Retain();

            // The material and an offset are applied to this child mesh; the offset is in local
            // coordinates, under the trophy's 0.009 scale.
            var instance = trophy.FindChild("specialNatAssessmentMesh");
            instance.AddMaterial(material);
            instance.Position = new Vector3(0.0f, 11.989f, 2.989f);


            trophy.Position = new Vector3(4.934f * s, 8.0f, 0.008f);
            // An X angle of 346 degrees, which equals -14, tilts the trophy; the yaw of 90 * s
            // mirrors it with the position.
            trophy.Rotation = new Vector3(346.0f, 90.0f * s, 0.0f).ToQuaternion();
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
                new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.CareerMode.CareerTrophySpecialNatAssessShadow)
                    .Retain();
            // This uses trophy from CreateTrophy, since the shadow mesh is found among its
            // children.
            shadow = trophy.FindChild("specialNatAssessmentShadowMesh");
            shadow.AddMaterial(shadowMaterial);
            return shadow;
        }

        public Vector3 GetCameraPosition(Single s)
        {
            // The camera and watch-me X values scale with s, so s = -1 puts them on the mirrored
            // side.
            return new Vector3(1.863f*s, 4.007f, 0.0f);
        }

        public Vector3 GetWatchMePosition(Single s)
        {
            return new Vector3(5.143f*s, 3.294f, 0.0f);
        }
    }
}
