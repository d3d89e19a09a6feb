/*
 * Shows the special world championships trophy. It finds the SPECIAL/WORLD_CHAMPIONSHIPS child of
 * the trophies instance and gives its mesh a retained self-illuminated material, which OnDispose
 * releases. It keeps the base PositionTrophy.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies
{
	public class VerticalInternationalSpecialTrophyStrategy : TrophyStrategy
	{
		private IMaterialis material;

		public override IInstance Trophies
		{
			set
			{
				trophy = value.FindChild("SPECIAL/WORLD_CHAMPIONSHIPS");
			}
		}

		public override void AddMaterial()
		{
			material =
				new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.CareerTrophySpecialWorldChamps).
					Retain();

			trophy.AddMaterial(material, "specialWorldChampsMesh");
		}

		protected override void OnDispose()
		{
			material.ReleaseIfNotNull();
		}
	}
}
