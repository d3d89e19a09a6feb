/*
 * Holds the state of one match: a room number, a sequence number, two team records and six tuning
 * values. ADD can be filled from a TJD message or from plain values. Both paths produce the same
 * BDD and ZCD objects, so code that reads an ADD does not depend on which constructor built it.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ADD
    {
        public BDD FB { get; private set; }
        public BDD GB { get; private set; }
        public int HB { get; private set; }
        public int IB { get; private set; }
        public ZCD JB { get; private set; }

        /// <summary>
        /// Teams come from message.FB.DB and message.GB.DB. The six tuning values are read from
        /// message.FB.FB only; message.GB.FB is never read.
        /// </summary>
        public ADD(TJD message)
        {
            HB = message.HB;
            IB = message.JB;
            
            VJD gameTeam1 = message.FB.DB;
            VJD gameTeam2 = message.GB.DB;
            FB = new BDD(gameTeam1.HB, gameTeam1.GB);
            GB = new BDD(gameTeam2.HB, gameTeam2.GB);

            WJD gameRuleAdvanced = message.FB.FB;
            JB = new ZCD(gameRuleAdvanced.HB, gameRuleAdvanced.IB, gameRuleAdvanced.JB, gameRuleAdvanced.KB, gameRuleAdvanced.LB, gameRuleAdvanced.MB);
        }
        
        public ADD(int roomId, int sequenceNumber, int team1Score, int team2Score, int[] team1Players, int[] team2Players, int late, int slow, int stop, int powerAdded, int strongPower, int weakPower)
        {
            HB = roomId;
            IB = sequenceNumber;
            FB = new BDD(team1Players, team1Score);
            GB = new BDD(team2Players, team2Score);
            // ZCD takes its values in the order strongPower, slow, late, weakPower, powerAdded,
            // stop, and stores them in GB to LB in that order. This call therefore reorders the
            // parameters received above, so keep both orders in step when adding a value.
            JB = new ZCD(strongPower, slow, late, weakPower, powerAdded, stop);
        }

        public sealed class ZCD
        {
            public int GB { get; private set; }
            public int HB { get; private set; }
            public int IB { get; private set; }
            public int JB { get; private set; }
            public int KB { get; private set; }
            public int LB { get; private set; }

            public ZCD(int strongPower, int slow, int late, int weakPower, int powerAdded, int stop)
            {
                GB = strongPower;
                HB = slow;
                IB = late;
                JB = weakPower;
                KB = powerAdded;
                LB = stop;
            }
        }
    }
    
    public sealed class BDD
    {
        public int[] CB { get; private set; }
        public int DB { get; private set; }
        
        /// <summary>
        /// Stores the array reference as passed, so later changes to the caller's array show
        /// through CB.
        /// </summary>
        public BDD(int[] userIds, int innerGoal)
        {
            CB = userIds;
            DB = innerGoal;
        }
    }
}
