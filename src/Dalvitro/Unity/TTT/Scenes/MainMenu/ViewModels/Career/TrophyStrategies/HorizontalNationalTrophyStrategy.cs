/*
 * Shows the knockout national trophy. It takes the KNOCKOUT_NATIONAL child of the trophies
 * instance, puts one retained self-illuminated material on both its glass and its mesh, and then
 * positions the trophy and both parts after the base positioning. The Trophies setter must run
 * first, because the other methods use the stored trophy.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies
{
	public class HorizontalNationalTrophyStrategy : TrophyStrategy
	{
		private IMaterialis material;

		public override IInstance Trophies
		{
			set
			{
				trophy = value.FindChild("KNOCKOUT_NATIONAL");
			}
		}

		public override void AddMaterial()
		{
			material =
				new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.CareerTrophyKnockoutNational).
					Retain();

			// The glass and the mesh share the single material created above.
			trophy.AddMaterial(material, "knockoutNationalGlass");
			trophy.AddMaterial(material, "knockoutNationalMesh");
		}

		protected override void OnDispose()
		{
			material.ReleaseIfNotNull();
		}

		public override void PositionTrophy()
		{
			base.PositionTrophy();
			IInstance knockoutNationalGlass = trophy.FindChild("knockoutNationalGlass");
			IInstance knockoutNationalMesh = trophy.FindChild("knockoutNationalMesh");
			// Unlike the other knockout trophies, this one moves the trophy root itself. The glass
			// and the mesh then get identical local placement so that they stay aligned.
			trophy.LocalPosition = new Vector3(-712.337f, -1020.162f, -3070.8f);
			knockoutNationalGlass.LocalPosition = new Vector3(-461.261f, 14f, 0f);
			knockoutNationalGlass.LocalRotation = new Vector3(12f, 15f, 9.5f).ToQuaternion();
			knockoutNationalMesh.LocalPosition = new Vector3(-461.261f, 14f, 0f);
			knockoutNationalMesh.LocalRotation = new Vector3(12f, 15f, 9.5f).ToQuaternion();
		}
	}
}
