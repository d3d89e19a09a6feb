/*
 * Shows the league national trophy. It finds the LEAGUE_NATIONAL child of the trophies instance
 * and gives its mesh a retained self-illuminated material, which OnDispose releases. It has no
 * positioning of its own.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies
{
	public class LeagueNationalTrophyStrategy : TrophyStrategy
	{
		private IMaterialis material;

		public override IInstance Trophies
		{
			set
			{
				trophy = value.FindChild("LEAGUE_NATIONAL");
			}
		}

		public override void AddMaterial()
		{
			material = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.CareerTrophyLeagueNational).Retain();

			trophy.AddMaterial(material, "leagueNationalMesh");
		}

		protected override void OnDispose()
		{
			material.ReleaseIfNotNull();
		}
	}
}
