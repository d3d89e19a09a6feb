/*
 * Shows the knockout international trophy. It takes the KNOCKOUT_INTERNATIONAL child of the
 * trophies instance, gives its mesh a retained self-illuminated material with the international
 * texture, and then sets that mesh's local position and rotation after the base positioning. The
 * Trophies setter must run before AddMaterial and PositionTrophy, which both use the stored
 * trophy.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies
{
	public class HorizontalInternationalTrophyStrategy : TrophyStrategy
	{
		private IMaterialis material;

		public override IInstance Trophies
		{
			set
			{
				trophy = value.FindChild("KNOCKOUT_INTERNATIONAL");
			}
		}

		public override void AddMaterial()
		{
			// The field holds the material until OnDispose.
			material =
				new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.CareerTrophyKnockoutInternational).Retain();

			trophy.AddMaterial(material, "knockoutInternationalMesh");
		}

		protected override void OnDispose()
		{
			material.DisposeIfNotNull();
		}

		public override void PositionTrophy()
		{
			base.PositionTrophy();
			IInstance knockoutInternationalMesh = trophy.FindChild("knockoutInternationalMesh");
			knockoutInternationalMesh.LocalPosition = new Vector3(-465.175f, 10.2f, -29.013f);
			knockoutInternationalMesh.LocalRotation = new Vector3(0f, 15f, 9.52f).ToQuaternion();
		}
	}
}
