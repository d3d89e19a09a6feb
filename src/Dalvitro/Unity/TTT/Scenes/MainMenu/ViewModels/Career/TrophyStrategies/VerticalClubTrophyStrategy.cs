/*
 * Shows the group-based club cup. It finds the CUPS/GROUP_BASED_CLUB child of the trophies
 * instance and gives its mesh a retained self-illuminated material, which OnDispose releases.
 * Positioning is left to the empty base method.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies
{
	public class VerticalClubTrophyStrategy : TrophyStrategy
	{
		private IMaterialis material;

		public override IInstance Trophies
		{
			set
			{
				trophy = value.FindChild("CUPS/GROUP_BASED_CLUB");
			}
		}

		public override void AddMaterial()
		{
			material =
				new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.CareerTrophyGroupsClub).Retain();

			trophy.AddMaterial(material, "groupBasedClubMesh");
		}

		protected override void OnDispose()
		{
			material.ReleaseIfNotNull();
		}
	}
}
