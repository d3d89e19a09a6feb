/*
 * Read-only data for the results screen, built once from both players' match results. It provides
 * the outcomes, the player cards and prestige badges, the animation rows, and an optional skin
 * rotator per player. All of it is fixed at construction.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    using Models.Repositories;
    using Temp;

    public class MatchResultsVM
    {
        public MatchResultsVM(
            Models.Multiplayer.IMultiPlayer player1,
            Models.Multiplayer.IMultiPlayer player2,
            IBatSkinRepo skinRepo
        )
        {
            var r1 = player1.Results;
            var r2 = player2.Results;
            
            P1MatchOutcome = r1.Outcome;
            P2MatchOutcome = r2.Outcome;
            
            // Cards and badges are built from PrestigeBeforeMatch, so they start at the pre-match
            // value. The animator rows then carry it up to the new prestige.
            P1PlayerCard = PlayerCardData.From(player1, player1.Results.PrestigeBeforeMatch);
            P2PlayerCard = PlayerCardData.From(player2, player2.Results.PrestigeBeforeMatch);
            
            P1PrestigeBadge = new PrestigeBadgeVM(r1.LuckyDipRange, player1.Results.PrestigeBeforeMatch);
            P2PrestigeBadge = new PrestigeBadgeVM(r2.LuckyDipRange, player2.Results.PrestigeBeforeMatch);
            
            P1Animator = new PlayerAnimatorVM(player1);
            P2Animator = new PlayerAnimatorVM(player2);

            // True for any outcome other than Lost or Won.
            var p1Won_p1Skin_isNew
                = r1.Outcome != Models.Multiplayer.MatchOutcomes.Lost
                && r1.Outcome != Models.Multiplayer.MatchOutcomes.Won;
            
            // P1ShouldBeEcstaticOnSkinChange needs both this outcome check and SkinIsNew. For
            // example, a Won outcome gives false for both flags whatever SkinIsNew says. There are
            // no matching flags for P2.
            P1ShouldIdleOnLuckyDip = p1Won_p1Skin_isNew;
            P1ShouldBeEcstaticOnSkinChange = p1Won_p1Skin_isNew && r1.SkinIsNew;
            
            // A rotator is created only when the results carry a skin id. It rotates between the
            // player's current SkinId and that result id. With no result skin id it stays null,
            // which is what P1HasUnlocked and P2HasUnlocked test.
            if (player1.Results.SkinId.HasValue)
            {
                P1SkinRotatorVM = new SkinRotatorVM(
                    skinRepo,
                    player1.SkinId,
                    player1.Results.SkinId.Value,
                    player1.Results.SkinIsNew
                );
            }
            
            if (player2.Results.SkinId.HasValue)
            {
                P2SkinRotatorVM = new SkinRotatorVM(
                    skinRepo,
                    player2.SkinId,
                    player2.Results.SkinId.Value,
                    player2.Results.SkinIsNew
                );
            }
        }
        
        
        public PlayerAnimatorVM P1Animator { get; private set; }
        
        public bool P1HasUnlocked => P1SkinRotatorVM != null;

        public Models.Multiplayer.MatchOutcomes P1MatchOutcome { get; private set; }
        
        public PlayerCardData P1PlayerCard { get; private set; }
        
        public PrestigeBadgeVM P1PrestigeBadge { get; private set; }
        
        public SkinRotatorVM P1SkinRotatorVM { get; private set; }
        
        public bool P1ShouldBeEcstaticOnSkinChange { get; private set; }
        
        public bool P1ShouldIdleOnLuckyDip { get; private set; }
        

        public PlayerAnimatorVM P2Animator { get; private set; }
        
        public bool P2HasUnlocked => P2SkinRotatorVM != null;

        public Models.Multiplayer.MatchOutcomes P2MatchOutcome { get; private set; }
        
        public PlayerCardData P2PlayerCard { get; private set; }
        
        public PrestigeBadgeVM P2PrestigeBadge { get; private set; }
        
        public SkinRotatorVM P2SkinRotatorVM { get; private set; }
    }
}
