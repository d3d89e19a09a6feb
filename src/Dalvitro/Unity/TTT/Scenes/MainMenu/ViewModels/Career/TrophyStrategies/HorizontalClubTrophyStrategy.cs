/*
 * Shows the knockout club trophy. It takes the KNOCKOUT_CLUB child of the trophies instance, gives
 * its mesh a retained self-illuminated material with the club texture, and then places that mesh
 * at fixed local coordinates after the base positioning. The Trophies setter must run first,
 * because AddMaterial and PositionTrophy use the stored trophy.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies
{
	public class HorizontalClubTrophyStrategy : TrophyStrategy
	{
		private IMaterialis material;

		public override IInstance Trophies
		{
			set
			{
				trophy = value.FindChild("KNOCKOUT_CLUB");
			}
		}

		public override void AddMaterial()
		{
			// The material is kept in a field so that OnDispose can let it go again.
			material =
				new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.CareerTrophyKnockoutClub).Retain();

			trophy.AddMaterial(material, "knockoutClubMesh");
		}

		protected override void OnDispose()
		{
			material.ReleaseIfNotNull();
		}

		public override void PositionTrophy()
		{
			base.PositionTrophy();
			IInstance knockoutClubMesh = trophy.FindChild("knockoutClubMesh");
			knockoutClubMesh.LocalPosition = new Vector3(-465.049f, 10.2f, -10);
			knockoutClubMesh.LocalRotation = new Vector3(4.62f, 17.61f, 11.3f).ToQuaternion();
		}
	}
}
