/*
 * Groups typed read-only contracts behind named properties, plus a Lang string. Multiplayer leads
 * to CEF, which groups more of them.
 */
namespace A;

public interface BEF
{
    RCF BatSkinSelector { get; }

    string Lang { get; }

    MCF Lessons { get; }

    CEF Multiplayer { get; }

    OCF PlayerCards { get; }

    PCF PrestigeExplained { get; }

    FZE Profile { get; }

    QCF ReputationExplained { get; }

    GZE SlowDown { get; }

    SCF TrophiesWon { get; }

    HZE UnlockNewPlayerCard { get; }
}
