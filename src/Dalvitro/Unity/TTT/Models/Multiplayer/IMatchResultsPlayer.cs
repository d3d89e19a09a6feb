/*
 * Read-only per-player match results: outcome, prestige before the match and prestige won, the
 * byte bonus parts with a level bonus percentage, the lucky dip range, and a nullable skin id with
 * a flag for whether it is new.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
  public interface IMatchResultsPlayer
  {
    byte GoodSportBonus { get; }

    byte LevelBonus { get; }

    float LevelBonusPercentage { get; }

    LuckyDipRange LuckyDipRange { get; }

    MatchOutcomes Outcome { get; }

    uint PrestigeBeforeMatch { get; }

    byte PrestigeWon { get; }

    ushort? SkinId { get; }

    bool SkinIsNew { get; }

    byte WinnerBonus { get; }
  }
}
