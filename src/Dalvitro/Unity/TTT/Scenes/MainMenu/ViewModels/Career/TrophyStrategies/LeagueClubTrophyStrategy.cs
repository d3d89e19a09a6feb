/*
 * Shows the league club trophy. It finds the LEAGUE_CLUB child of the trophies instance and gives
 * its mesh a retained self-illuminated material, which OnDispose lets go. It keeps the empty base
 * PositionTrophy.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies
{
	public class LeagueClubTrophyStrategy : TrophyStrategy
	{
		private IMaterialis material;

		public override IInstance Trophies
		{
			set
			{
				trophy = value.FindChild("LEAGUE_CLUB");
			}
		}

		public override void AddMaterial()
		{
			material =
				new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.CareerTrophyLeagueClub).Retain();

			trophy.AddMaterial(material, "leagueClubMesh");
		}

		protected override void OnDispose()
		{
			material.ReleaseIfNotNull();
		}
	}
}
