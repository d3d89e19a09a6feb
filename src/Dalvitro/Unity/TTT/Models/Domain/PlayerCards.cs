/*
 * Player card tiers; None comes first, so it is the default value 0.
 */
namespace Dalvitro.Unity.TTT.Models.Domain
{
    public enum PlayerCards
    {
        None,
        ClubCard,
        NationalCard,
        InternationalCard,
        WorldChampCard,
        GoldCard
    }
}
