/*
 * Rewarded ad placements with explicit, gapped values: 0 to 3, 10, 11 and 21 to 23.
 */
namespace Dalvitro.Unity.TTT.Services.Adverts
{
	public enum AdPlacement
	{
		#region Rewarded

		CareerMatch = 0,
		QuickGame = 1,
		TimedEventArcade = 2,
		TimedEventCareer = 3,
		Multiplayer = 10,

		CareerBinders = 11,

		BoostInMatch = 21,
		BoostInMainMenu = 22,
		BoostInCareerBinders = 23

		#endregion
	}
}
