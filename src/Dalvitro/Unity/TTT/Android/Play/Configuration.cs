/*
 * Supplies the game id this Android Play build uses for Unity Ads.
 */
using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.Android.Play
{
	public class Configuration : TTT.Configuration
	{
		public override string UnityAdsGameId
		{
			get { return "UNITY_ADS_GAME_ID"; }
		}
	}
}
