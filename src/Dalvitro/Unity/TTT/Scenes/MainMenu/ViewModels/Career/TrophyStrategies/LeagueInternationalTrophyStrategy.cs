/*
 * Shows the league international trophy. It finds the LEAGUE_INTERNATIONAL child of the trophies
 * instance and gives its mesh a retained self-illuminated material, which OnDispose handles. The
 * base PositionTrophy is kept, so nothing moves.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies
{
	public class LeagueInternationalTrophyStrategy : TrophyStrategy
	{
		private IMaterialis material;

		public override IInstance Trophies
		{
			set
			{
				trophy = value.FindChild("LEAGUE_INTERNATIONAL");
			}
		}

		public override void AddMaterial()
		{
			material =
				new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.CareerTrophyLeagueInternational).
					Retain();

			trophy.AddMaterial(material, "leagueInternationalMesh");
		}

		protected override void OnDispose()
		{
			material.DisposeIfNotNull();
		}
	}
}
