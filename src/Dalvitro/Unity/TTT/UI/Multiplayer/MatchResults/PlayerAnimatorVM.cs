/*
 * Builds the prestige count-up rows for one player. The first three rows chain the winner,
 * good-sport and level bonuses onto the pre-match prestige. Row4 counts the prestige won on its
 * own, from zero.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    using Models.Multiplayer;

    public class PlayerAnimatorVM
    {
        public PlayerAnimatorVM(IMultiPlayer player)
        {
            var r = player.Results;
            
            TargetPrestige = player.Prestige;
            PrestigeBeforeMatch = r.PrestigeBeforeMatch;
            // Each row's second argument is an amount added to its start. For example, 500 before
            // the match with bonuses of 50, 10 and 20 gives rows 500→550, 550→560 and 560→580,
            // with texts "50", "10" and "20".
            Row1 = new PlayerAnimatorRowVM(r.PrestigeBeforeMatch, r.WinnerBonus);
            Row2 = new PlayerAnimatorRowVM(Row1.To, r.GoodSportBonus);
            Row3 = new PlayerAnimatorRowVM(Row2.To, r.LevelBonus);
            Row4 = new PlayerAnimatorRowVM(from: 0, to: r.PrestigeWon);
        }
        
        
        public PlayerAnimatorRowVM Row1 { get; private set; }
        
        public PlayerAnimatorRowVM Row2 { get; private set; }
        
        public PlayerAnimatorRowVM Row3 { get; private set; }
        
        public PlayerAnimatorRowVM Row4 { get; private set; }

        public uint TargetPrestige { get; private set; }
        
        public uint PrestigeBeforeMatch { get; private set; }
        
        
        public class PlayerAnimatorRowVM
        {
            public PlayerAnimatorRowVM(uint from, uint to)
            {
                From = from;
                To   = From + to;
                
                // ToText shows the added amount, not the row's end value.
                ToText = to.ToString();
            }
            
            
            public uint From { get; private set; }
            
            public uint To { get; private set; }
            
            public string ToText { get; private set; }
        }
    }
}
