/*
 * Sets up the special club championships trophy and its shadow for the tournament-won animation.
 * CreateTrophy instantiates the model, retains a self-lit material on the named mesh and places
 * the model. CreateShadow then looks up the shadow child on that stored trophy, so it depends on
 * CreateTrophy having run first. Dispose releases the two retained materials before disposing the
 * shadow and the trophy.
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
    public class ClubSpecialWonAnimationStrategy : ITournamentWonAnimationStrategy, IDisposable
    {
        IInstance shadow;
        IMaterialis material;
        IMaterialis shadowMaterial;
        IInstance trophy;
        
        /// <summary>
        /// Here the material goes on a child mesh found by name, not on the root. That mesh is also
        /// given its own offset inside the trophy.
        /// </summary>
        public IInstance CreateTrophy(float s)
        {
            trophy = SpecialsClub.Instantiate();
            material = new Materialis(Shaders.SelfIllum, Textures.CareerMode.CareerTrophySpecialClubChamps).Retain();
            var mesh = trophy.FindChild("specialClubChampionshipsMesh");
            mesh.AddMaterial(material);
             // This local offset applies only to the main mesh. It does not move the trophy root,
             // which is placed below.
             mesh.Position = new Vector3(0, 11.989f, 2.989f);
            trophy.Position = new Vector3(4.934f * s, 8f, 0.008f);
            // The x rotation of 346 stays fixed whatever s is. Only the yaw flips, for example 90
            // when s = 1 and -90 when s = -1.
            trophy.Rotation = new Vector3(346, 90f * s, 0).ToQuaternion();
            trophy.LocalScale = new Vector3(0.009f, 0.009f, 0.009f);
            return trophy;
        }

        public IInstance CreateShadow()
        {
            shadowMaterial = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.CareerMode.CareerTrophySpecialClubChampsShadow).Retain();
            shadow = trophy.FindChild("specialClubChampionshipsShadowMesh");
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
            // Only x follows s, so s = -1 gives (-1.834, 4.04, 0).
            return new Vector3(1.834f * s, 4.04f, 0);
        }

        public Vector3 GetWatchMePosition(float s)
        {
            return new Vector3(5.114f * s, 3.327f, 0);
        }

    }
}
