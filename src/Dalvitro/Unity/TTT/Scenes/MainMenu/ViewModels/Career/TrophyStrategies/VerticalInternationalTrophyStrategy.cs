/*
 * Shows the group-based international cup. It finds the CUPS/GROUP_BASED_INTERNATIONAL child of
 * the trophies instance and gives its mesh a retained self-illuminated material, which OnDispose
 * handles. Positioning is left to the empty base method.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies
{
	public class VerticalInternationalTrophyStrategy : TrophyStrategy
	{
		private IMaterialis material;

		public override IInstance Trophies
		{
			set
			{
				trophy = value.FindChild("CUPS/GROUP_BASED_INTERNATIONAL");
			}
		}

		public override void AddMaterial()
		{
			material =
				new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.CareerTrophyGroupsInternational).
					Retain();

			trophy.AddMaterial(material, "groupBasedInternationalMesh");
		}

		protected override void OnDispose()
		{
			material.DisposeIfNotNull();
		}
	}
}
