/*
 * Card levels ordered from None = 0 up to GoldCard = 5.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public enum CardLevel
	{
		None = 0,
		ClubCard = 1,
		NationalCard = 2,
		InternationalCard = 3,
		WorldChampCard = 4,
		GoldCard = 5
	}
}
